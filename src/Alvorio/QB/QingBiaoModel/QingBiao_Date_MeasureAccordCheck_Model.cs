namespace Alvorio.QB.QingBiaoModel
{
    //计量依据错误
    public class QingBiao_Date_MeasureAccordCheck
    {
        /// <summary>
        /// 单位工程编号
        /// </summary>
        public string DanWeiGCNo { get; set; }
        /// <summary>
        /// 单位工程名称
        /// </summary>
        public string DanWeiGCName { get; set; }
        /// <summary>
        /// 序号
        /// </summary>
        public string XH { get; set; }
        /// <summary>
        /// 计量规则名称
        /// </summary>
        public string MeasureItemName { get; set; }
        /// <summary>
        /// 当前内容
        /// </summary>
        public string ErrorContent { get; set; }
        /// <summary>
        /// 应改为
        /// </summary>
        public string RightContent { get; set; }
        /// <summary>
        /// 错误类型
        /// </summary>
        public string ErrorType { get; set; }
        /// <summary>
        /// 错误描述
        /// </summary>
        public string ErrorDescription { get; set; }
    }
}
