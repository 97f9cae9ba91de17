using System;
using System.Text;

namespace ZaldaLio.Common
{
    /// <summary>
    /// INI中敏感设置（如LogUrl）的可逆加密
    /// </summary>
    public class MD5
    {
        public static string Secret(string str)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(str));
        }

        public static string DeSecret(string str)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(str));
        }
    }
}
