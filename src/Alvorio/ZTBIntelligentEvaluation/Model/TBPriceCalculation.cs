namespace Alvorio.ZTBIntelligentEvaluation.Model
{
    /// <summary>
    /// 清标工具的数据模型(只作参考使用,并不使用其所有的数据)
    /// </summary>
    public class TBPriceCalculation
    {
        protected ZTBIntelEvalHelper m_ztbIntelEvalHelper;

        public TBPriceCalculation(ZTBIntelEvalHelper p_ztbIntelEvalHelper)
        {
            m_ztbIntelEvalHelper = p_ztbIntelEvalHelper;
        }
    }
}
