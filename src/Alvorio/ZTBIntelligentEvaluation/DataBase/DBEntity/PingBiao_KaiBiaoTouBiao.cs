/*
 * Maps a database row onto an entity with sixteen string and date columns plus RowGuid. Each
 * property setter reports its column to Record, FillEntity copies a data reader row into the
 * fields, and GetTableFields lists the column names. Select, Insert, Update and Delete each build
 * a fresh DBTableHelper over the given DBOperateBase and pass it this entity. The static QueryOne
 * and QueryList build their SQL through InitEntitySqlCmd and turn reader rows into entities
 * through FillEntity. Column names are repeated as strings in the setters, FillEntity and
 * GetTableFields, so a renamed or added column must be changed in all three places.
 */
using System;
using System.Collections.Generic;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using Alvorio.ZTBIntelligentEvaluation.Common;
using Alvorio.ZTBIntelligentEvaluation.Common.ClmSpace;

namespace Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity
{
    public partial class PingBiao_KaiBiaoTouBiao : BaseDBEntity
    {
        /// <summary>
        /// Every property below pairs a backing field with a setter that first passes the column
        /// name, its DbType and the new value to Record and only then stores the field; FillEntity
        /// writes the fields directly, so loading a row does not go through Record.
        /// </summary>
        private string _biaoDuanGuid;

        public string BiaoDuanGuid
        {
            get { return _biaoDuanGuid; }
            set { Record("BiaoDuanGuid", System.Data.DbType.String, value); _biaoDuanGuid = value; }
        }
        private string _danWeiGuid;

        public string DanWeiGuid
        {
            get { return _danWeiGuid; }
            set { Record("DanWeiGuid", System.Data.DbType.String, value); _danWeiGuid = value; }
        }
        private string _danWeiName;

        public string DanWeiName
        {
            get { return _danWeiName; }
            set { Record("DanWeiName", System.Data.DbType.String, value); _danWeiName = value; }
        }
        private string _useToolName;

        public string UseToolName
        {
            get { return _useToolName; }
            set { Record("UseToolName", System.Data.DbType.String, value); _useToolName = value; }
        }
        private string _touBiaoTotal;

        public string TouBiaoTotal
        {
            get { return _touBiaoTotal; }
            set { Record("TouBiaoTotal", System.Data.DbType.String, value); _touBiaoTotal = value; }
        }
        private string _xiangMuJL;

        public string XiangMuJL
        {
            get { return _xiangMuJL; }
            set { Record("XiangMuJL", System.Data.DbType.String, value); _xiangMuJL = value; }
        }
        private string _baoZhengJin;

        public string BaoZhengJin
        {
            get { return _baoZhengJin; }
            set { Record("BaoZhengJin", System.Data.DbType.String, value); _baoZhengJin = value; }
        }
        private string _gongQi;

        public string GongQi
        {
            get { return _gongQi; }
            set { Record("GongQi", System.Data.DbType.String, value); _gongQi = value; }
        }
        private string _zlcn;

        public string Zlcn
        {
            get { return _zlcn; }
            set { Record("Zlcn", System.Data.DbType.String, value); _zlcn = value; }
        }
        private string _faRenDb;

        public string FaRenDb
        {
            get { return _faRenDb; }
            set { Record("FaRenDb", System.Data.DbType.String, value); _faRenDb = value; }
        }
        private string _tBMakeMacAddress;

        public string TBMakeMacAddress
        {
            get { return _tBMakeMacAddress; }
            set { Record("TBMakeMacAddress", System.Data.DbType.String, value); _tBMakeMacAddress = value; }
        }
        private DateTime _tBCreateDate;

        /// <summary>
        /// This and EndBiaoShuDate are the only properties recorded as DbType.DateTime; every other
        /// column is recorded as DbType.String.
        /// </summary>
        public DateTime TBCreateDate
        {
            get { return _tBCreateDate; }
            set { Record("TBCreateDate", System.Data.DbType.DateTime, value); _tBCreateDate = value; }
        }
        private DateTime _endBiaoShuDate;

        public DateTime EndBiaoShuDate
        {
            get { return _endBiaoShuDate; }
            set { Record("EndBiaoShuDate", System.Data.DbType.DateTime, value); _endBiaoShuDate = value; }
        }
        private string _suoNumber;

