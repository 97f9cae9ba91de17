namespace Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity
{
    public partial class PingBiao_PFD
    {
        #region 字段名（与列名、属性名一致）
        public const string FIELD_RowGuid = "RowGuid";
        public const string FIELD_PFDGuid = "PFDGuid";
        public const string FIELD_PFDType = "PFDType";
        public const string FIELD_BiaoDuanGuid = "BiaoDuanGuid";
        public const string FIELD_XH = "XH";
        public const string FIELD_PFDName = "PFDName";
        public const string FIELD_IsZJF = "IsZJF";
        public const string FIELD_AutoCalc = "AutoCalc";
        public const string FIELD_D1Min = "D1Min";
        public const string FIELD_D1Max = "D1Max";
        public const string FIELD_BidFormula = "BidFormula";
        public const string FIELD_BidFormulaParams = "BidFormulaParams";
        public const string FIELD_FormulaKouFen = "FormulaKouFen";
        public const string FIELD_FormulaKouFenParams = "FormulaKouFenParams";
        public const string FIELD_ZongHeUnitPriceFormula = "ZongHeUnitPriceFormula";
        public const string FIELD_ZongHeUnitPrice_Params = "ZongHeUnitPrice_Params";
        public const string FIELD_IsMustPass = "IsMustPass";
        public const string FIELD_PFDReMark = "PFDReMark";
        public const string FIELD_EconomicPWS = "EconomicPWS";
        public const string FIELD_PWS = "PWS";
        public const string FIELD_PingFenMethod = "PingFenMethod";
        public const string FIELD_PFDMapUrl = "PFDMapUrl";
        public const string FIELD_PFDDangCi = "PFDDangCi";
        #endregion
    }
}
