namespace Alvorio.ZTBIntelligentEvaluation.Evaluation.BaoJiaCalc
{
    /// <summary>
    /// 报价计算自定义参数Title
    /// </summary>
    public enum CalcParameterKey
    {
        // 预算控制价
        ControlPrice,
        // 满分分值
        TotalMark,
        /// <summary>
        /// Numbered 2 implicitly; members added before it shift this value.
        /// </summary>
        DanWeiGuid
    }
}
