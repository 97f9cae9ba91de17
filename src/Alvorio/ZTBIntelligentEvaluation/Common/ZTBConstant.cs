namespace Alvorio.ZTBIntelligentEvaluation.Common
{
    /// <summary>
    /// 评标常量
    /// </summary>
    public class ZTBConstant
    {
        /// <summary>
        /// 评标办法设置的检查模式（sCheckMode）：固定规则
        /// </summary>
        public const string CHECKMODE_FIXEDRULE = "1";
    }
}
