using System.Data;
using Alvorio.ZTBIntelligentEvaluation.Common.ClmSpace;

namespace Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity
{
    /// <summary>
    /// 评标参数
    /// </summary>
    public class PingBiao_Parameter : BaseDBEntity
    {
        #region 评标参数
        /// <summary>
        /// 评标办法
        /// </summary>
        public string PingBiaoBF
        {
            set { Record("PingBiaoBF", DbType.String, value); }
        }

        /// <summary>
        /// 所属标段
        /// </summary>
        public string BiaoDuanGuid
        {
            set { Record("BiaoDuanGuid", DbType.String, value); }
        }

        /// <summary>
        /// 是否需要预审
        /// </summary>
        public string YuShenIsNeed
        {
            set { Record("YuShenIsNeed", DbType.String, value); }
        }

        /// <summary>
        /// 技术标是否暗标
        /// </summary>
        public string Tech_IsAnBiao
        {
            set { Record("Tech_IsAnBiao", DbType.String, value); }
        }

        /// <summary>
        /// 技术标评分方式
        /// </summary>
        public string Tech_PingFenMethod
        {
            set { Record("Tech_PingFenMethod", DbType.String, value); }
        }

        /// <summary>
        /// 经济标评分方式
        /// </summary>
        public string Econ_PingFenMethod
        {
            set { Record("Econ_PingFenMethod", DbType.String, value); }
        }

        /// <summary>
        /// 综合标评分方式
        /// </summary>
        public string ZongHePFMethod
        {
            set { Record("ZongHePFMethod", DbType.String, value); }
        }

        /// <summary>
        /// 其他评分方式
        /// </summary>
        public string QT_PingFenMethod
        {
            set { Record("QT_PingFenMethod", DbType.String, value); }
        }

        private string _techPWS;
        /// <summary>
        /// 技术标评委数
        /// </summary>
        public string TechPWS
        {
            get { return _techPWS; }
            set
            {
                Record("TechPWS", DbType.String, value);
                _techPWS = value;
            }
        }

        private string _economicPWS;
        /// <summary>
        /// 经济标评委数
        /// </summary>
        public string EconomicPWS
        {
            get { return _economicPWS; }
            set
            {
                Record("EconomicPWS", DbType.String, value);
                _economicPWS = value;
            }
        }

        private string _zhPWS;
        /// <summary>
        /// 综合标评委数
        /// </summary>
        public string ZhPWS
        {
            get { return _zhPWS; }
            set
            {
                Record("ZhPWS", DbType.String, value);
                _zhPWS = value;
            }
        }

        private string _qTPWS;
        /// <summary>
        /// 其他评委数
        /// </summary>
        public string QTPWS
        {
            get { return _qTPWS; }
            set
            {
                Record("QTPWS", DbType.String, value);
                _qTPWS = value;
            }
        }

        /// <summary>
        /// 技术标合格分
        /// </summary>
        public decimal Tech_PassPoint
        {
            set { Record("Tech_PassPoint", DbType.Decimal, value); }
        }

        /// <summary>
        /// 技术标最终合格分
        /// </summary>
        public decimal Tech_LastPassPoint
        {
            set { Record("Tech_LastPassPoint", DbType.Decimal, value); }
        }

        /// <summary>
        /// 是否按打分判定合格
        /// </summary>
        public string IsDaFenPanDingPass
        {
            set { Record("IsDaFenPanDingPass", DbType.String, value); }
        }

        /// <summary>
        /// 评标价计算方式
        /// </summary>
        public string PBJCalcType
        {
            set { Record("PBJCalcType", DbType.String, value); }
        }

        /// <summary>
        /// 技术标打分方式
        /// </summary>
        public string TechDFType
        {
            set { Record("TechDFType", DbType.String, value); }
        }

        /// <summary>
        /// 经济标打分方式
        /// </summary>
        public string EconomicDFType
        {
            set { Record("EconomicDFType", DbType.String, value); }
        }

        /// <summary>
        /// 综合标打分方式
        /// </summary>
        public string ZhDFType
        {
            set { Record("ZhDFType", DbType.String, value); }
        }

        /// <summary>
        /// 其他打分方式
        /// </summary>
        public string QTDFType
        {
            set { Record("QTDFType", DbType.String, value); }
        }

        /// <summary>
        /// 暂估价
        /// </summary>
        public decimal Zgj
        {
            set { Record("Zgj", DbType.Decimal, value); }
        }

        /// <summary>
        /// 暂列金额
        /// </summary>
        public decimal Zlje
        {
            set { Record("Zlje", DbType.Decimal, value); }
        }

        /// <summary>
        /// 投标人基准值计算方式
        /// </summary>
        public string TBRCalcJZZType
        {
            set { Record("TBRCalcJZZType", DbType.String, value); }
        }

        /// <summary>
        /// 经济标合格分
        /// </summary>
        public decimal Eco_PassPoint
        {
            set { Record("Eco_PassPoint", DbType.Decimal, value); }
        }

