using System.Reflection;

namespace Alvorio.BidComparisonAnalysis.common
{
    /// <summary>
    /// 清标程序集
    /// </summary>
    public class comParaUitl
    {
        /// <summary>
        /// 已加载的清标程序集
        /// </summary>
        public static Assembly QBAssembly { get; private set; }

        /// <summary>
        /// 加载清标程序集
        /// </summary>
        public static void LoadingAssembly(Assembly p_Assembly)
        {
            QBAssembly = p_Assembly;
        }
    }
}
