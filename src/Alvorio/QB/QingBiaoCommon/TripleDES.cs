using System;
using System.Security.Cryptography;
using System.Text;

namespace Alvorio.QB.QingBiaoCommon
{
    /// <summary>
    /// 3DES加密：与清标服务端约定的192位密钥，ECB模式，PKCS7填充，密文以Base64传送
    /// </summary>
    public class TripleDES
    {
        /// <summary>
        /// 与服务端约定的192位（24字节）密钥
        /// </summary>
        public static byte[] GetSK192()
        {
            return Encoding.ASCII.GetBytes("AlvorioQB.REST.3DES.K192");
        }

        /// <summary>
        /// 3DES加密，返回Base64密文
        /// </summary>
        public static string DES3Encrypt(byte[] data, byte[] key)
        {
            using (System.Security.Cryptography.TripleDES des = System.Security.Cryptography.TripleDES.Create())
            {
                des.Key = key;
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.PKCS7;
                using (ICryptoTransform encryptor = des.CreateEncryptor())
                {
                    return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
        }
    }
}
