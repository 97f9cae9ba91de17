namespace Alvorio.QB.Register
{
    /// <summary>
    /// 暗标插件
    /// </summary>
    public class SystemDLL
    {
        public class Value
        {
            /// <summary>暗标插件（相对程序目录，由 DownDllHelper.DownQBToolAnBiao 下载）</summary>
            public const string QBAnBiaoDLLEntPath = "Dll\\QBToolAnBiao.dll";

            /// <summary>暗标插件中执行 ExecuteByJson / ExecuteByJson_List 的类</summary>
            public const string QBAnBiaoDLLEntClassName = "QBToolAnBiao.AnBiaoCheck";
        }
    }

    /// <summary>
    /// 目录名
    /// </summary>
    public class Fold
    {
        /// <summary>暗标解析格式文件所在目录（相对程序目录）</summary>
        public const string QBFormatFolderName = "解析格式txt\\";
    }

    /// <summary>
    /// 文件名
    /// </summary>
    public class FileName
    {
        /// <summary>解析格式文件的扩展名（地区编码 + 此扩展名）</summary>
        public const string QBPingBiaoDllName = ".txt";

        /// <summary>技术标文件目录下的暗标文件夹</summary>
        public const string CLAnBiaoDirectory = "\\AnBiao\\";

        /// <summary>技术标文件目录下的暗标压缩包所在文件夹</summary>
        public const string CLAnBiaoDllDirectory = "\\AnBiaoDll\\";

        /// <summary>暗标压缩包</summary>
        public const string QBAnBiaoName = "AnBiao.zip";
    }

    /// <summary>
    /// 文件匹配符
    /// </summary>
    public class FlagChar
    {
        /// <summary>需检查的技术标文件</summary>
        public const string PingBiaoTecFile = "*.xml";
    }
}
