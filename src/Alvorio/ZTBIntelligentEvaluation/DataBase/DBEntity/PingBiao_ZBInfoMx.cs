/*
 * Maps rows of a table with the columns RowGuid, BiaoDuanGuid, Xh, BookMarkName and MarkValue onto
 * this entity and runs select, insert, update and delete through DBTableHelper. Property setters
 * pass each column's name, DbType and value to base.Record before storing the value. FillEntity
 * writes the backing fields straight from an IDataReader, without calling Record, and sets
 * _IsInit. The static QueryOne and QueryList build their SQL with InitEntitySqlCmd from a where or
 * order-by clause and use FillEntity to turn reader rows into instances.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Alvorio.ZTBIntelligentEvaluation.Common.ClmSpace;
using Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity;
using Alvorio.ZTBIntelligentEvaluation.Entity;

namespace Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity
{
    public class PingBiao_ZBInfoMx : BaseDBEntity
    {
        private string _biaoDuanGuid;

        public string BiaoDuanGuid
        {
            get
            {
                return _biaoDuanGuid;
            }

            set
            {
                // Record is given the same column name that GetTableFields and FillEntity use, and
                // it is called before the field is assigned.
                base.Record("BiaoDuanGuid", DbType.String, value);
                _biaoDuanGuid = value;
            }
        }

        private int _xh;

        public int Xh
        {
            get
            {
                return _xh;
            }

            set
            {
                base.Record("Xh", DbType.Int32, value);
                _xh = value;
            }
        }

        private string _bookMarkName;

        public string BookMarkName
        {
            get
            {
                return _bookMarkName;
            }

            set
            {
                base.Record("BookMarkName", DbType.String, value);
                _bookMarkName = value;
            }
        }

        private string _markValue;

        public string MarkValue
        {
            get
            {
                return _markValue;
            }

            set
            {
                base.Record("MarkValue", DbType.String, value);
                _markValue = value;
            }
        }

        /// <summary>
        /// 获取表中所有的字段。注意：字段间以“,”符分隔，开始和结尾不要带“,”符
        /// </summary>
        /// <returns>表字段</returns>
        protected override string GetTableFields()
        {
            // The names here must match the column names read in FillEntity. RowGuid is listed
            // even though its field, _rowGuid, is declared in the base class.
            return " RowGuid,BiaoDuanGuid,Xh,BookMarkName,MarkValue ";
        }

        /// <summary>
        /// 通过DataReader填充实体
        /// </summary>
        /// <param name="dataReader">DataReader</param>
        /// <returns>BusinessDataArray</returns>
        public override IBaseDBEntity FillEntity(IDataReader dataReader)
        {
            // Every column is read with ToString(), so a database NULL (DBNull) comes back as an
            // empty string rather than null.
            _rowGuid = dataReader["RowGuid"].ToString();
            _biaoDuanGuid = dataReader["BiaoDuanGuid"].ToString();
            // When Xh is NULL, ToString() gives "", and int.Parse throws FormatException, so the
            // whole fill stops at this point.
            _xh = int.Parse(dataReader["Xh"].ToString());
            _bookMarkName = dataReader["BookMarkName"].ToString();
            _markValue = dataReader["MarkValue"].ToString();
            // Marks the entity as loaded from the database. The Record calls in the setters are
            // skipped during a fill.
            _IsInit = true;
            return this;
        }

        #region 数据操作方法

        /// <summary>
        /// 查询数据库数据赋值给当前实体
        /// </summary>
        /// <param name="dbOptBase">数据库操作类</param>
        public override void Select(DBOperateBase dbOptBase)
        {
            // The delegate fills this same instance, so the selected row ends up in the current
            // object. The value returned by QueryTableEntity is not used.
            new DBTableHelper<PingBiao_ZBInfoMx>(dbOptBase).QueryTableEntity(delegate(IDataReader dataReader)
            {
                return (PingBiao_ZBInfoMx)FillEntity(dataReader);
            }, GetSelectSqlCommand());
        }

        /// <summary>
        /// 插入当前实体新数据
        /// </summary>
        /// <param name="dbOptBase">数据库操作类</param>
        public override void Insert(DBOperateBase dbOptBase)
        {
            // Insert, Delete and Update all hand the current instance to ExecuteDBCommand and
            // differ only in their DBCmdType.
            new DBTableHelper<PingBiao_ZBInfoMx>(dbOptBase).ExecuteDBCommand(this, DBCmdType.Insert);
        }

        /// <summary>
        /// 删除与当前实体关联的数据
        /// </summary>
        /// <remarks>关联的主键必须赋值</remarks>
        /// <param name="dbOptBase">数据库操作类</param>
        public override void Delete(DBOperateBase dbOptBase)
        {
            new DBTableHelper<PingBiao_ZBInfoMx>(dbOptBase).ExecuteDBCommand(this, DBCmdType.Delete);
        }

        /// <summary>
        /// 更新与当前实体关联的数据
        /// </summary>
        /// <remarks>关联的主键必须赋值</remarks>
        /// <param name="dbOptBase">数据库操作类</param>
        public override void Update(DBOperateBase dbOptBase)
        {
            new DBTableHelper<PingBiao_ZBInfoMx>(dbOptBase).ExecuteDBCommand(this, DBCmdType.Update);
        }

        /// <summary>查询第一条数据</summary>
        /// <param name="dbOptBase">数据库操作类</param>
        /// <param name="sSqlWhere">SQL Where 或者 Order By子句</param>
        /// <param name="p_lstCmdParameter">提交命令参数</param> 
        /// <returns>当前类的实体</returns>
        public static PingBiao_ZBInfoMx QueryOne(DBOperateBase dbOptBase, string sSqlWhere, params DBCmdParameter[] p_lstCmdParameter)
        {
            var entity = new PingBiao_ZBInfoMx();
            // The temporary entity both builds the SQL and receives the row's values, so the
            // object that is returned is filled through that same instance.
            return new DBTableHelper<PingBiao_ZBInfoMx>(dbOptBase).QueryTableEntity(delegate(IDataReader dataReader)
            {
                // This casts back to the concrete type because FillEntity returns IBaseDBEntity.
                return (PingBiao_ZBInfoMx)entity.FillEntity(dataReader);
            }, entity.InitEntitySqlCmd(sSqlWhere, p_lstCmdParameter), p_lstCmdParameter);
        }
        /// <summary>查询实体列表</summary>
        /// <param name="dbOptBase">数据库操作类</param>
        /// <param name="sSqlWhere">SQL Where 或者 Order By子句</param>
        /// <param name="p_lstCmdParameter">提交命令参数</param> 
        /// <returns>当前类实体的List集合</returns>
        public static List<PingBiao_ZBInfoMx> QueryList(DBOperateBase dbOptBase, string sSqlWhere, params DBCmdParameter[] p_lstCmdParameter)
        {
            var entity = new PingBiao_ZBInfoMx();
            // Here `entity` only builds the SQL command. The first delegate is a factory that
            // returns a new instance on each call.
            return new DBTableHelper<PingBiao_ZBInfoMx>(dbOptBase).QueryTableLstEntity(delegate() { return new PingBiao_ZBInfoMx(); }
                , delegate(DBTableHelper<PingBiao_ZBInfoMx>.CreateEntityHandle sender, IDataReader dataReader)
                {
                    // Each call of this delegate gets a new object from sender() before filling
                    // it, so list items do not share one instance.
                    return (PingBiao_ZBInfoMx)sender().FillEntity(dataReader);
                }, entity.InitEntitySqlCmd(sSqlWhere, p_lstCmdParameter), p_lstCmdParameter);
        }
        #endregion
    }
}
