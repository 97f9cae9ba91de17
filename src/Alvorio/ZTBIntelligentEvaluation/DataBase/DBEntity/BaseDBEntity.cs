/*
 * Builds SQL text for a table-backed entity from the fields it has recorded. Subclass property
 * setters call Record, which stores field name, DbType and value in a dictionary keyed by field
 * name. The insert and update builders turn that dictionary into column lists and @-named
 * placeholders. Select, update and delete filter on RowGuid through GetWhereCondition, which
 * throws until _IsInit is true. GetSqlCommand picks a builder by DBCmdType, and InitEntitySqlCmd
 * builds a separate filtered select from parameters the caller passes in. Subclasses supply the
 * field list, row mapping and the four database operations.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using Alvorio.ZTBIntelligentEvaluation.Common;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using System;
using Alvorio.ZTBIntelligentEvaluation.Common.ClmSpace;
using System.Data.SQLite;
using System.Runtime.CompilerServices;

namespace Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity
{
    /// <summary>
    /// 数据库实体基类
    /// </summary>
    public abstract class BaseDBEntity : IBaseDBEntity
    {
        /// <summary>
        /// Keyed by field name. The insert and update builders enumerate it in dictionary order, so
        /// the column list and the placeholder list follow the same order, and every placeholder
        /// name equals a FieldName that an executor can bind.
        /// </summary>
        protected readonly Dictionary<string, DBCmdParameter> dicDataCmdParameter;
        protected string m_sTableName;
        /// <summary>
        /// Backing value for RowGuid; GetWhereCondition embeds it as a literal rather than as a
        /// parameter.
        /// </summary>
        protected string _rowGuid;
        /// <summary>
        /// Left false by this class; GetWhereCondition throws until it is set true, so select,
        /// update and delete SQL cannot be built before then.
        /// </summary>
        protected bool _IsInit = false;
        /// <summary>
        /// 数据表名
        /// </summary>
        public string TableName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_sTableName; }
        }

        /// <summary>
        /// 获取数据操作参数
        /// </summary>
        public Dictionary<string, DBCmdParameter> DataCmdParameter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return dicDataCmdParameter; }
        }

        #region 数据实体属性
        /// <summary>
        /// 数据实体RowGuid
        /// </summary>
        public string RowGuid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _rowGuid; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Recording before storing makes RowGuid an ordinary column too, so after the
                // setter runs, insert lists RowGuid and update includes "RowGuid=@RowGuid" in its
                // set clause.
                Record("RowGuid", DbType.String, value);
                _rowGuid = value;
            }
        }
        #endregion
        /// <summary>
        /// 获取表字段
        /// </summary>
        protected abstract string GetTableFields();
        /// <summary>
        /// 向数据参数集合添加参数(强类型)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Record(string p_sFieldName, DbType p_dbType, object p_Value)
        {
            // A new parameter object replaces any earlier entry, so setting the same field twice
            // leaves one entry holding the last type and value.
            dicDataCmdParameter[p_sFieldName] = new DBCmdParameter();
            dicDataCmdParameter[p_sFieldName].FieldName = p_sFieldName;
            dicDataCmdParameter[p_sFieldName].DbType = p_dbType;
            dicDataCmdParameter[p_sFieldName].Value = p_Value;
        }
        #region 获取SQL语句
        /// <summary>
        /// 获取数据实体查询的SQL语句
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual string GetSelectSqlCommand()
        {
            StringBuilder sqlCommand = new StringBuilder();
            // Throws when nothing was recorded, even though the select below only uses
            // GetTableFields and the RowGuid condition.
            if (dicDataCmdParameter.Count == 0)
            {
               throw new Exception("未向数据参数集合中添加参数");
            }
            sqlCommand.Append("select ");
            sqlCommand.Append(GetTableFields());
            sqlCommand.Append(" from ");
            sqlCommand.Append(TableName);
            sqlCommand.Append(" where ");
            // Example: table Project, fields "a,b", RowGuid x gives "select a,b from Project where
            // RowGuid='x'".
            sqlCommand.Append(GetWhereCondition());
            return sqlCommand.ToString();
        }

        /// <summary>
        /// 获取数据实体更新的SQL语句
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual string GetUpdateSqlCommand()
        {
            StringBuilder sqlCommand = new StringBuilder();
            if (dicDataCmdParameter.Count == 0)
            {
                throw new Exception("未向数据参数集合中添加参数");
            }
            sqlCommand.Append("update ");
            sqlCommand.Append(TableName);
            sqlCommand.Append(" set ");
            // Every recorded field is set, RowGuid included if it was assigned. With Name and
            // RowGuid recorded: "update T set Name=@Name,RowGuid=@RowGuid where RowGuid='...'".
            sqlCommand.Append(GetSetSql(dicDataCmdParameter));
            sqlCommand.Append(" where ");
            sqlCommand.Append(GetWhereCondition());
            return sqlCommand.ToString();
        }

        /// <summary>
        /// 获取数据实体插入的SQL语句
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual string GetInsertSqlCommand()
        {
            StringBuilder sqlCommand = new StringBuilder();
            if (dicDataCmdParameter.Count == 0)
            {
                throw new Exception("未向数据参数集合中添加参数");
            }
            sqlCommand.Append("insert into ");
            sqlCommand.Append(TableName);
            sqlCommand.Append(" (");
            // Column list and value list come from the same unchanged dictionary, so the nth
            // column lines up with the nth placeholder. Name and RowGuid give "insert into T
            // (Name,RowGuid) values (@Name,@RowGuid)".
            sqlCommand.Append(GetSelectSql(dicDataCmdParameter));
            sqlCommand.Append(") values (");
            sqlCommand.Append(GetInsertSql(dicDataCmdParameter));
            sqlCommand.Append(")");
            return sqlCommand.ToString();
        }
        /// <summary>
        /// 获取数据实体删除的SQL语句
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual string GetDeleteSqlCommand()
        {
            // Unlike the other builders this one skips the recorded-parameter check; it depends
            // only on GetWhereCondition and its _IsInit guard.
            StringBuilder sqlCommand = new StringBuilder();
            sqlCommand.Append("delete from ");
            sqlCommand.Append(TableName);
            sqlCommand.Append(" where ");
            sqlCommand.Append(GetWhereCondition());
            return sqlCommand.ToString();
        }
        #endregion
        /// <summary>
        /// 获取数据库过滤查询条件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual string GetWhereCondition()
        {
            if (!_IsInit)
            {
                throw new Exception("未初始化数据实体，请先使用Init方法或者调用自动初始化方法");
            }
            // A null RowGuid becomes an empty string, and each single quote is doubled to stay
            // inside the literal: a'b gives RowGuid='a''b'.
            return "RowGuid"+"='" + (_rowGuid ?? string.Empty).Replace("'", "''") + "'";
        }
        /// <summary>
        /// 初始化数据实体SQL命令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string InitEntitySqlCmd(string sSqlWhere, params DBCmdParameter[] p_lstCmdParameter)
        {
            // Returns SQL text only; the parameter values are not stored, so the caller must pass
            // the same parameters to the executor.
            StringBuilder sqlCommand = new StringBuilder();

            sqlCommand.Append("select ");
            sqlCommand.Append(GetTableFields());
            sqlCommand.Append(" from ");
            sqlCommand.Append(m_sTableName);
            // "1=1" lets sSqlWhere be appended as-is; any text it carries must start with its own
            // leading space and "and".
            sqlCommand.Append(" where 1=1 ");
            sqlCommand.Append(sSqlWhere);
            Dictionary<string, DBCmdParameter> dicParam = new Dictionary<string, DBCmdParameter>();
            foreach (DBCmdParameter param in p_lstCmdParameter)
            {
                // Add throws on a repeated FieldName, so each field may appear only once.
                dicParam.Add(param.FieldName, param);
            }
            // Example: parameters Code and Type with an empty sSqlWhere give "... where 1=1  and
            // Code=@Code and Type=@Type".
            string sWhereCmd = GetWhereSql(dicParam);
            if (!string.IsNullOrEmpty(sWhereCmd))
            {
                sqlCommand.Append(" and ");
                sqlCommand.Append(sWhereCmd);
            }
            return sqlCommand.ToString();
        }

        /// <summary>
        /// 获取数据实体操作的SQL命令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string GetSqlCommand(DBCmdType p_cmdType)
        {
            // Any DBCmdType not listed below yields an empty string rather than an exception.
            StringBuilder sqlCommand = new StringBuilder();
            switch (p_cmdType)
            {
                case DBCmdType.Insert:
                    return GetInsertSqlCommand();
                case DBCmdType.Update:
                    return GetUpdateSqlCommand();
                case DBCmdType.Select:
                    return GetSelectSqlCommand();
                case DBCmdType.Delete:
                    return GetDeleteSqlCommand();
                default:
                    return sqlCommand.ToString();
            }
        }

        /// <summary>
        /// Joins the field names with commas; a null or empty dictionary gives "". Used as the
        /// insert column list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected string GetSelectSql(Dictionary<string, DBCmdParameter> p_dicDataCmdParameter)
        {
            StringBuilder sqlCommand = new StringBuilder();
            bool bIsFirst = true;
            if (p_dicDataCmdParameter != null)
            {
                foreach (DBCmdParameter cmdParam in p_dicDataCmdParameter.Values)
                {
                    if (bIsFirst)
                    {
                        bIsFirst = false;
                    }
                    else
                    {
                        sqlCommand.Append(',');
                    }
                    sqlCommand.Append(cmdParam.FieldName);
                }
            }
            return sqlCommand.ToString();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected string GetWhereSql(Dictionary<string, DBCmdParameter> p_dicWhereCmdParameter)
        {
            StringBuilder sqlCommand = new StringBuilder();
            bool bIsFirst = true;
            if (p_dicWhereCmdParameter != null)
            {
                foreach (DBCmdParameter cmdParam in p_dicWhereCmdParameter.Values)
                {
                    if (bIsFirst)
                    {
                        bIsFirst = false;
                    }
                    else
                    {
                        sqlCommand.Append(" and ");
                    }
                    sqlCommand.Append(cmdParam.FieldName);
                    sqlCommand.Append("=@");
                    sqlCommand.Append(cmdParam.FieldName);
                }
            }
            return sqlCommand.ToString();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected string GetInsertSql(Dictionary<string, DBCmdParameter> p_dicDataCmdParameter)
        {
            StringBuilder sqlCommand = new StringBuilder();
            bool bIsFirst = true;
            if (p_dicDataCmdParameter != null)
            {
                foreach (DBCmdParameter cmdParam in p_dicDataCmdParameter.Values)
                {
                    if (bIsFirst)
                    {
                        bIsFirst = false;
                    }
                    else
                    {
                        sqlCommand.Append(',');
                    }
                    sqlCommand.Append("@" + cmdParam.FieldName);
                }
            }
            return sqlCommand.ToString();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected string GetSetSql(Dictionary<string, DBCmdParameter> p_dicDataCmdParameter)
        {
            StringBuilder sqlCommand = new StringBuilder();
            bool bIsFirst = true;
            if (p_dicDataCmdParameter != null)
            {
                foreach (DBCmdParameter cmdParam in p_dicDataCmdParameter.Values)
                {
                    if (bIsFirst)
                    {
                        bIsFirst = false;
                    }
                    else
                    {
                        sqlCommand.Append(',');
                    }
                    sqlCommand.Append(cmdParam.FieldName);
                    sqlCommand.Append("=@");
                    sqlCommand.Append(cmdParam.FieldName);
                }
            }
            return sqlCommand.ToString();
        }
        /// <summary>
        /// 数据库实体基类的构造函数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BaseDBEntity()
        {
            dicDataCmdParameter = new Dictionary<string, DBCmdParameter>();
            // The table name defaults to the runtime type name, so a subclass named Project maps
            // to table Project unless it assigns m_sTableName itself.
            m_sTableName = GetType().Name;
        }


        public abstract void Select(DBOperateBase dbOptBase);

        public abstract void Insert(DBOperateBase dbOptBase);

        public abstract void Delete(DBOperateBase dbOptBase);

        public abstract void Update(DBOperateBase dbOptBase);

        /// <summary>
        /// 数据库流读取数据实体
        /// </summary>
        /// <param name="dataReader">数据读取流</param>
        public abstract IBaseDBEntity FillEntity(IDataReader dataReader);
    }
}