        /// <summary>
        /// 经济标最终合格分
        /// </summary>
        public decimal Eco_LastPassPoint
        {
            set { Record("Eco_LastPassPoint", DbType.Decimal, value); }
        }

        /// <summary>
        /// 综合标合格分
        /// </summary>
        public decimal Zh_PassPoint
        {
            set { Record("Zh_PassPoint", DbType.Decimal, value); }
        }

        /// <summary>
        /// 综合标最终合格分
        /// </summary>
        public decimal Zh_LastPassPoint
        {
            set { Record("Zh_LastPassPoint", DbType.Decimal, value); }
        }

        /// <summary>
        /// 其他合格分
        /// </summary>
        public decimal QT_PassPoint
        {
            set { Record("QT_PassPoint", DbType.Decimal, value); }
        }

        /// <summary>
        /// 其他最终合格分
        /// </summary>
        public decimal QT_LastPassPoint
        {
            set { Record("QT_LastPassPoint", DbType.Decimal, value); }
        }

        /// <summary>
        /// 初步评审评委数
        /// </summary>
        public int ChuBuPWS
        {
            set { Record("ChuBuPWS", DbType.Int32, value); }
        }

        /// <summary>
        /// 经济标权重
        /// </summary>
        public decimal Eco_Heavyweights
        {
            set { Record("Eco_Heavyweights", DbType.Decimal, value); }
        }

        /// <summary>
        /// 技术标权重
        /// </summary>
        public decimal Tech_Heavyweights
        {
            set { Record("Tech_Heavyweights", DbType.Decimal, value); }
        }

        /// <summary>
        /// 综合标权重
        /// </summary>
        public decimal ZhongHe_Heavyweights
        {
            set { Record("ZhongHe_Heavyweights", DbType.Decimal, value); }
        }

        /// <summary>
        /// 其他权重
        /// </summary>
        public decimal QiTa_Heavyweights
        {
            set { Record("QiTa_Heavyweights", DbType.Decimal, value); }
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

        /// <summary>
        /// 项目名称（sProjectName）
        /// </summary>
        public string sPara_Name
        {
            set { Record("sPara_Name", DbType.String, value); }
        }

        /// <summary>
        /// 参数GUID
        /// </summary>
        public string sPara_GUID
        {
            set { Record("sPara_GUID", DbType.String, value); }
        }

        /// <summary>
        /// 排序
        /// </summary>
        public int sPara_Order
        {
            set { Record("sPara_Order", DbType.Int32, value); }
        }

        /// <summary>
        /// 单位名称
        /// </summary>
        public string sDWName
        {
            set { Record("sDWName", DbType.String, value); }
        }

        /// <summary>
        /// 机构名称（sOrgName）
        /// </summary>
        public string sPara_05
        {
            set { Record("sPara_05", DbType.String, value); }
        }

        /// <summary>
        /// 操作人（sOperator）
        /// </summary>
        public string sPara_06
        {
            set { Record("sPara_06", DbType.String, value); }
        }

        private string _sPara_07;
        /// <summary>
        /// 检查模式（sCheckMode）
        /// </summary>
        public string sPara_07
        {
            get { return _sPara_07; }
            set
            {
                Record("sPara_07", DbType.String, value);
                _sPara_07 = value;
            }
        }

        /// <summary>
        /// 分隔方式（sSeparate）
        /// </summary>
        public string sPara_08
        {
            set { Record("sPara_08", DbType.String, value); }
        }
        #endregion

        public override IBaseDBEntity FillEntity(IDataReader dataReader)
        {
            _rowGuid = dataReader["RowGuid"].ToString();
            _techPWS = dataReader["TechPWS"].ToString();
            _economicPWS = dataReader["EconomicPWS"].ToString();
            _zhPWS = dataReader["ZhPWS"].ToString();
            _qTPWS = dataReader["QTPWS"].ToString();
            _sPara_07 = dataReader["sPara_07"].ToString();
            _IsInit = true;
            return this;
        }

        protected override string GetTableFields()
        {
            return "*";
        }

        public override void Select(DBOperateBase dbOptBase)
        {
            new DBTableHelper<PingBiao_Parameter>(dbOptBase).QueryTableEntity(delegate(IDataReader dataReader)
            {
                return (PingBiao_Parameter)FillEntity(dataReader);
            }, GetSelectSqlCommand());
        }

        public override void Insert(DBOperateBase dbOptBase)
        {
            new DBTableHelper<PingBiao_Parameter>(dbOptBase).ExecuteDBCommand(this, DBCmdType.Insert);
        }

        public override void Update(DBOperateBase dbOptBase)
        {
            new DBTableHelper<PingBiao_Parameter>(dbOptBase).ExecuteDBCommand(this, DBCmdType.Update);
        }

        public override void Delete(DBOperateBase dbOptBase)
        {
            new DBTableHelper<PingBiao_Parameter>(dbOptBase).ExecuteDBCommand(this, DBCmdType.Delete);
        }
    }
}
