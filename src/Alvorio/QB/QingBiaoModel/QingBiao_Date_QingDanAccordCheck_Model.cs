namespace Alvorio.QB.QingBiaoModel
{
    //清单依据原则
    public class QingBiao_Date_QingDanAccordCheck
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
        /// 清单编码
        /// </summary>
        public string QingDanNO { get; set; }
        /// <summary>
        /// 清单名称
        /// </summary>
        public string QingDanName { get; set; }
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
    }
}