        public string SuoNumber
        {
            get { return _suoNumber; }
            set { Record("SuoNumber", System.Data.DbType.String, value); _suoNumber = value; }
        }
        private string _jiaoYanNumber;

        public string JiaoYanNumber
        {
            get { return _jiaoYanNumber; }
            set { Record("JiaoYanNumber", System.Data.DbType.String, value); _jiaoYanNumber = value; }
        }
        private string _createGuid;

        public string CreateGuid
        {
            get { return _createGuid; }
            set { Record("CreateGuid", System.Data.DbType.String, value); _createGuid = value; }
        }

        /// <summary>
        /// Fills this instance in place and returns it, which lets the query delegates cast the
        /// result straight back to PingBiao_KaiBiaoTouBiao.
        /// </summary>
        public override IBaseDBEntity FillEntity(System.Data.IDataReader dataReader)
        {
            // RowGuid is read without the null check used for the other columns, so the reader
            // must always carry a RowGuid column.
            _rowGuid = dataReader["RowGuid"].ToString();
            if (dataReader["BiaoDuanGuid"] != null)
                _biaoDuanGuid = dataReader["BiaoDuanGuid"].ToString();
            if (dataReader["DanWeiGuid"] != null)
                _danWeiGuid = dataReader["DanWeiGuid"].ToString();
            if (dataReader["DanWeiName"] != null)
                _danWeiName = dataReader["DanWeiName"].ToString();
            if (dataReader["UseToolName"] != null)
                _useToolName = dataReader["UseToolName"].ToString();
            if (dataReader["TouBiaoTotal"] != null)
                _touBiaoTotal = dataReader["TouBiaoTotal"].ToString();
            if (dataReader["XiangMuJL"] != null)
                _xiangMuJL = dataReader["XiangMuJL"].ToString();
            if (dataReader["BaoZhengJin"] != null)
                _baoZhengJin = dataReader["BaoZhengJin"].ToString();
            if (dataReader["GongQi"] != null)
                _gongQi = dataReader["GongQi"].ToString();
            if (dataReader["Zlcn"] != null)
                _zlcn = dataReader["Zlcn"].ToString();
            if (dataReader["FaRenDb"] != null)
                _faRenDb = dataReader["FaRenDb"].ToString();
            if (dataReader["TBMakeMacAddress"] != null)
                _tBMakeMacAddress = dataReader["TBMakeMacAddress"].ToString();
            if (dataReader["TBCreateDate"] != null)
                _tBCreateDate = DateTime.Parse((string)CommonFunctions.GetDataReaderValue(dataReader, "TBCreateDate", "0001-01-01"));
            if (dataReader["EndBiaoShuDate"] != null)
                _endBiaoShuDate = DateTime.Parse((string)CommonFunctions.GetDataReaderValue(dataReader, "EndBiaoShuDate", "0001-01-01"));
            if (dataReader["SuoNumber"] != null)
                _suoNumber = dataReader["SuoNumber"].ToString();
            if (dataReader["JiaoYanNumber"] != null)
                _jiaoYanNumber = dataReader["JiaoYanNumber"].ToString();
            if (dataReader["CreateGuid"] != null)
                _createGuid = dataReader["CreateGuid"].ToString();
            // The entity is marked initialised only after every column has been copied.
            _IsInit = true;
            return this;
        }

        /// <summary>
        /// Names must match the ones used in FillEntity and the setters; there are 17 columns, with
        /// RowGuid first, and FillEntity reads by name, so the order here does not affect loading.
        /// </summary>
        protected override string GetTableFields()
        {
            return "RowGuid,BiaoDuanGuid,DanWeiGuid,DanWeiName,UseToolName,TouBiaoTotal,XiangMuJL,BaoZhengJin,GongQi,Zlcn,FaRenDb,TBMakeMacAddress,TBCreateDate,EndBiaoShuDate,SuoNumber,JiaoYanNumber,CreateGuid";
        }

