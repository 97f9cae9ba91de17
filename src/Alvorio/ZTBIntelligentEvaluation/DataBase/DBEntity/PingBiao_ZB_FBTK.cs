/*
 * Maps rows of a table with the columns RowGuid, BiaoDuanGuid, OrderNum and FeiBiaoReason onto an
 * internal partial entity and runs CRUD through DBTableHelper the same way as the other entity
 * classes. Property setters report each change to base.Record, and FillEntity fills the fields
 * directly from an IDataReader. The static queries take the database operator as object and cast
 * it to DBOperateBase. Their where clause defaults to an empty string.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Alvorio.ZTBIntelligentEvaluation.Common.ClmSpace;
using Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity;
using Alvorio.ZTBIntelligentEvaluation.Common;
using Alvorio.ZTBIntelligentEvaluation.Entity;

namespace Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity
{
    internal partial class PingBiao_ZB_FBTK : BaseDBEntity
    {
        /// <summary>
        /// This field is stored as object but is only ever assigned string values, either from the
        /// setter or from ToString() in FillEntity, so the cast in the getter succeeds.
        /// </summary>
        private object _biaoDuanGuid;

        public string BiaoDuanGuid
        {
            get
            {
                // When the field is unset, casting null to string returns null instead of
                // throwing.
                return (string)_biaoDuanGuid;
            }

            set
            {
                // The call order matches the other setters: Record receives the column name and
                // DbType.String, and then the field is updated.
                base.Record("BiaoDuanGuid", DbType.String, value);
                _biaoDuanGuid = value;
            }
        }

        private int _orderNum;

        public int OrderNum
        {
            get
            {
                return _orderNum;
            }

            set
            {
                base.Record("OrderNum", DbType.Int32, value);
                _orderNum = value;
            }
        }

        private object _feiBiaoReason;

        public string FeiBiaoReason
        {
            get
            {
                return (string)_feiBiaoReason;
            }

            set
            {
                base.Record("FeiBiaoReason", DbType.String, value);
                _feiBiaoReason = value;
            }
        }

        /// <summary>
        /// 通过DataReader填充实体
        /// </summary>
        /// <param name="dataReader">DataReader</param>
        /// <returns>BusinessDataArray</returns>
        public override IBaseDBEntity FillEntity(IDataReader dataReader)
        {
            _rowGuid = dataReader["RowGuid"].ToString();

            // A database NULL is DBNull.Value, not null, so a NULL column still enters this
            // branch, and ToString() turns it into an empty string.
            if (dataReader["BiaoDuanGuid"] != null)
            {
                _biaoDuanGuid = dataReader["BiaoDuanGuid"].ToString();
            }

            if (dataReader["OrderNum"] != null)
            {
                // GetDataReaderValue gets "0" as its third argument, and int.Parse then throws if
                // the text it returns is not an integer string.
                _orderNum = int.Parse(CommonFunctions.GetDataReaderValue(dataReader, "OrderNum", "0"));
            }

            if (dataReader["FeiBiaoReason"] != null)
            {
                _feiBiaoReason = dataReader["FeiBiaoReason"].ToString();
            }

            // Every field is assigned before this flag is set, and the instance itself is returned
            // so the query delegates can cast it.
            _IsInit = true;

            return this;
        }

        /// <summary>
        /// 获取表中所有的字段。注意：字段间以“,”符分隔，开始和结尾不要带“,”符
        /// </summary>
        /// <returns>表字段</returns>
        protected override string GetTableFields()
        {
            // This column list must stay in step with the column names read in FillEntity.
            return " RowGuid,BiaoDuanGuid,OrderNum,FeiBiaoReason ";
        }

        /// <summary>
        /// 查询数据库数据赋值给当前实体
        /// </summary>
        /// <param name="dbOptBase">数据库操作类</param>
        public override void Select(DBOperateBase dbOptBase)
        {
            // FillEntity is called on this object, so Select loads the row into the current
            // instance and discards the helper's return value.
            new DBTableHelper<PingBiao_ZB_FBTK>(dbOptBase).QueryTableEntity(delegate(IDataReader dataReader)
            {
                return (PingBiao_ZB_FBTK)FillEntity(dataReader);
            }, GetSelectSqlCommand());
        }

        /// <summary>
        /// 插入当前实体新数据
        /// </summary>
        /// <param name="dbOptBase">数据库操作类</param>
        public override void Insert(DBOperateBase dbOptBase)
        {
            // The current instance is passed on together with an Insert command type. Update and
            // Delete below follow the same pattern.
            new DBTableHelper<PingBiao_ZB_FBTK>(dbOptBase).ExecuteDBCommand(this, DBCmdType.Insert);
        }

        /// <summary>
        /// 更新与当前实体关联的数据
        /// </summary>
        /// <remarks>关联的主键必须赋值</remarks>
        /// <param name="dbOptBase">数据库操作类</param>
        public override void Update(DBOperateBase dbOptBase)
        {
            new DBTableHelper<PingBiao_ZB_FBTK>(dbOptBase).ExecuteDBCommand(this, DBCmdType.Update);
        }

        /// <summary>
        /// 删除与当前实体关联的数据
        /// </summary>
        /// <remarks>关联的主键必须赋值</remarks>
        /// <param name="dbOptBase">数据库操作类</param>
        public override void Delete(DBOperateBase dbOptBase)
        {
            new DBTableHelper<PingBiao_ZB_FBTK>(dbOptBase).ExecuteDBCommand(this, DBCmdType.Delete);
        }

        /// <summary>查询第一条数据</summary>
        /// <param name="dbOptBase">数据库操作类</param>
        /// <param name="sSqlWhere">SQL Where 或者 Order By子句</param>
        /// <param name="p_lstCmdParameter">提交命令参数</param> 
        /// <returns>当前类的实体</returns>
        public static PingBiao_ZB_FBTK QueryOne(object dbOptBase, string sSqlWhere = "", params DBCmdParameter[] p_lstCmdParameter)
        {
            var entity = new PingBiao_ZB_FBTK();
            // A dbOptBase that is not a DBOperateBase throws InvalidCastException here, before any
            // query runs.
            return new DBTableHelper<PingBiao_ZB_FBTK>((DBOperateBase)dbOptBase).QueryTableEntity(delegate(IDataReader dataReader)
            {
                return (PingBiao_ZB_FBTK)entity.FillEntity(dataReader);
            }, entity.InitEntitySqlCmd(sSqlWhere, p_lstCmdParameter), p_lstCmdParameter);
        }

        /// <summary>查询实体列表</summary>
        /// <param name="dbOptBase">数据库操作类</param>
        /// <param name="sSqlWhere">SQL Where 或者 Order By子句</param>
        /// <param name="p_lstCmdParameter">提交命令参数</param> 
        /// <returns>当前类实体的List集合</returns>
        public static List<PingBiao_ZB_FBTK> QueryList(object dbOptBase, string sSqlWhere = "", params DBCmdParameter[] p_lstCmdParameter)
        {
            var entity = new PingBiao_ZB_FBTK();
            // The cast here behaves the same way as in QueryOne. The factory delegate produces a
            // new entity for each row delegate call, while `entity` only builds the SQL.
            return new DBTableHelper<PingBiao_ZB_FBTK>((DBOperateBase)dbOptBase).QueryTableLstEntity(delegate() { return new PingBiao_ZB_FBTK(); }
            , delegate(DBTableHelper<PingBiao_ZB_FBTK>.CreateEntityHandle sender, IDataReader dataReader)
            {
                // sender() is the factory above, so each filled object returned here is a separate
                // instance.
                return (PingBiao_ZB_FBTK)sender().FillEntity(dataReader);
            }, entity.InitEntitySqlCmd(sSqlWhere, p_lstCmdParameter), p_lstCmdParameter);
        }
    }
}
