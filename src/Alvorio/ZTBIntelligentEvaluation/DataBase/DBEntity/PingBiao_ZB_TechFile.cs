/*
 * Maps rows of the technical file table to PingBiao_ZB_TechFile objects and back. The property
 * setters pass the column name, DbType.String and the new value to Record, then store the value.
 * FillEntity loads reader values straight into the backing fields and does not call Record.
 * Select, Insert, Update and Delete each build a DBTableHelper over the given DBOperateBase and
 * pass it this entity. The static QueryOne and QueryList create a separate instance to build the
 * SQL command from a where clause and parameters.
 */
using System;
using System.Data;
using System.Collections.Generic;

using Alvorio.ZTBIntelligentEvaluation;
using Alvorio.ZTBIntelligentEvaluation.DataBase;
using Alvorio.ZTBIntelligentEvaluation.Entity;


namespace Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity
{
    /// <summary>
    /// 技术文件表
    /// </summary>
    public partial class PingBiao_ZB_TechFile : BaseDBEntity
    {
        #region 属性
        private string _biaoDuanGuid;
        /// <summary>
        /// 技术文件表中的标段GUID
        /// </summary>
        public string BiaoDuanGuid
        {
            get { return _biaoDuanGuid; }
            // Record is called before the field is assigned, so it receives the new value together
            // with the column name and type; every other setter here follows the same order.
            set { Record("BiaoDuanGuid", DbType.String, value); _biaoDuanGuid = value; }
        }
        private string _fileCatalog;
        /// <summary>
        /// 技术文件表中的文件目录
        /// </summary>
        public string FileCatalog
        {
            get { return _fileCatalog; }
            set { Record("FileCatalog", DbType.String, value); _fileCatalog = value; }
        }
        private string _fileName;
        /// <summary>
        /// 技术文件表中的文件名
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set { Record("FileName", DbType.String, value); _fileName = value; }
        }
        private string _tenderLx;
        /// <summary>
        /// 技术文件表中的招标类型
        /// </summary>
        public string TenderLx
        {
            get { return _tenderLx; }
            set { Record("TenderLx", DbType.String, value); _tenderLx = value; }
        }
        private string _nType;
        /// <summary>
        /// 技术文件表中的技术文件类型
        /// </summary>
        public string nType
        {
            get { return _nType; }
            set { Record("nType", DbType.String, value); _nType = value; }
        }
        private string _filePath;
        /// <summary>
        /// 技术文件表中的文件路径
        /// </summary>
        public string FilePath
        {
            get { return _filePath; }
            set { Record("FilePath", DbType.String, value); _filePath = value; }
        }
        #endregion

        #region IBaseDBEntity

        public override IBaseDBEntity FillEntity(IDataReader dataReader)
        {
            // Values go directly into the backing fields, so loading a row never runs the setters
            // or their Record calls; Rowguid is read without the null check the other columns get.
            _rowGuid = dataReader["Rowguid"].ToString();
            if (dataReader["BiaoDuanGuid"] != null)
                _biaoDuanGuid = dataReader["BiaoDuanGuid"].ToString();
            if (dataReader["FileCatalog"] != null)
                _fileCatalog = dataReader["FileCatalog"].ToString();
            if (dataReader["FileName"] != null)
                _fileName = dataReader["FileName"].ToString();
            if (dataReader["TenderLx"] != null)
                _tenderLx = dataReader["TenderLx"].ToString();
            if (dataReader["nType"] != null)
                _nType = dataReader["nType"].ToString();
            if (dataReader["FilePath"] != null)
                _filePath = dataReader["FilePath"].ToString();
            // Marks the instance as loaded from a row; returning this lets the query callbacks
            // cast the result back to PingBiao_ZB_TechFile.
            _IsInit = true;
            return this;
        }
       #endregion