        /// <summary>
        /// Reloads this same instance rather than returning a new one: the reader handler calls
        /// this instance's own FillEntity, and the result of QueryTableEntity is discarded.
        /// </summary>
        public override void Select(DBOperateBase dbOptBase)
        {
            DBTableHelper<PingBiao_KaiBiaoTouBiao> tableHel = new DBTableHelper<PingBiao_KaiBiaoTouBiao>(dbOptBase);
            tableHel.QueryTableEntity((DBTableHelper<PingBiao_KaiBiaoTouBiao>.DBReaderEntityHandle)(dataReader =>
            {
                return (PingBiao_KaiBiaoTouBiao)FillEntity(dataReader);
            }), InitEntitySqlCmd("", dicDataCmdParameter["RowGuid"]), dicDataCmdParameter["RowGuid"]);
        }
        public override void Insert(DBOperateBase dbOptBase)
        {
            DBTableHelper<PingBiao_KaiBiaoTouBiao> tableHel = new DBTableHelper<PingBiao_KaiBiaoTouBiao>(dbOptBase);
            // The kind of statement is chosen only by DBCmdType; Update and Delete below differ
            // from this method in that argument alone.
            tableHel.ExecuteDBCommand(this, DBCmdType.Insert);
        }
        public override void Update(DBOperateBase dbOptBase)
        {
            DBTableHelper<PingBiao_KaiBiaoTouBiao> tableHel = new DBTableHelper<PingBiao_KaiBiaoTouBiao>(dbOptBase);
            tableHel.ExecuteDBCommand(this, DBCmdType.Update);
        }
        public override void Delete(DBOperateBase dbOptBase)
        {
            DBTableHelper<PingBiao_KaiBiaoTouBiao> tableHel = new DBTableHelper<PingBiao_KaiBiaoTouBiao>(dbOptBase);
            tableHel.ExecuteDBCommand(this, DBCmdType.Delete);
        }

        #region static method
        /// <summary>
        /// 按条件查询一个实体对象
        /// </summary>
        public static PingBiao_KaiBiaoTouBiao QueryOne(DBOperateBase dbOptBase, string sSqlWhere = "", params DBCmdParameter[] p_lstCmdParameter)
        {
            // A new entity is created for each call, so the caller's objects are never
            // overwritten; the lambda fills this captured instance, and the same instance is also
            // used to build the SQL from sSqlWhere.
            PingBiao_KaiBiaoTouBiao entity = new PingBiao_KaiBiaoTouBiao();
            DBTableHelper<PingBiao_KaiBiaoTouBiao> tableHel = new DBTableHelper<PingBiao_KaiBiaoTouBiao>(dbOptBase);
            // The same parameters are passed both to InitEntitySqlCmd and to the query itself, so
            // any placeholder in sSqlWhere must have a matching DBCmdParameter.
            return tableHel.QueryTableEntity((DBTableHelper<PingBiao_KaiBiaoTouBiao>.DBReaderEntityHandle)(dataReader =>
            {
                return (PingBiao_KaiBiaoTouBiao)entity.FillEntity(dataReader);
            }), entity.InitEntitySqlCmd(sSqlWhere, p_lstCmdParameter), p_lstCmdParameter);
        }
        /// <summary>
        /// 按条件查询一个实体列表
        /// </summary>
        public static List<PingBiao_KaiBiaoTouBiao> QueryList(DBOperateBase dbOptBase, string sSqlWhere = "", params DBCmdParameter[] p_lstCmdParameter)
        {
            // This instance only supplies InitEntitySqlCmd and never receives row data.
            PingBiao_KaiBiaoTouBiao entityType = new PingBiao_KaiBiaoTouBiao();
            DBTableHelper<PingBiao_KaiBiaoTouBiao> tableHel = new DBTableHelper<PingBiao_KaiBiaoTouBiao>(dbOptBase);
            // The factory delegate is handed to the row handler as sender.
            return tableHel.QueryTableLstEntity((DBTableHelper<PingBiao_KaiBiaoTouBiao>.CreateEntityHandle)delegate
            {
                return new PingBiao_KaiBiaoTouBiao();
            }, (DBTableHelper<PingBiao_KaiBiaoTouBiao>.DBReaderListEntityHandle)delegate(DBTableHelper<PingBiao_KaiBiaoTouBiao>.CreateEntityHandle sender, System.Data.IDataReader dataReader)
            {
                // Calling sender() builds a new entity for each row the handler receives, so the
                // returned list never holds the same object twice.
                return (PingBiao_KaiBiaoTouBiao)sender().FillEntity(dataReader);
            }, entityType.InitEntitySqlCmd(sSqlWhere, p_lstCmdParameter), p_lstCmdParameter);
        }
        #endregion
    }
}
