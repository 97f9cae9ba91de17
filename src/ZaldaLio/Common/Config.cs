using System;
using System.IO;

namespace ZaldaLio.Common
{
    /// <summary>
    /// 程序的基本配置
    /// </summary>
    public class Config
    {
        /// <summary>
        /// 程序所在目录（不带末尾分隔符）
        /// </summary>
        public static string AppPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar); }
        }
    }
}
