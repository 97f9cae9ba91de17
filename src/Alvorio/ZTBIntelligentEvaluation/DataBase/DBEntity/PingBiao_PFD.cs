/*
 * Maps one row of the scoring category table to an object and writes it back. Each property setter
 * hands its column name, DbType and value to base.Record before storing the backing field.
 * FillEntity writes the backing fields directly, so loading a row never goes through Record.
 * Select reads the RowGuid entry already held in dicDataCmdParameter and fills this same instance.
 * Insert, Update and Delete pass the whole entity to DBTableHelper with a command type, and the
 * static QueryOne and QueryList build their own instances to produce the SQL and receive rows.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using Alvorio.ZTBIntelligentEvaluation.Common.ClmSpace;
using Alvorio.ZTBIntelligentEvaluation.Common;


namespace Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity
{
    /// <summary>
    /// PingBiao_PFD评分大类
    /// </summary>
    public partial class PingBiao_PFD : BaseDBEntity
    {
        #region Model

        #region Entity Models
		private string _pFDGuid;
		/// <summary>
		/// 评分大类Guid(所有子项的ParentGuid)
		/// </summary>
		public string PFDGuid
		{
			get
			{
				return _pFDGuid;
			}
			set
			{
				// Every assignment goes through base.Record with the column name and DbType, even
				// when the value is unchanged; only FillEntity bypasses this by writing _pFDGuid
				// directly.
				base.Record("PFDGuid", DbType.String, value);

				_pFDGuid=value;
			}
		}
		private int _pFDType;
		/// <summary>
		/// PFD类型   1、常规 2、等级转化(符合性，报价，基于基准价等) 121、等级转化(商务，行为)  3、条件单选【废弃：技术偏离等】 4、条件多选-不排序(产品品牌)  5、条件多选-销售特性排序(产品属性) 6、条件多选-重要性倒排序(偏离项目)  7、地区服务中心 8、生产商 9、制造厂 10 函数评分
		/// </summary>
		public int PFDType
		{
			get
			{
				return _pFDType;
			}
			set
			{
				// The setter accepts any integer; nothing here limits it to the type codes listed
				// in the summary.
				base.Record("PFDType", DbType.Int32, value);

				_pFDType=value;
			}
		}
		private string _biaoDuanGuid;
		/// <summary>
		/// 所属标段(此字段为标段评分大类则有意义)(为空/0代表公共配置)
		/// </summary>
		public string BiaoDuanGuid
		{
			get
			{
				return _biaoDuanGuid;
			}
			set
			{
				base.Record("BiaoDuanGuid", DbType.String, value);

				_biaoDuanGuid=value;
			}
		}
		/// <summary>
		/// The sequence number is held as text, so ordering on XH as a string compares characters,
		/// for example "10" before "2", unless the caller converts it.
		/// </summary>
		private string _xH;
		/// <summary>
		/// 序号(排序)
		/// </summary>
		public string XH
		{
			get
			{
				return _xH;
			}
			set
			{
				base.Record("XH", DbType.String, value);

				_xH=value;
			}
		}
		private string _pFDName;
		/// <summary>
		/// 评分项目名称
		/// </summary>
		public string PFDName
		{
			get
			{
				return _pFDName;
			}
			set
			{
				base.Record("PFDName", DbType.String, value);

				_pFDName=value;
			}
		}
		private int _isZJF;
		/// <summary>
		/// 是否专家分值汇总(不需要自动化计算则为专家手工内填分数汇总分数(专家分值汇总) 1是 0否)
		/// </summary>
		public int IsZJF
		{
			get
			{
				return _isZJF;
			}
			set
			{
				// As with AutoCalc and IsMustPass, the setter stores any integer; the 1/0 meaning
				// in the summary is not checked here.
				base.Record("IsZJF", DbType.Int32, value);

				_isZJF=value;
			}
		}
		private int _autoCalc;
		/// <summary>
		/// 是否自动化计算 1自动计算 2自动拆分计算
		/// </summary>
		public int AutoCalc
		{
			get
			{
				return _autoCalc;
			}
			set
			{
				base.Record("AutoCalc", DbType.Int32, value);

				_autoCalc=value;
			}
		}
		private decimal _d1Min;
		/// <summary>
		/// 标准分值范围-最小
		/// </summary>
		public decimal D1Min
		{
			get
			{
				return _d1Min;
			}
			set
			{
				// Neither this setter nor D1Max's checks that the minimum does not exceed the
				// maximum.
				base.Record("D1Min", DbType.Decimal, value);

				_d1Min=value;
			}
		}
		private decimal _d1Max;
		/// <summary>
		/// 标准分值范围-最大
		/// </summary>
		public decimal D1Max
		{
			get
			{
				return _d1Max;
			}
			set
			{
				base.Record("D1Max", DbType.Decimal, value);

				_d1Max=value;
			}
		}
		private string _bidFormula;
		/// <summary>
		/// (系统使用)投标人的投标文件内的协议供货价因子分计算公式
		/// </summary>
		public string BidFormula
		{
			get
			{
				return _bidFormula;
			}
			set
			{
				base.Record("BidFormula", DbType.String, value);

				_bidFormula=value;
			}
		}
		private string _bidFormulaParams;
		/// <summary>
		/// %%U1^^1^^投标供货价%%^^$$
		/// </summary>
		public string BidFormulaParams
		{
			get
			{
				return _bidFormulaParams;
			}
			set
			{
				base.Record("BidFormulaParams", DbType.String, value);

				_bidFormulaParams=value;
			}
		}
		private string _formulaKouFen;
		/// <summary>
		/// (系统使用)公式关联的扣分规则
		/// </summary>
		public string FormulaKouFen
		{
			get
			{
				return _formulaKouFen;
			}
			set
			{
				base.Record("FormulaKouFen", DbType.String, value);

				_formulaKouFen=value;
			}
		}
		private string _formulaKouFenParams;
		/// <summary>
		/// 扣分因子信息
		/// </summary>
		public string FormulaKouFenParams
		{
			get
			{
				return _formulaKouFenParams;
			}
			set
			{
				base.Record("FormulaKouFenParams", DbType.String, value);

				_formulaKouFenParams=value;
			}
		}
		private string _zongHeUnitPriceFormula;
		/// <summary>
		/// 系统使用
		/// </summary>
		public string ZongHeUnitPriceFormula
		{
			get
			{
				return _zongHeUnitPriceFormula;
			}
			set
			{
				base.Record("ZongHeUnitPriceFormula", DbType.String, value);

				_zongHeUnitPriceFormula=value;
			}
		}
		private string _zongHeUnitPrice_Params;
		/// <summary>
		/// This column name keeps its underscore in both the Record call and the
		/// FIELD_ZongHeUnitPrice_Params constant read by FillEntity.
		/// </summary>
		public string ZongHeUnitPrice_Params
		{
			get
			{
				return _zongHeUnitPrice_Params;
			}
			set
			{
				base.Record("ZongHeUnitPrice_Params", DbType.String, value);

				_zongHeUnitPrice_Params=value;
			}
		}
		private int _isMustPass;
		/// <summary>
		/// 是否必须满足(1必须满足 0不强制必须  如果必须满足(满足否则一票否决)则看定向价格分计算以及扣分规则的设置情况)
		/// </summary>
		public int IsMustPass
		{
			get
			{
				return _isMustPass;
			}
			set
			{
				base.Record("IsMustPass", DbType.Int32, value);

				_isMustPass=value;
			}
		}
		private string _pFDReMark;
		/// <summary>
		/// 备注(用于在自动化计算或者转化计算时作为提示传递给专家)
		/// </summary>
		public string PFDReMark
		{
			get
			{
				return _pFDReMark;
			}
			set
			{
				base.Record("PFDReMark", DbType.String, value);

				_pFDReMark=value;
			}
		}
		private string _economicPWS;
		/// <summary>
		/// 经济评审
		/// </summary>
		public string EconomicPWS
		{
			get
			{
				return _economicPWS;
			}
			set
			{
				base.Record("EconomicPWS", DbType.String, value);

				_economicPWS=value;
			}
		}
		private int _pWS;
		/// <summary>
		/// 废弃
		/// </summary>
		public int PWS
		{
			get
			{
				return _pWS;
			}
			set
			{
				base.Record("PWS", DbType.Int32, value);

				_pWS=value;
			}
		}
		private string _pingFenMethod;
		/// <summary>
		/// 评分方式
		/// </summary>
		public string PingFenMethod
		{
			get
			{
				return _pingFenMethod;
			}
			set
			{
				base.Record("PingFenMethod", DbType.String, value);

				_pingFenMethod=value;
			}
		}
		private string _pFDMapUrl;
		/// <summary>
		/// 是否绑定链接
		/// </summary>
		public string PFDMapUrl
		{
			get
			{
				return _pFDMapUrl;
			}
			set
			{
				base.Record("PFDMapUrl", DbType.String, value);

				_pFDMapUrl=value;
			}
		}
        private string _pFDDangCi;
        /// <summary>
        /// PFD的档次
        /// </summary>
        public string PFDDangCi
        {
            get { return _pFDDangCi; }
            set
            {
                // Follows the same Record-then-assign order as the other setters.
                base.Record("PFDDangCi", DbType.String, value);
                _pFDDangCi = value;
            }
        }
		#endregion
		
		#region IBaseDBEntity Members

		/// <summary>
		/// Reads each column by name from the current reader row into the backing fields, then
		/// marks the entity as initialised and returns itself so query delegates can cast the
		/// result.
		/// </summary>
		public override IBaseDBEntity FillEntity(IDataReader dataReader)
		{
			// RowGuid is read without a null test; on an IDataReader, a name with no matching
			// column raises IndexOutOfRangeException instead of returning null.
			_rowGuid = dataReader[PingBiao_PFD.FIELD_RowGuid].ToString();
			// The != null test passes for a database NULL, which the reader returns as
			// DBNull.Value, and DBNull.ToString() gives an empty string, so a NULL text column
			// ends up as "" rather than null.
			if(dataReader[PingBiao_PFD.FIELD_PFDGuid]!=null){_pFDGuid =  dataReader[PingBiao_PFD.FIELD_PFDGuid].ToString();}
			// Numeric columns go through GetDataReaderValue and int.Parse; a string such as "121"
			// becomes 121, while an empty or non-numeric string makes int.Parse throw
			// FormatException and stops the fill.
			if(dataReader[PingBiao_PFD.FIELD_PFDType]!=null){_pFDType =  int.Parse(CommonFunctions.GetDataReaderValue(dataReader,PingBiao_PFD.FIELD_PFDType));}
			if(dataReader[PingBiao_PFD.FIELD_BiaoDuanGuid]!=null){_biaoDuanGuid =  dataReader[PingBiao_PFD.FIELD_BiaoDuanGuid].ToString();}
			if(dataReader[PingBiao_PFD.FIELD_XH]!=null){_xH =  dataReader[PingBiao_PFD.FIELD_XH].ToString();}
			if(dataReader[PingBiao_PFD.FIELD_PFDName]!=null){_pFDName =  dataReader[PingBiao_PFD.FIELD_PFDName].ToString();}
			if(dataReader[PingBiao_PFD.FIELD_IsZJF]!=null){_isZJF =  int.Parse(CommonFunctions.GetDataReaderValue(dataReader,PingBiao_PFD.FIELD_IsZJF));}
			if(dataReader[PingBiao_PFD.FIELD_AutoCalc]!=null){_autoCalc =  int.Parse(CommonFunctions.GetDataReaderValue(dataReader,PingBiao_PFD.FIELD_AutoCalc));}
			// decimal.Parse uses the current culture, so the text from GetDataReaderValue must
			// follow that culture's decimal separator for D1Min and D1Max to read correctly.
			if(dataReader[PingBiao_PFD.FIELD_D1Min]!=null){_d1Min =  decimal.Parse(CommonFunctions.GetDataReaderValue(dataReader,PingBiao_PFD.FIELD_D1Min));}
			if(dataReader[PingBiao_PFD.FIELD_D1Max]!=null){_d1Max =  decimal.Parse(CommonFunctions.GetDataReaderValue(dataReader,PingBiao_PFD.FIELD_D1Max));}
			if(dataReader[PingBiao_PFD.FIELD_BidFormula]!=null){_bidFormula =  dataReader[PingBiao_PFD.FIELD_BidFormula].ToString();}
			if(dataReader[PingBiao_PFD.FIELD_BidFormulaParams]!=null){_bidFormulaParams =  dataReader[PingBiao_PFD.FIELD_BidFormulaParams].ToString();}
			if(dataReader[PingBiao_PFD.FIELD_FormulaKouFen]!=null){_formulaKouFen =  dataReader[PingBiao_PFD.FIELD_FormulaKouFen].ToString();}
			if(dataReader[PingBiao_PFD.FIELD_FormulaKouFenParams]!=null){_formulaKouFenParams =  dataReader[PingBiao_PFD.FIELD_FormulaKouFenParams].ToString();}
			if(dataReader[PingBiao_PFD.FIELD_ZongHeUnitPriceFormula]!=null){_zongHeUnitPriceFormula =  dataReader[PingBiao_PFD.FIELD_ZongHeUnitPriceFormula].ToString();}
			if(dataReader[PingBiao_PFD.FIELD_ZongHeUnitPrice_Params]!=null){_zongHeUnitPrice_Params =  dataReader[PingBiao_PFD.FIELD_ZongHeUnitPrice_Params].ToString();}
			if(dataReader[PingBiao_PFD.FIELD_IsMustPass]!=null){_isMustPass =  int.Parse(CommonFunctions.GetDataReaderValue(dataReader,PingBiao_PFD.FIELD_IsMustPass));}
			if(dataReader[PingBiao_PFD.FIELD_PFDReMark]!=null){_pFDReMark =  dataReader[PingBiao_PFD.FIELD_PFDReMark].ToString();}
			if(dataReader[PingBiao_PFD.FIELD_EconomicPWS]!=null){_economicPWS =  dataReader[PingBiao_PFD.FIELD_EconomicPWS].ToString();}
			if(dataReader[PingBiao_PFD.FIELD_PWS]!=null){_pWS =  int.Parse(CommonFunctions.GetDataReaderValue(dataReader,PingBiao_PFD.FIELD_PWS));}
			if(dataReader[PingBiao_PFD.FIELD_PingFenMethod]!=null){_pingFenMethod =  dataReader[PingBiao_PFD.FIELD_PingFenMethod].ToString();}
			if(dataReader[PingBiao_PFD.FIELD_PFDMapUrl]!=null){_pFDMapUrl =  dataReader[PingBiao_PFD.FIELD_PFDMapUrl].ToString();}
            if (dataReader[PingBiao_PFD.FIELD_PFDDangCi] != null) { _pFDDangCi = dataReader[PingBiao_PFD.FIELD_PFDDangCi].ToString(); }
			
			// This flag is reached only after every column has been read; if a parse throws, it
			// stays as it was while the fields already assigned keep their new values.
			_IsInit = true;
			
			return this;
		}

       
        /// <summary>
        /// Selecting every column is what lets FillEntity look up each field by name, so the table
        /// must contain every column FillEntity reads.
        /// </summary>
        protected override string GetTableFields()
        {
            return "*";
        }

        #endregion
        #endregion

        /// <summary>
        /// Loads the row identified by the RowGuid parameter into this instance, so that entry must
        /// already exist in dicDataCmdParameter. The value returned by QueryTableEntity is
        /// discarded because the results land in this object's fields.
        /// </summary>
        public override void Select(DBOperateBase dbOptBase)
        {
            new DBTableHelper<PingBiao_PFD>(dbOptBase).QueryTableEntity(
                delegate(IDataReader dataReader)
                {
                    // The delegate fills this instance instead of a new one, so the loaded values
                    // replace the current ones.
                    return (PingBiao_PFD)(FillEntity(dataReader));
                }, InitEntitySqlCmd("", this.dicDataCmdParameter[PingBiao_PFD.FIELD_RowGuid]), new DBCmdParameter[]{this.dicDataCmdParameter[PingBiao_PFD.FIELD_RowGuid]});
        }
		
		public override void Insert(DBOperateBase dbOptBase)
        {
            // Which columns and parameters the command uses is decided inside DBTableHelper from
            // this entity; Update and Delete below follow the same path with a different
            // DBCmdType.
            new DBTableHelper<PingBiao_PFD>(dbOptBase).ExecuteDBCommand(this, DBCmdType.Insert);
        }

        public override void Update(DBOperateBase dbOptBase)
        {
            new DBTableHelper<PingBiao_PFD>(dbOptBase).ExecuteDBCommand(this, DBCmdType.Update);
        }

        public override void Delete(DBOperateBase dbOptBase)
        {
            new DBTableHelper<PingBiao_PFD>(dbOptBase).ExecuteDBCommand(this, DBCmdType.Delete);
        }

        #region QueryList&Entity

        /// <summary>
        /// The same parameters are used twice: once by InitEntitySqlCmd to build the SQL with
        /// sSqlWhere, and once for execution. A single new instance both builds the SQL and
        /// receives the row, so each call of the delegate overwrites that instance instead of
        /// creating another.
        /// </summary>
        public static PingBiao_PFD QueryOne(DBOperateBase dbOptBase, string sSqlWhere = "", params DBCmdParameter[] p_lstCmdParameter)
        {
            PingBiao_PFD entity = new PingBiao_PFD();
            return new DBTableHelper<PingBiao_PFD>(dbOptBase).QueryTableEntity(
                delegate(IDataReader dataReader)
                {
                    return (PingBiao_PFD)(entity.FillEntity(dataReader));
                }, entity.InitEntitySqlCmd(sSqlWhere, p_lstCmdParameter), p_lstCmdParameter);
        }

        public static List<PingBiao_PFD> QueryList(DBOperateBase dbOptBase, string sSqlWhere = "", params DBCmdParameter[] p_lstCmdParameter)
        {
            PingBiao_PFD entity = new PingBiao_PFD();
            // Unlike QueryOne, the entity here only builds the SQL. The first lambda returns a new
            // PingBiao_PFD on each call, and the second fills whatever its sender delegate
            // returns, so list items do not share fields.
            return new DBTableHelper<PingBiao_PFD>(dbOptBase).QueryTableLstEntity(
                () => { return new PingBiao_PFD(); },
                (sender, dataReader) => { return (PingBiao_PFD)(sender().FillEntity(dataReader)); },
                entity.InitEntitySqlCmd(sSqlWhere, p_lstCmdParameter), p_lstCmdParameter);
        }

        #endregion
    }
}
