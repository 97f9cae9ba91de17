using System.Data;

namespace Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity
{
    /// <summary>
    /// 评分点：导入招标文件评分点与评标办法设置时写入的信息
    /// </summary>
    public partial class PingBiao_PFD
    {
        #region 招标文件的评分点（InitReadPFDInfo）
        /// <summary>
        /// 节点编号
        /// </summary>
        public string PFDCode
        {
            set { Record("PFDCode", DbType.String, value); }
        }

        /// <summary>
        /// 所属标段
        /// </summary>
        public string LinkBDInfo
        {
            set { Record("LinkBDInfo", DbType.String, value); }
        }

        /// <summary>
        /// 评分规则（CriterionId）
        /// </summary>
        public string QPGz
        {
            set { Record("QPGz", DbType.String, value); }
        }

        /// <summary>
        /// 评分类型
        /// </summary>
        public string ScoreType
        {
            set { Record("ScoreType", DbType.String, value); }
        }

        /// <summary>
        /// 评分组号
        /// </summary>
        public int SerialNum
        {
            set { Record("SerialNum", DbType.Int32, value); }
        }

        /// <summary>
        /// 评分方式
        /// </summary>
        public int ScoreMethod
        {
            set { Record("ScoreMethod", DbType.Int32, value); }
        }

        /// <summary>
        /// 权重
        /// </summary>
        public decimal Weight
        {
            set { Record("Weight", DbType.Decimal, value); }
        }

        /// <summary>
        /// 最高分
        /// </summary>
        public decimal MaxScore
        {
            set { Record("MaxScore", DbType.Decimal, value); }
        }

        /// <summary>
        /// 平均值策略
        /// </summary>
        public string AverageAsStrategy
        {
            set { Record("AverageAsStrategy", DbType.String, value); }
        }

        /// <summary>
        /// 中标范围
        /// </summary>
        public string WinBidScope
        {
            set { Record("WinBidScope", DbType.String, value); }
        }

        /// <summary>
        /// 评分办法
        /// </summary>
        public string PFDMethod
        {
            set { Record("PFDMethod", DbType.String, value); }
        }

        /// <summary>
        /// 评分标准
        /// </summary>
        public string ScoreStandard
        {
            set { Record("ScoreStandard", DbType.String, value); }
        }

        /// <summary>
        /// 分值范围
        /// </summary>
        public string ScoreRange
        {
            set { Record("ScoreRange", DbType.String, value); }
        }

        /// <summary>
        /// 上级评分点
        /// </summary>
        public string ParentGuid
        {
            set { Record("ParentGuid", DbType.String, value); }
        }

        /// <summary>
        /// 层级
        /// </summary>
        public int PFDLevel
        {
            set { Record("PFDLevel", DbType.Int32, value); }
        }

        /// <summary>
        /// 是否计算
        /// </summary>
        public string IsCalculate
        {
            set { Record("IsCalculate", DbType.String, value); }
        }

        /// <summary>
        /// 小数位数
        /// </summary>
        public int DecimalDigits
        {
            set { Record("DecimalDigits", DbType.Int32, value); }
        }

        /// <summary>
        /// 管理细则
        /// </summary>
        public string ManagerBylaw
        {
            set { Record("ManagerBylaw", DbType.String, value); }
        }

        /// <summary>
        /// 变化率
        /// </summary>
        public string CheckChangeRate
        {
            set { Record("CheckChangeRate", DbType.String, value); }
        }
        #endregion

        #region 评标办法设置（ImportPBBFSetting）
        /// <summary>
        /// 参数ID（即 RowGuid）
        /// </summary>
        public string sID
        {
            get { return RowGuid; }
            set { RowGuid = value; }
        }

        private string _sPara_GUID;
        /// <summary>
        /// 参数GUID
        /// </summary>
        public string sPara_GUID
        {
            get { return _sPara_GUID; }
            set
            {
                Record("sPara_GUID", DbType.String, value);
                _sPara_GUID = value;
            }
        }

        /// <summary>
        /// 排序
        /// </summary>
        public int iPara_Order
        {
            set { Record("iPara_Order", DbType.Int32, value); }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string sPara_Name
        {
            set { Record("sPara_Name", DbType.String, value); }
        }

        /// <summary>
        /// 分值下限
        /// </summary>
        public string sPara_Min
        {
            set { Record("sPara_Min", DbType.String, value); }
        }

        /// <summary>
        /// 分值上限
        /// </summary>
        public string sPara_Max
        {
            set { Record("sPara_Max", DbType.String, value); }
        }

        /// <summary>
        /// 上级参数GUID
        /// </summary>
        public string sParent_GUID
        {
            set { Record("sParent_GUID", DbType.String, value); }
        }

        /// <summary>
        /// 级别（1 一级，2 二级）
        /// </summary>
        public int sPara_Status
        {
            set { Record("sPara_Status", DbType.Int32, value); }
        }

        /// <summary>
        /// 是否自动计算
        /// </summary>
        public string iIsAuto
        {
            set { Record("iIsAuto", DbType.String, value); }
        }

        /// <summary>
        /// 计算方法类型
        /// </summary>
        public int iMethod_Type
        {
            set { Record("iMethod_Type", DbType.Int32, value); }
        }

        /// <summary>
        /// 计算方法GUID
        /// </summary>
        public string sMethod_GUID
        {
            set { Record("sMethod_GUID", DbType.String, value); }
        }

        /// <summary>
        /// 编号
        /// </summary>
        public string sPara_Id
        {
            set { Record("sPara_Id", DbType.String, value); }
        }
        #endregion
    }
}
