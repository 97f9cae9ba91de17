using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ZaldaLio.Common
{
    /// <summary>
    /// 常用工具：INI读写、字符串处理
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// INI文件的实际路径：以“\”开头的相对路径按程序目录解析
        /// </summary>
        private static string IniPath(string iniFile)
        {
            if (File.Exists(iniFile))
            {
                return iniFile;
            }
            return Path.Combine(Config.AppPath, iniFile.TrimStart('\\', '/').Replace('\\', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// 读INI，找不到时返回空串
        /// </summary>
        public static string IniRead(string section, string key, string iniFile)
        {
            string path = IniPath(iniFile);
            if (!File.Exists(path))
            {
                return "";
            }
            string current = "";
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                }
                else if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                {
                    int pos = line.IndexOf('=');
                    if (pos > 0 && string.Equals(line.Substring(0, pos).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        return line.Substring(pos + 1).Trim();
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 写INI：有则替换，无则添加
        /// </summary>
        public static void IniWrite(string section, string key, string value, string iniFile)
        {
            string path = IniPath(iniFile);
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
            int sectionAt = lines.FindIndex(l => string.Equals(l.Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase));
            if (sectionAt < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            else
            {
                int end = sectionAt + 1;
                while (end < lines.Count && !lines[end].Trim().StartsWith("["))
                {
                    int pos = lines[end].IndexOf('=');
                    if (pos > 0 && string.Equals(lines[end].Substring(0, pos).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        lines[end] = key + "=" + value;
                        File.WriteAllLines(path, lines.ToArray(), Encoding.UTF8);
                        return;
                    }
                    end++;
                }
                lines.Insert(end, key + "=" + value);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, lines.ToArray(), Encoding.UTF8);
        }

        /// <summary>
        /// 按分隔串拆分字符串
        /// </summary>
        public static string[] SplitString(string strContent, string strSplit)
        {
            return strContent.Split(new string[] { strSplit }, StringSplitOptions.None);
        }

        /// <summary>
        /// 字符串转长整型，失败返回0
        /// </summary>
        public static long StrToLong(string str)
        {
            long result;
            return long.TryParse(str, out result) ? result : 0;
        }
    }
}
