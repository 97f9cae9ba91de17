using Alvorio.ZTBIntelligentEvaluation.Common;

namespace Alvorio.PingBiao.Common.StaticMethod
{
    /// <summary>
    /// 附件
    /// </summary>
    public class Attachment
    {
        /// <summary>
        /// 附件根目录（程序目录）
        /// </summary>
        public static string GetAttachDir()
        {
            return ZTBIntelligentEvaluationGlobalCache.Instance.AppStartupPath;
        }
    }
}
