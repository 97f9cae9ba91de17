namespace Alvorio.QB.QingBiaoModel
{
    //计量项目错误
    public class QingBiao_Date_MeasuresXMCheck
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
        /// 料别
        /// </summary>
        public string lb { get; set; }
        /// <summary>
        /// 序号
        /// </summary>
        public string xh { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string mc { get; set; }
        /// <summary>
        /// 计量规则
        /// </summary>
        public string fl { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; }
        /// <summary>
        /// 计量
        /// </summary>
        public string je { get; set; }
    }
}
