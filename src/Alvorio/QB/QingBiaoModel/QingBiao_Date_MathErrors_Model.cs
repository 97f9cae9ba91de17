namespace Alvorio.QB.QingBiaoModel
{
    //计算错误校核
    public class QingBiao_Date_MathErrors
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
        /// 计算公式
        /// </summary>
        public string Formula { get; set; }
        /// <summary>
        /// 错误所在单位
        /// </summary>
        public string ErrorDW { get; set; }
        /// <summary>
        /// 特殊说明
        /// </summary>
        public string TSXX { get; set; }
        /// <summary>
        /// 总价
        /// </summary>
        public string TotalPrice { get; set; }
        /// <summary>
        /// 计算总价
        /// </summary>
        public string CalTotalPrice { get; set; }

    }
}
