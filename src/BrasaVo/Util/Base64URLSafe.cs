/*
 * Encodes text or bytes as Base64 with '+' and '/' replaced by '-' and '_', keeping the '='
 * padding; null or empty input yields an empty string. TokenAuth.Check reverses the substitution
 * before decoding.
 */
using System;
using System.Text;

namespace BrasaVo.Util
{
    /// <summary>
    /// base64
    /// </summary>
    public static class Base64URLSafe
    {
        public static string Encode(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            // Text is turned into UTF-8 bytes before encoding.
            byte[] buffer = System.Text.Encoding.UTF8.GetBytes(text);
            string base64Str = Convert.ToBase64String(buffer);
            base64Str = base64Str.Replace('+', '-').Replace('/', '_');
            return base64Str;
        }
        public static string ToBase64URLSafe(string str)
        {
            return Encode(str);
        }
        public static string Encode(byte[] bs)
        {
            if (bs == null || bs.Length == 0)
            {
                return "";
            }
            string base64Str = Convert.ToBase64String(bs);
            // For example, the bytes 0xFB 0xFF give "+/8=", which becomes "-_8=".
            base64Str = base64Str.Replace('+', '-').Replace('/', '_');
            return base64Str;
        }
    }
}
