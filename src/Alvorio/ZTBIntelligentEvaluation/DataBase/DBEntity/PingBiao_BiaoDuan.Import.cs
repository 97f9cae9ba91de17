using System.Data;

namespace Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity
{
    /// <summary>
    /// 标段：招标文件导入时写入的评审信息
    /// </summary>
    public partial class PingBiao_BiaoDuan
    {
        /// <summary>
        /// 评标办法
        /// </summary>
        public string ReviewMethod
        {
            set { Record("ReviewMethod", DbType.String, value); }
        }

        /// <summary>
        /// 技术分
        /// </summary>
        public string TechnicalScore
        {
            set { Record("TechnicalScore", DbType.String, value); }
        }

        /// <summary>
        /// 商务分
        /// </summary>
        public string CommercialScore
        {
            set { Record("CommercialScore", DbType.String, value); }
        }

        /// <summary>
        /// 资信分
        /// </summary>
        public string QualificationScore
        {
            set { Record("QualificationScore", DbType.String, value); }
        }

        /// <summary>
        /// 投标人数
        /// </summary>
        public string BidderCount
        {
            set { Record("BidderCount", DbType.String, value); }
        }
    }
}
