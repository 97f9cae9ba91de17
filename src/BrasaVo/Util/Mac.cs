/*
 * Pairs an access key with a secret and produces HMAC-SHA1 signatures encoded with Base64URLSafe.
 * _sign returns the bare signature, and Sign prefixes it with the key and a colon. SignWithData
 * encodes the payload, signs that encoded text and returns key@signature@payload, the format
 * TokenAuth.Check parses.
 */
using System.Text;
using System.Security.Cryptography;

namespace BrasaVo.Util
{
    public class Mac
    {
        private string accessKey;   // AppKey
        private byte[] secretKey;	// AppSecret

        public string AccessKey
        {
            get { return accessKey; }
            set { accessKey = value; }
        }

        public byte[] SecretKey
        {
            get { return secretKey; }
        }

        public Mac(string access, byte[] secretKey)
        {
            this.accessKey = access;
            this.secretKey = secretKey;
        }

        public string _sign(byte[] data)
        {
            HMACSHA1 hmacsha1 = new HMACSHA1(this.SecretKey);
            byte[] digest = hmacsha1.ComputeHash(data);
            return Base64URLSafe.Encode(digest);
        }

        public string Sign(byte[] b)
        {
            return string.Format("{0}:{1}", this.accessKey, this._sign(b));
        }

        public string SignWithData(byte[] b)
        {
            string data = Base64URLSafe.Encode(b);
            // The signature is computed over the encoded text, so a verifier must sign Data as
            // received rather than its decoded bytes.
            return string.Format("{0}@{1}@{2}", this.accessKey, this._sign(System.Text.Encoding.UTF8.GetBytes(data)), data);
        }
    }
}
