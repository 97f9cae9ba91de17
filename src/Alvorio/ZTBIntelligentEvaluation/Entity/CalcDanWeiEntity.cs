/*
 * Holds one unit's pricing inputs and scoring outputs: two text identifiers and six decimal
 * amounts, each a get/set property over a private field. Strings start empty and decimals start at
 * zero, and no property computes anything from the others.
 */
namespace Alvorio.ZTBIntelligentEvaluation.Entity
{
    /// <summary>
    /// 计算单位实体类
    /// </summary>
    public class CalcDanWeiEntity
    {
        /// <summary>
        /// 单位Guid
        /// </summary>
        private string _DanWeiGuid = string.Empty;

        public string DanWeiGuid
        {
            get { return _DanWeiGuid; }
            set { _DanWeiGuid = value; }
        }

        /// <summary>
        /// 单位名称
        /// </summary>
        private string _DanWeiName = string.Empty;
        public string DanWeiName
        {
            get { return _DanWeiName; }
            set { _DanWeiName = value; }
        }

        /// <summary>
        /// 下浮率
        /// </summary>
        private decimal _XiaFuLv;

        /// <summary>
        /// A plain decimal with no range check; whether it holds a fraction or a percentage is left
        /// to the code that fills it.
        /// </summary>
        public decimal XiaFuLv
        {
            get { return _XiaFuLv; }
            set { _XiaFuLv = value; }
        }

        /// <summary>
        /// 基价汇总价
        /// </summary>
        private decimal _BasePrice;

        public decimal BasePrice
        {
            get { return _BasePrice; }
            set { _BasePrice = value; }
        }

        /// <summary>
        /// 投标汇总价
        /// </summary>
        private decimal _TouBiaoPrice;

        public decimal TouBiaoPrice
        {
            get { return _TouBiaoPrice; }
            set { _TouBiaoPrice = value; }
        }

        /// <summary>
        /// 基准值
        /// </summary>
        private decimal _JiZhunZhi;

        public decimal JiZhunZhi
        {
            get { return _JiZhunZhi; }
            set { _JiZhunZhi = value; }
        }

        /// <summary>
        /// 偏差率=（投标汇总价/基准值-1）*100%
        /// </summary>
        private decimal _ChaELv;

        /// <summary>
        /// Only stores the rate; it is not derived from TouBiaoPrice and JiZhunZhi here, so it
        /// stays at zero or its last assigned value until a caller computes and sets it.
        /// </summary>
        public decimal ChaELv
        {
            get { return _ChaELv; }
            set { _ChaELv = value; }
        }

        /// <summary>
        /// 计算得出的经评分
        /// </summary>
        private decimal _EcoMark;

        public decimal EcoMark
        {
            get { return _EcoMark; }
            set { _EcoMark = value; }
        }
    }
}
