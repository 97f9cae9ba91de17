/*
 * Holds one table row as string properties and moves it between the object and the database
 * through DBTableHelper. Property setters pass each new value to Record under its column name, and
 * Insert, Update and Delete hand the whole entity to ExecuteDBCommand with the matching command
 * type. Reads go the other way: FillEntity copies a reader row by column name straight into the
 * backing fields. Select refills the current instance by its RowGuid parameter, while the static
 * QueryOne and QueryList build new entities from a where clause.
 */
using Alvorio.ZTBIntelligentEvaluation.Common.ClmSpace;
using System;
using System.Collections.Generic;
using System.Data;
using Alvorio.ZTBIntelligentEvaluation.Entity;
namespace Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity
{
    public partial class PingBiao_BiaoDuan : BaseDBEntity
    {
        #region Members

        /// <summary>
        /// FillEntity assigns these fields directly, so values loaded from a reader never pass
        /// through Record; only setter calls do.
        /// </summary>
        private string _biaoDuanGuid;
        private string _biaoDuanName;
        private string _biaoDuanNo;
        private string _kaiBiaoDate;
        private string _jianSheDw;
        private string _zhaoBiaoDL;
        /// <summary>
        /// Backs ProjectName, even though the column is named ProjectName in Record, the reader
        /// lookup and the field list.
        /// </summary>
        private string _programName;

        public string BiaoDuanGuid
        {
            get
            {
                return _biaoDuanGuid;
            }
            set
            {
                // Record runs before the field is stored, keyed by the column name. Every setter
                // below repeats this, so a new column needs a Record call plus matching entries in
                // FillEntity and GetTableFields.
                Record("BiaoDuanGuid", DbType.String, value);
                _biaoDuanGuid = value;
            }
        }

        public string BiaoDuanName
        {
            get
            {
                return _biaoDuanName;
            }
            set
            {
                Record("BiaoDuanName", DbType.String, value);
                _biaoDuanName = value;
            }
        }

        public string BiaoDuanNo
        {
            get
            {
                return _biaoDuanNo;
            }
            set
            {
                Record("BiaoDuanNo", DbType.String, value);
                _biaoDuanNo = value;
            }
        }

        public string KaiBiaoDate
        {
            get
            {
                return _kaiBiaoDate;
            }
            set
            {
                Record("KaiBiaoDate", DbType.String, value);
                _kaiBiaoDate = value;
            }
        }

        public string JianSheDw
        {
            get
            {
                return _jianSheDw;
            }
            set
            {
                Record("JianSheDw", DbType.String, value);
                _jianSheDw = value;
            }
        }

        public string ZhaoBiaoDL
        {
            get
            {
                return _zhaoBiaoDL;
            }
            set
            {
                Record("ZhaoBiaoDL", DbType.String, value);
                _zhaoBiaoDL = value;
            }
        }

        public string ProjectName
        {
            get
            {
                return _programName;
            }
            set
            {
                Record("ProjectName", DbType.String, value);
                _programName = value;
            }
        }

        #endregion
        /// <summary>
        /// Each check compares against C# null rather than DBNull.Value, so a database NULL passes
        /// and becomes an empty string through DBNull.ToString. RowGuid is read without any check.
        /// Setting _IsInit marks the instance as loaded, and returning this lets callers cast the
        /// result back to PingBiao_BiaoDuan.
        /// </summary>
        public override IBaseDBEntity FillEntity(IDataReader dataReader)
        {
            if (dataReader["ZhaoBiaoDL"] != null)
            {
                _zhaoBiaoDL = dataReader["ZhaoBiaoDL"].ToString();
            }
            if (dataReader["BiaoDuanNo"] != null)
            {
                _biaoDuanNo = dataReader["BiaoDuanNo"].ToString();
            }
            if (dataReader["JianSheDw"] != null)
            {
                _jianSheDw = dataReader["JianSheDw"].ToString();
            }
            if (dataReader["BiaoDuanName"] != null)
            {
                _biaoDuanName = dataReader["BiaoDuanName"].ToString();
            }
            _rowGuid = dataReader["RowGuid"].ToString();
            if (dataReader["BiaoDuanGuid"] != null)
            {
                _biaoDuanGuid = dataReader["BiaoDuanGuid"].ToString();
            }
            if (dataReader["KaiBiaoDate"] != null)
            {
                _kaiBiaoDate = dataReader["KaiBiaoDate"].ToString();
            }
            if (dataReader["ProjectName"] != null)
            {
                _programName = dataReader["ProjectName"].ToString();
            }
            _IsInit = true;
            return this;
        }