        protected override string GetTableFields()
        {
            
            return @"Rowguid,BiaoDuanGuid,FileCatalog ,FileName,TenderLx,nType,FilePath,Opinion";
        }
        /// <summary>
        ///  调用通用查询LOAD属性
        /// </summary>
        /// <param name="dbOptBase"></param>
        public override void Select(DBOperateBase dbOptBase)
        {
            // Loads this instance in place: the callback fills this rather than a new object. The
            // dicDataCmdParameter entry keyed by CIQGENGJSP.UJCUWAOJAAAN is used twice, once to
            // build the command with an empty where clause and once as the command's parameters.
            new DBTableHelper<PingBiao_ZB_TechFile>(dbOptBase).QueryTableEntity(dataReader => { return (PingBiao_ZB_TechFile)this.FillEntity(dataReader); }
                , InitEntitySqlCmd("", dicDataCmdParameter[CIQGENGJSP.UJCUWAOJAAAN]), dicDataCmdParameter[CIQGENGJSP.UJCUWAOJAAAN]);
        }

        /// <summary>
        /// 调用通用写入方法
        /// </summary>
        /// <param name="dbOptBase"></param>
        public override void Insert(DBOperateBase dbOptBase)
        {
            // The helper receives the whole entity and a command type; Update and Delete below
            // differ only in the DBCmdType they pass.
            new DBTableHelper<PingBiao_ZB_TechFile>(dbOptBase).ExecuteDBCommand(this, Common.ClmSpace.DBCmdType.Insert);
        }

        /// <summary>
        /// 调用通用更新方法
        /// </summary>
        /// <param name="dbOptBase"></param>
        public override void Update(DBOperateBase dbOptBase)
        {
            new DBTableHelper<PingBiao_ZB_TechFile>(dbOptBase).ExecuteDBCommand(this, Common.ClmSpace.DBCmdType.Update);
        }

        /// <summary>
        /// 调用通用删除方法
        /// </summary>
        /// <param name="dbOptBase"></param>
        public override void Delete(DBOperateBase dbOptBase)
        {
            new DBTableHelper<PingBiao_ZB_TechFile>(dbOptBase).ExecuteDBCommand(this, Common.ClmSpace.DBCmdType.Delete);
        }

        /// <summary>
        /// 查询一个entity的静态方法
        /// </summary>
        /// <param name="dbOptBase">数据库操作对象</param>
        /// <param name="sSqlWhere">sql的where语句</param>
        /// <returns>标准IBaseDBEntity</returns>
        public static PingBiao_ZB_TechFile QueryOne(DBOperateBase dbOptBase, string sSqlWhere = "", params DBCmdParameter[] p_lstCmdParameter)
        {
            // A single new instance builds the SQL command and also receives the row through
            // FillEntity; the helper's result is cast back to the concrete type.
            PingBiao_ZB_TechFile entity = new PingBiao_ZB_TechFile();
            return (PingBiao_ZB_TechFile)new DBTableHelper<PingBiao_ZB_TechFile>(dbOptBase).QueryTableEntity(dataReader => { return (PingBiao_ZB_TechFile)entity.FillEntity(dataReader); }
                , entity.InitEntitySqlCmd(sSqlWhere, p_lstCmdParameter), p_lstCmdParameter);
        }

        /// <summary>
        /// 查询Entity列表的静态方法
        /// </summary>
        /// <param name="dbOptBase"></param>
        /// <param name="sSqlWhere"></param>
        /// <returns></returns>
        public static List<PingBiao_ZB_TechFile> QueryList(DBOperateBase dbOptBase, string sSqlWhere = ""
            , params DBCmdParameter[] p_lstCmdParameter)
        {
            PingBiao_ZB_TechFile entity = new PingBiao_ZB_TechFile();
            // The factory lambda is handed to the row callback as sender, so each row calls
            // sender() to get a fresh instance before filling it. The entity created above only
            // builds the SQL command from sSqlWhere and the parameters, which are also passed on
            // to run the command.
            return new DBTableHelper<PingBiao_ZB_TechFile>(dbOptBase)
                .QueryTableLstEntity(
                () => { return new PingBiao_ZB_TechFile(); },
                (sender, dataReader) => { return (PingBiao_ZB_TechFile)sender().FillEntity(dataReader); },
                entity.InitEntitySqlCmd(sSqlWhere, p_lstCmdParameter), p_lstCmdParameter);
        }
    }
}
