using System.Reflection;

namespace Alvorio.PingBiao.QingBiao
{
    /// <summary>
    /// 清标插件
    /// </summary>
    public class QingBiaoFactory
    {
        /// <summary>
        /// 当前加载的清单（清标）插件程序集
        /// </summary>
        public static Assembly QDassembly { get; set; }
    }
}