        protected override string GetTableFields()
        {
            // Each column is aliased to its own name so the reader exposes exactly the names
            // FillEntity looks up; order does not matter because lookup is by name.
            return @"BiaoDuanGuid BiaoDuanGuid,BiaoDuanNo BiaoDuanNo,BiaoDuanName BiaoDuanName,KaiBiaoDate KaiBiaoDate,JianSheDw JianSheDw,ZhaoBiaoDL ZhaoBiaoDL,RowGuid RowGuid,ProjectName ProjectName";
        }

        /// <summary>
        /// Insert, Update and Delete each wrap the caller's DBOperateBase in a fresh helper and
        /// pass this entity with the command type.
        /// </summary>
        public override void Insert(DBOperateBase dbOptBase)
        {
            DBTableHelper<PingBiao_BiaoDuan> dbOptdic = new DBTableHelper<PingBiao_BiaoDuan>(dbOptBase);
            dbOptdic.ExecuteDBCommand(this, DBCmdType.Insert);
        }

        public override void Select(DBOperateBase dbOptBase)
        {
            DBTableHelper<PingBiao_BiaoDuan> dbOptdic = new DBTableHelper<PingBiao_BiaoDuan>(dbOptBase);
            // Passing kk makes the row fill this same instance; the RowGuid entry of
            // dicDataCmdParameter must already exist, as it serves both the command and the
            // parameter list, with an empty where string.
            dbOptdic.QueryTableEntity(this.kk, InitEntitySqlCmd("", dicDataCmdParameter["RowGuid"]), dicDataCmdParameter["RowGuid"]);
        }

        public override void Update(DBOperateBase dbOptBase)
        {
            DBTableHelper<PingBiao_BiaoDuan> dbOptdic = new DBTableHelper<PingBiao_BiaoDuan>(dbOptBase);
            dbOptdic.ExecuteDBCommand(this, DBCmdType.Update);
        }

        public override void Delete(DBOperateBase dbOptBase)
        {
            DBTableHelper<PingBiao_BiaoDuan> dbOptdic = new DBTableHelper<PingBiao_BiaoDuan>(dbOptBase);
            dbOptdic.ExecuteDBCommand(this, DBCmdType.Delete);
        }

        public static PingBiao_BiaoDuan QueryOne(DBOperateBase dbOptBase, string sSqlWhere = "", params DBCmdParameter[] p_lstCmdParameter)
        {
            // The delegate fills this one pre-made entity, so QueryOne returns that object
            // populated from the row the helper reads.
            var entity = new PingBiao_BiaoDuan();

            return new DBTableHelper<PingBiao_BiaoDuan>(dbOptBase).QueryTableEntity(delegate(IDataReader dataReader)
            {
                return (PingBiao_BiaoDuan)entity.FillEntity(dataReader);
            }, entity.InitEntitySqlCmd(sSqlWhere, p_lstCmdParameter), p_lstCmdParameter);
        }

        public static List<PingBiao_BiaoDuan> QueryList(DBOperateBase dbOptBase, string sSqlWhere = "", params DBCmdParameter[] p_lstCmdParameter)
        {
            PingBiao_BiaoDuan entity = new PingBiao_BiaoDuan();
            // The factory creates a fresh entity on each sender call, so every row fills a
            // distinct object; the outer entity only builds the SQL command.
            return new DBTableHelper<PingBiao_BiaoDuan>(dbOptBase).QueryTableLstEntity(() => new PingBiao_BiaoDuan(), (sender, dataReader) => (PingBiao_BiaoDuan)sender().FillEntity(dataReader), entity.InitEntitySqlCmd(sSqlWhere, p_lstCmdParameter), p_lstCmdParameter);
        }
        /// <summary>
        /// Fills the current instance rather than a new one, which is how Select loads data into
        /// the object it is called on.
        /// </summary>
        private PingBiao_BiaoDuan kk(IDataReader dataReader)
        {
            return (PingBiao_BiaoDuan)this.FillEntity(dataReader);
        }
    }
}
