/*
 * Issues and verifies expiring tokens of the form AppKey@Sign@Data. Data is the URL-safe Base64 of
 * a decimal deadline in Unix seconds, and Sign is the URL-safe Base64 HMAC-SHA1 of Data, keyed by
 * the app secret. CreateToken builds a token through Mac.SignWithData. Each Check splits the
 * token, recomputes the signature with Mac._sign, decodes Data and rejects the token once the
 * current UTC second is past the deadline.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using BrasaVo.Util;
using System.Configuration;

namespace BrasaVo.Auth
{
    public class TokenAuth
    {
        /// <summary>
        /// expires is a lifetime in seconds added to the current time, and the token's AppKey part
        /// is the Mac's access key.
        /// </summary>
        public static string CreateToken(Mac mac, long expires = 300)
        {
            ulong deadline;
            DateTime dt = DateTime.Now;
            dt = dt.ToUniversalTime();
            // Subtracting the tick count of 1970-01-01 and dividing by ten million ticks per
            // second gives Unix seconds; for example, now 1000 with expires 300 gives deadline
            // 1300, which is signed as the text "1300" (Data "MTMwMA==").
            deadline = (ulong)((dt.Ticks - 621355968000000000L) / 10000000L + expires);

            return mac.SignWithData(System.Text.Encoding.UTF8.GetBytes(deadline.ToString()));

        }

        /// <summary>
        /// Verifies against a secret supplied by the caller rather than configuration, returning
        /// false for a wrong part count, an empty key or secret, a signature mismatch, undecodable
        /// Data or expiry.
        /// </summary>
        public static bool Check(string Token, string AppSecret)
        {
            // 拆分Token
            string[] tokens = Token.Split('@');
            if (tokens.Length != 3)
            {
                return false;
            }
            // 得到AppKey信息
            string AppKey = tokens[0];
            if (string.IsNullOrEmpty(AppKey) || string.IsNullOrEmpty(AppSecret))
            {
                return false;
            }
            string sign = tokens[1];
            string data = tokens[2];

            Mac mac = new Mac(AppKey, System.Text.Encoding.UTF8.GetBytes(AppSecret));

            // The signature covers Data's encoded text, not the decoded deadline, matching what
            // SignWithData signed.
            string sign2 = mac._sign(System.Text.Encoding.UTF8.GetBytes(data));

            if (sign != sign2)
            {
                return false;
            }
            ulong deadline = 0;
            string temp_deadline;
            try
            {
                // Reverses the URL-safe alphabet; Base64URLSafe.Encode keeps the '=' padding, so
                // FromBase64String accepts the result, and non-Base64 or non-numeric text lands in
                // the catch.
                temp_deadline = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(data.Replace('-', '+').Replace('_', '/')));
                deadline = Convert.ToUInt64(temp_deadline);
            }
            catch
            {
                return false;
            }
            DateTime dt = DateTime.Now;
            dt = dt.ToUniversalTime();
            // A token stays valid through its deadline second and counts as expired only once the
            // current second is greater.
            if ((uint)((dt.Ticks - 621355968000000000L) / 10000000L) > deadline)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Token验证
        /// </summary>
        /// <param name="Token">Token：格式为：AppKey@Sign@Data</param>
        /// <returns>验证成功返回空字符串，否则返回失败原因</returns>
        public static string Check(string Token)
        {
            // 拆分Token
            string[] tokens = Token.Split('@');
            if (tokens.Length != 3)
            {
                return "Token验证失败，参数不正确。";
            }
            // 得到AppKey等信息
            List<ClientApp> lstApp = ConfigurationManager.GetSection("AlvorioServiceClientApp") as List<ClientApp>;
            string AppKey = tokens[0];
            // Keys match exactly, and if the section lists a key twice, Find returns the first
            // entry.
            ClientApp app = lstApp.Find(x => x.AppKey == AppKey);
            if (app == null || string.IsNullOrEmpty(app.AppKey) || app.AppKey != AppKey)
            {
                return "Token验证失败，AppKey不正确。";
            }
            string sign = tokens[1];
            string data = tokens[2];
            // 生成Mac
            Mac mac = new Mac(app.AppKey, System.Text.Encoding.UTF8.GetBytes(app.AppSecret));
            string sign2 = mac._sign(System.Text.Encoding.UTF8.GetBytes(data));
            // 验证Token是否正确
            if (sign != sign2)
            {
                return "Token验证失败，校验不通过。";
            }
            // 验证Token是否过期
            ulong deadline = 0;
            string temp_deadline;
            try
            {
                temp_deadline = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(data.Replace('-', '+').Replace('_', '/')));
                deadline = Convert.ToUInt64(temp_deadline);
            }
            catch
            {
                return "Token验证失败，时间戳不正确。";
            }
            DateTime dt = DateTime.Now;
            dt = dt.ToUniversalTime();
            if ((uint)((dt.Ticks - 621355968000000000L) / 10000000L) > deadline)
            {
                return "Token验证失败，已过期。";
            }

            return "";
        }
    }
}
