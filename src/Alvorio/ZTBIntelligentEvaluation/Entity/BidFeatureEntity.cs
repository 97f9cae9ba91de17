/*
 * Carries one bidder's identifying features as ten text properties. Each is backed by a private
 * field that starts as an empty string, so an unset value reads as empty rather than null. The
 * setters store whatever they receive, including null, with no trimming or validation.
 */
namespace Alvorio.ZTBIntelligentEvaluation.Entity
{
    /// <summary>
    /// 投标特征-实体类
    /// </summary>
    public class BidFeatureEntity
    {
        /// <summary>
        /// 单位guid，对应评分的dwguid
        /// </summary>
        private string _DanweiGuid = string.Empty;
        /// <summary>
        /// Spelled DanweiGuid here but DanWeiGuid in CalcDanWeiEntity, so code that copies or
        /// matches members by exact name has to handle each spelling.
        /// </summary>
        public string DanweiGuid
        {
            get { return _DanweiGuid; }
            set { _DanweiGuid = value; }
        }

        /// <summary>
        /// 单位名称，对应rtf中的{oTB2ENNAME
        /// </summary>
        private string _DanWeiName = string.Empty;
        public string DanWeiName
        {
            get { return _DanWeiName; }
            set { _DanWeiName = value; }
        }

        /// <summary>
        /// 开标日期，对应rtf中的{oBT3（yyyy年m月d日）
        /// </summary>
        private string _EndBiaoShuDate = string.Empty;
        /// <summary>
        /// The opening date stays a string in whatever form the caller supplies; nothing here
        /// converts it to that layout or to a DateTime, or checks it.
        /// </summary>
        public string EndBiaoShuDate
        {
            get { return _EndBiaoShuDate; }
            set { _EndBiaoShuDate = value; }
        }

        /// <summary>
        /// 单位网卡地址
        /// </summary>
        private string _TBMakeMacAddress = string.Empty;
        /// <summary>
        /// Stored exactly as given; no address format or separator is checked.
        /// </summary>
        public string TBMakeMacAddress
        {
            get { return _TBMakeMacAddress; }
            set { _TBMakeMacAddress = value; }
        }

        /// <summary>
        /// 编制工具出厂编号
        /// </summary>
        private string _CreateGuid = string.Empty;
        /// <summary>
        /// Despite the Guid suffix this is a free string, not a System.Guid, so any text is
        /// accepted.
        /// </summary>
        public string CreateGuid
        {
            get { return _CreateGuid; }
            set { _CreateGuid = value; }
        }

        /// <summary>
        ///建设项目名称
        /// </summary>
        private string _JianSheDanWei = string.Empty;
        public string JianSheDanWei
        {
            get { return _JianSheDanWei; }
            set { _JianSheDanWei = value; }
        }

        /// <summary>
        /// 标段名称
        /// </summary>
        private string _BiaoDuanName = string.Empty;
        public string BiaoDuanName
        {
            get { return _BiaoDuanName; }
            set { _BiaoDuanName = value; }
        }

        /// <summary>
        /// 标段编号
        /// </summary>
        private string _BiaoDuanNo = string.Empty;
        public string BiaoDuanNo
        {
            get { return _BiaoDuanNo; }
            set { _BiaoDuanNo = value; }
        }

        /// <summary>
        /// 代理单位
        /// </summary>
        private string _DaiLiName = string.Empty;
        public string DaiLiName
        {
            get { return _DaiLiName; }
            set { _DaiLiName = value; }
        }

        /// <summary>
        /// 工程名称
        /// </summary>
        private string _PrjName = string.Empty;
        public string PrjName
        {
            get { return _PrjName; }
            set { _PrjName = value; }
        }
    }
}
