namespace Alvorio.QB.QingBiaoBizlogic
{
    /// <summary>
    /// 检查项结果表的表名（检查项的 Table），导出时按表名生成对应的工作表
    /// </summary>
    public static class PublicCs
    {
        /// <summary>计算错误检查</summary>
        public const string ZB_TD_BK = "计算错误检查";
        /// <summary>工程量清单</summary>
        public const string ZB_TD_WLY = "工程量清单";
        /// <summary>其他项目符合性检查</summary>
        public const string ZB_TD_XMFH = "其他项目符合性检查";
        /// <summary>措施项目符合性检查</summary>
        public const string ZB_TD_CSXMFH = "措施项目符合性检查";
        /// <summary>措施项目清单</summary>
        public const string ZB_TD_CSDJW = "措施项目";
        /// <summary>取费检查</summary>
        public const string ZB_TD_QF = "取费检查";
        /// <summary>清单符合性检查</summary>
        public const string ZB_TD_QDFH = "清单符合性检查";
    }
}
