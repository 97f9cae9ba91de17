namespace Alvorio.QB.QingBiaoModel
{
    //清单依据原则
    public class QingBiao_Date_QingDanItem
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
        /// 工程量
        /// </summary>
        public string Quantity { get; set; }
        /// <summary>
        /// 计量单位
        /// </summary>
        public string Unit { get; set; }
        /// <summary>
        /// 综合单价
        /// </summary>
        public string ZongHeUnitPrice { get; set; }
    }
}
