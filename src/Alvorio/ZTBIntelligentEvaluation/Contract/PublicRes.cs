namespace Alvorio.ZTBIntelligentEvaluation.Contract
{
    /// <summary>
    /// 公用常量
    /// </summary>
    public static class PublicRes
    {
        /// <summary>
        /// 安徽省的地区编码（行政区划代码），报价计算按安徽省公式进行
        /// </summary>
        public const string STRAnHuiCode = "340000";
    }
}
