/*
 * Wraps one open ADO.NET connection to SQLite, SQL Server, Oracle or an Access 2007 file behind
 * provider-neutral calls that take raw SQL text. The constructors pick the provider, take or build
 * a connection string, and open the matching connection field at once. The public Execute methods
 * first pass the SQL through CmdSwitch to smooth dialect differences. They then dispatch on
 * DBProviderType to a per-provider internal method that uses that same field. Schema and
 * table-listing helpers build catalog queries with quoted values escaped by SQL_Encode,
 * InsertBatch runs one parameterized INSERT per DataTable row for Access and SQLite, and CloseConn
 * closes the shared connection.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Data.SQLite;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Text;
using System.Text.RegularExpressions;

namespace Alvorio.Data
{
    //数据库类型
    public enum ProviderType
    {
        /// <summary>
        /// Sqlite is 0, so it is the value DBProviderType holds when a DB is built with the
        /// parameterless constructor and the property is never assigned.
        /// </summary>
        Sqlite = 0,
        SqlClient,
        OracleClient,
        Access2007
    }

    /// <summary>
    /// DB 提供原生的数据库存取支持
    /// 事务封装于接口内部
    /// 连接字符串由 Connection类产生
    /// </summary>
    public class DB
    {
        /// <summary>
        /// Only the field matching DBProviderType is assigned, by a constructor; the other three
        /// stay null, and each provider-specific method below reads just its own field.
        /// </summary>
        OleDbConnection connection_oledb;
        OracleConnection connection_oracle;
        SqlConnection connection_sql;
        SQLiteConnection connection_sqlite;
        /// <summary>
        /// 连接字符串
        /// </summary>
        public string ConnectionString { get; set; }

        /// <summary>
        /// 数据库类型
        /// </summary>
        public ProviderType DBProviderType { get; set; }

        /// <summary>
        /// Leaves all four connection fields null; only the constructors with arguments open a
        /// connection that the Execute methods can use.
        /// </summary>
        public DB()
        {

        }

        /// <summary>
        /// Builds the connection string from a file path and password through
        /// Connection.GetConnectionString, then opens the provider's connection immediately, so a
        /// bad path or password surfaces as an exception from this constructor.
        /// </summary>
        public DB(string _FilePath, string _PassWord, ProviderType _ProviderType = ProviderType.Sqlite)
        {
            ConnectionString = Connection.GetConnectionString(_FilePath, _PassWord, _ProviderType);
            DBProviderType = _ProviderType;
            switch (DBProviderType)
            {
                case ProviderType.Access2007:
                    connection_oledb = new OleDbConnection(this.ConnectionString);
                    connection_oledb.Open();
                    break;
                case ProviderType.OracleClient:
                    connection_oracle = new OracleConnection(this.ConnectionString);
                    connection_oracle.Open();
                    break;

                case ProviderType.SqlClient:
                    connection_sql = new SqlConnection(this.ConnectionString);
                    connection_sql.Open();
                    break;
                case ProviderType.Sqlite:
                    connection_sqlite = new SQLiteConnection(this.ConnectionString);
                    connection_sqlite.Open();
                    break;
            }
        }

        /// <summary>
        /// Same as the file-path constructor but takes a ready connection string; the connection is
        /// open before the constructor returns.
        /// </summary>
        public DB(string _ConnectionString, ProviderType _ProviderType = ProviderType.Sqlite)
        {
            ConnectionString = _ConnectionString;
            DBProviderType = _ProviderType;
            switch (DBProviderType)
            {
                case ProviderType.Access2007:
                    connection_oledb = new OleDbConnection(this.ConnectionString);
                    connection_oledb.Open();
                    break;
                case ProviderType.OracleClient:
                    connection_oracle = new OracleConnection(this.ConnectionString);
                    connection_oracle.Open();
                    break;

                case ProviderType.SqlClient:
                    connection_sql = new SqlConnection(this.ConnectionString);
                    connection_sql.Open();
                    break;
                case ProviderType.Sqlite:
                    connection_sqlite = new SQLiteConnection(this.ConnectionString);
                    connection_sqlite.Open();
                    break;
            }
        }


        /// <summary>
        /// 关闭数据库连接
        /// </summary>
        public void CloseConn()
        {
            // Any exception from Close is swallowed. For example, after the parameterless
            // constructor DBProviderType is Sqlite but connection_sqlite is null, so the
            // NullReferenceException is caught and the call returns normally.
            try
            {
                switch (DBProviderType)
                {
                    case ProviderType.Access2007:
                        connection_oledb.Close();
                        break;
                    case ProviderType.OracleClient:
                        connection_oracle.Close();
                        break;
                    case ProviderType.SqlClient:
                        connection_sql.Close();
                        break;
                    case ProviderType.Sqlite:
                        connection_sqlite.Close();
                        break;
                }
            }
            catch
            {

            }

        }


        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="SQLString"></param>
        /// <returns></returns>
        internal int ExecuteNoQuery_Access(string SQLString)
        {
            // Returns the affected-row count; the using disposes the command, and an
            // OleDbException is rethrown as a plain Exception carrying only its message, so
            // callers cannot catch the OleDb type and the original stack is replaced.
            using (OleDbCommand cmd = new OleDbCommand(SQLString, connection_oledb))
            {
                try
                {
                    int rows = cmd.ExecuteNonQuery();
                    return rows;
                }
                catch (System.Data.OleDb.OleDbException e)
                {
                    throw new Exception(e.Message);
                }
            }
        }



        /// <summary>
        /// 执行语句 返回DataView
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        internal DataView ExecuteDataView_Access(string strSql)
        {
            // Fill puts the result set in a table named "ds"; Tables[0] is that table, and the
            // returned view keeps it alive after this method returns.
            DataSet ds = new DataSet();
            try
            {
                OleDbDataAdapter command = new OleDbDataAdapter(strSql, connection_oledb);
                command.Fill(ds, "ds");
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                throw new Exception(e.Message);
            }
            return ds.Tables[0].DefaultView;
        }


        /// <summary>
        /// 执行SQL语句 返回结果的第一行第一列
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        internal int ExecuteToInt_Access(string strSql)
        {
            object result;
            try
            {
                OleDbCommand cmd = new OleDbCommand(strSql, connection_oledb);
                result = cmd.ExecuteScalar();
                // DBNull gives 0, and Convert.ToInt32 also returns 0 for the null that
                // ExecuteScalar yields when there is no row; a non-numeric value such as "abc"
                // throws FormatException, which this catch does not convert.
                int IdValue = result == DBNull.Value ? 0 : Convert.ToInt32(result);
                return IdValue;
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                throw new Exception(e.Message);
            }
        }
        internal string ExecuteToString_Access(string strSql)
        {
            object result;
            try
            {
                OleDbCommand cmd = new OleDbCommand(strSql, connection_oledb);
                result = cmd.ExecuteScalar();
                // Convert.ToString returns an empty string both for no row (null) and for DBNull,
                // so "" cannot be told apart from an empty text value.
                string StrValue = Convert.ToString(result);
                return StrValue;
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                throw new Exception(e.Message);
            }
        }




        /// <summary>
        /// 执行语句 返回DataView
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        internal DataView ExecuteDataView_Oracle(string strSql)
        {
            // Unlike the Access methods, the Oracle, SQL Server and SQLite methods below let
            // provider exceptions propagate unchanged.
            OracleDataAdapter command = new OracleDataAdapter(strSql, connection_oracle);
            DataTable dt = new DataTable("ORA");
            command.Fill(dt);
            return dt.DefaultView;
        }


        /// <summary>
        /// 执行SQL语句 返回结果的第一行第一列
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        internal int ExecuteToInt_Oracle(string strSql)
        {
            // Same int conversion as ExecuteToInt_Access: DBNull or no row gives 0.
            OracleCommand cmd = new OracleCommand(strSql, connection_oracle);
            object result = cmd.ExecuteScalar();
            int IdValue = result == DBNull.Value ? 0 : Convert.ToInt32(result);
            return IdValue;
        }
        /// <summary>
        /// Null and DBNull both become an empty string, as in ExecuteToString_Access.
        /// </summary>
        internal string ExecuteToString_Oracle(string strSql)
        {
            OracleCommand cmd = new OracleCommand(strSql, connection_oracle);
            object result = cmd.ExecuteScalar();
            string StrValue = Convert.ToString(result);
            return StrValue;
        }

        /// <summary>
        /// 执行模板
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="trans"></param>
        internal void Execute_Trans_Oracle(string strSql, OracleTransaction trans)
        {
            // A null trans runs the statement in the connection's auto-commit mode; a non-null
            // trans must have been started on connection_oracle, and committing or rolling it back
            // is left to the caller.
            OracleCommand cmd = new OracleCommand();
            cmd.Connection = connection_oracle;
            cmd.CommandText = strSql;
            if (trans != null)
            {
                cmd.Transaction = trans;
            }
            cmd.ExecuteNonQuery();
        }


        /// <summary>
        /// 执行模板
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="trans"></param>
        internal void Execute_Trans_SQL(string strSql, System.Data.SqlClient.SqlTransaction trans)
        {
            // Same pattern as Execute_Trans_Oracle, on connection_sql; the caller owns the
            // transaction's commit or rollback.
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
            cmd.Connection = connection_sql;
            cmd.CommandText = strSql;
            if (trans != null)
            {
                cmd.Transaction = trans;
            }
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// 执行语句 返回DataView
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        internal DataView ExecuteDataView_SQL(string strSql)
        {
            System.Data.SqlClient.SqlDataAdapter command = new System.Data.SqlClient.SqlDataAdapter(strSql, connection_sql);
            // 600 seconds replaces the provider's default command timeout; only the SQL Server and
            // SQLite view methods set it, so Access and Oracle queries keep their provider
            // defaults.
            command.SelectCommand.CommandTimeout = 600;
            DataTable dt = new DataTable();
            command.Fill(dt);
            return dt.DefaultView;
        }


        /// <summary>
        /// 执行SQL语句 返回结果的第一行第一列
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        internal int ExecuteToInt_SQL(string strSql)
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(strSql, connection_sql);
            object result = cmd.ExecuteScalar();
            int IdValue = result == DBNull.Value ? 0 : Convert.ToInt32(result);
            return IdValue;
        }
        internal string ExecuteToString_SQL(string strSql)
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(strSql, connection_sql);
            object result = cmd.ExecuteScalar();
            string StrValue = Convert.ToString(result);
            return StrValue;
        }

        /// <summary>
        /// 执行模板
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="trans"></param>
        internal void Execute_Trans_Sqlite(string strSql, SQLiteTransaction trans)
        {
            // Same pattern as the Oracle and SQL Server versions, on connection_sqlite.
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = connection_sqlite;
            cmd.CommandText = strSql;
            if (trans != null)
            {
                cmd.Transaction = trans;
            }
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// 执行语句 返回DataView
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        internal DataView ExecuteDataView_Sqlite(string strSql)
        {
            SQLiteDataAdapter command = new SQLiteDataAdapter(strSql, connection_sqlite);
            command.SelectCommand.CommandTimeout = 600;
            DataTable dt = new DataTable();
            command.Fill(dt);
            return dt.DefaultView;
        }


        /// <summary>
        /// 执行SQL语句 返回结果的第一行第一列
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        internal int ExecuteToInt_Sqlite(string strSql)
        {
            SQLiteCommand cmd = new SQLiteCommand(strSql, connection_sqlite);
            object result = cmd.ExecuteScalar();
            int IdValue = result == DBNull.Value ? 0 : Convert.ToInt32(result);
            return IdValue;
        }
        internal string ExecuteToString_Sqlite(string strSql)
        {
            SQLiteCommand cmd = new SQLiteCommand(strSql, connection_sqlite);
            object result = cmd.ExecuteScalar();
            string StrValue = Convert.ToString(result);
            return StrValue;
        }


        /// <summary>
        /// 执行查询语句 返回DataView
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public DataView ExecuteDataView(string strSql)
        {
            // CmdSwitch runs before dispatch, so the text reaching the provider method may differ
            // from strSql; an unlisted provider value returns null instead of throwing.
            strSql = CmdSwitch(strSql);
            switch (DBProviderType)
            {
                case ProviderType.Access2007:
                    return ExecuteDataView_Access(strSql);
                case ProviderType.OracleClient:
                    return ExecuteDataView_Oracle(strSql);
                case ProviderType.SqlClient:
                    return ExecuteDataView_SQL(strSql);
                case ProviderType.Sqlite:
                    return ExecuteDataView_Sqlite(strSql);

                default:
                    return null;
            }
        }


        /// <summary>
        /// 执行SQL语句 返回结果的第一行第一列
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public int ExecuteToInt(string strSql)
        {
            // Same rewrite and dispatch as ExecuteDataView; an unknown provider value yields 0,
            // which looks the same as a NULL or empty result.
            strSql = CmdSwitch(strSql);
            switch (DBProviderType)
            {
                case ProviderType.Access2007:
                    return ExecuteToInt_Access(strSql);
                case ProviderType.OracleClient:
                    return ExecuteToInt_Oracle(strSql);
                case ProviderType.SqlClient:
                    return ExecuteToInt_SQL(strSql);
                case ProviderType.Sqlite:
                    return ExecuteToInt_Sqlite(strSql);
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 执行SQL语句 返回结果的第一行第一列
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public string ExecuteToString(string strSql)
        {
            // Returns null only for an unknown provider value; a real NULL or missing row comes
            // back as an empty string.
            strSql = CmdSwitch(strSql);
            switch (DBProviderType)
            {
                case ProviderType.Access2007:
                    return ExecuteToString_Access(strSql);
                case ProviderType.OracleClient:
                    return ExecuteToString_Oracle(strSql);
                case ProviderType.SqlClient:
                    return ExecuteToString_SQL(strSql);
                case ProviderType.Sqlite:
                    return ExecuteToString_Sqlite(strSql);
                default:
                    return null;
            }
        }



        /// <summary>
        /// 执行SQL命令 不返回结果
        /// </summary>
        /// <param name="strSql"></param>
        public void ExecuteNonQuery(string strSql)
        {
            // Only the Access path goes through the exception-wrapping helper; the other three
            // build their command inline and let provider exceptions escape. The affected-row
            // count is discarded, and an unknown provider value does nothing.
            strSql = CmdSwitch(strSql);
            switch (DBProviderType)
            {
                case ProviderType.Access2007:
                    ExecuteNoQuery_Access(strSql);
                    break;
                case ProviderType.OracleClient:
                    OracleCommand cmd_Oracle = new OracleCommand(strSql, connection_oracle);
                    cmd_Oracle.ExecuteNonQuery();
                    break;

                case ProviderType.SqlClient:
                    SqlCommand cmd_SQL = new SqlCommand(strSql, connection_sql);
                    cmd_SQL.ExecuteNonQuery();
                    break;
                case ProviderType.Sqlite:
                    SQLiteCommand cmd_Lite = new SQLiteCommand(strSql, connection_sqlite);
                    cmd_Lite.ExecuteNonQuery();
                    break;
            }
        }


        /// <summary>
        /// 返回表的结构
        /// </summary>
        /// <param name="strTableName">表名</param>
        public DataView GetTableSchema_SQL(string strTableName)
        {
            // Reads syscolumns joined to systypes for the object named strTableName, one row per
            // column in colid (definition) order; an unknown name gives an empty view because
            // OBJECT_ID returns NULL. The query goes straight to ExecuteDataView_SQL, skipping
            // CmdSwitch, so it needs connection_sql, that is a SqlClient instance.
            string sql =
            "\tSELECT syscolumns.name as ColumnName, systypes.name AS DataType, syscolumns.length as ColumnLength,syscolumns.isnullable as AllowNull,syscolumns.xprec,syscolumns.xscale FROM syscolumns INNER JOIN systypes ON syscolumns.xusertype = systypes.xusertype WHERE syscolumns.id = OBJECT_ID('" + SQL_Encode(strTableName ?? "") + "') ORDER BY syscolumns.colid";
            DataView dv = ExecuteDataView_SQL(sql);
            return dv;
        }

        /// <summary>
        /// 返回表的结构
        /// </summary>
        /// <param name="strTableName">表名</param>
        public DataView GetTableSchema_Sybase(string strTableName)
        {

            return null;
        }

        public DataView GetTableSchema_Access(string strTableName)
        {
            // The restriction array is catalog, schema, table, column; null entries do not
            // restrict, so a null strTableName returns the columns of every table. Needs
            // connection_oledb, that is an Access instance.
            DataTable dt_MainSchema = this.connection_oledb.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, strTableName, null });

            return dt_MainSchema.DefaultView;
        }


        /// <summary>
        /// 返回表的结构
        /// </summary>
        /// <param name="strTableName">表名</param>
        public DataView GetTableSchema_Oracle(string strLoginID, string strTableName)
        {
            // where 1=1 lets each optional filter be appended as " and ..." unconditionally; an
            // empty string skips that filter, so ("", "EMP") lists EMP's columns for every owner.
            string sql = @"select TABLE_NAME,COLUMN_NAME as ColumnName,DATA_LENGTH as ColumnLength,DATA_TYPE as DataType,DATA_SCALE as ColumnScale,DATA_PRECISION,NULLABLE,COLUMN_ID from ALL_TAB_COLUMNS where 1=1 ";
            if (strLoginID != "")
            {
                sql += " and OWNER='" + SQL_Encode(strLoginID ?? "") + "'";
            }
            if (strTableName != "")
            {
                sql += " and TABLE_NAME='" + SQL_Encode(strTableName ?? "") + "'";
            }
            // Uses a separate OracleConnection built from ConnectionString instead of
            // connection_oracle; because it starts closed, Fill opens it for the query and closes
            // it afterwards.
            OracleConnection conn = new OracleConnection(this.ConnectionString);
            OracleDataAdapter command = new OracleDataAdapter(sql, conn);
            DataTable dt = new DataTable("ORA");
            command.Fill(dt);
            return dt.DefaultView;
        }


        /// <summary>
        /// 罗列数据库中所有表名
        /// </summary>
        /// <returns></returns>
        public DataView ListAllTables_SQL(string strConnctionString)
        {
            return this.ExecuteDataView_SQL("select name,id from sysobjects where xtype='u' or xtype='V'  and status>=0 order by name");
        }

        /// <summary>
        /// 罗列数据库中所有表名(排除系统表）
        /// </summary>
        /// <returns></returns>
        public DataView ListAllTables_Oracle(string strConnectionString, string OWNER)
        {
            // Unions tables from ALL_TABLES with views from ALL_VIEWS, both exposed as OWNER and
            // name; UNION drops duplicate rows, and the outer select orders the combined set by
            // name. A non-empty OWNER filters both halves.
            string sql = @"select * from (select OWNER,TABLE_NAME as name from ALL_TABLES where 1=1 ";
            if (OWNER != "")
            {
                sql += " and OWNER='" + SQL_Encode(OWNER ?? "") + "' ";
            }
            sql += " union ";
            sql += "select OWNER,View_NAME as name from all_views where 1=1 ";
            if (OWNER != "")
            {
                sql += " and OWNER='" + SQL_Encode(OWNER ?? "") + "' ";
            }

            sql += ") order by name";

            return this.ExecuteDataView_Oracle(sql);
        }


        /// <summary>
        /// 加TOP限定
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="topRows">如果为0 返回原语句</param>
        /// <returns></returns>
        public string Generate_Top_Select_Oracle(string strSql, int topRows)
        {
            string strResult;

            // Example: ("select * from t", 10) gives "select * from (select * from t) where
            // RowNum<=10"; wrapping first makes RowNum count rows of the finished inner result, so
            // an ORDER BY inside strSql decides which rows are kept.
            if (topRows == 0)
            {
                strResult = strSql;
            }
            else
            {
                strResult = @"select * from (" + strSql + ") where RowNum<=" + topRows + "";
            }

            return strResult;
        }


        /// <summary>
        /// 批量按字段生成INSERT语句（Access!)
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="datatable"></param>
        public void InsertBatch(string TableName, DataTable datatable)
        {
            // The statement is built once from the columns: a column named id in any case is left
            // out, guid, year and count are bracketed, and each placeholder is @ plus the original
            // column name. Example: columns ID, Name, Year give "INSERT INTO T (Name,[year])
            // values (@Name,@Year)".
            string SQL = "INSERT INTO " + TableName + " (";
            StringBuilder ColumnNames = new StringBuilder();
            StringBuilder ColumnValues = new StringBuilder();

            foreach (DataColumn dc in datatable.Columns)
            {
                string ColumnName = dc.ColumnName;
                if (ColumnName.ToLower() == "id")
                {
                    continue;
                }
                if (ColumnName.ToLower() == "guid")
                {
                    ColumnName = "[Guid]";
                }
                if (ColumnName.ToLower() == "year")
                {
                    ColumnName = "[year]";
                }
                if (ColumnName.ToLower() == "count")
                {
                    ColumnName = "[count]";
                }

                ColumnNames.Append(ColumnName + ",");
                ColumnValues.Append("@" + dc.ColumnName + ",");

            }
            SQL += ColumnNames.ToString().TrimEnd(',') + ") values (" + ColumnValues.ToString().TrimEnd(',') + ")";
            string SqlString = "";
            SqlString = SQL;

            if (DBProviderType == ProviderType.Access2007)
            {
                // Access gets a new command per row and no transaction, so rows inserted before a
                // failing row stay in the table. OleDb binds parameters by position, so they must
                // be added in the same column order, with the same id skip, used to build the
                // statement.
                foreach (DataRow dr in datatable.Rows)
                {
                    OleDbCommand command = new OleDbCommand(SqlString, connection_oledb);
                    command.CommandText = SqlString;

                    foreach (DataColumn dc in datatable.Columns)
                    {
                        string ColumnName = dc.ColumnName;
                        if (ColumnName.ToLower() == "id")
                        {
                            continue;
                        }
                        command.Parameters.Add(new OleDbParameter(dc.ColumnName, dr[dc]));

                    }
                    command.ExecuteNonQuery();
                }
            }
            else if (DBProviderType == ProviderType.OracleClient)
            {


            }
            else if (DBProviderType == ProviderType.SqlClient)
            {
            }
            else if (DBProviderType == ProviderType.Sqlite)
            {
                // All rows share one transaction and one command; Commit runs only after every row
                // succeeds, and if an insert throws, disposing the uncommitted transaction rolls
                // back all of them. A table with no rows commits an empty transaction.
                using (SQLiteTransaction trans = connection_sqlite.BeginTransaction())
                {
                    SQLiteCommand command = new SQLiteCommand();
                    command.Connection = connection_sqlite;
                    command.CommandText = SqlString;
                    command.Transaction = trans;

                    foreach (DataRow dr in datatable.Rows)
                    {
                        // Clearing is needed because the command is reused; without it each row
                        // would add a second set of parameters with the same names.
                        command.Parameters.Clear();

                        foreach (DataColumn dc in datatable.Columns)
                        {
                            string ColumnName = dc.ColumnName;
                            if (ColumnName.ToLower() == "id")
                            {
                                continue;
                            }
                            command.Parameters.Add(new SQLiteParameter(dc.ColumnName, dr[dc]));

                        }
                        command.ExecuteNonQuery();
                    }
                    trans.Commit();
                }
            }
        }


        /// <summary>
        /// 对参数做SQL转义
        /// </summary>
        /// <param name="strParam"></param>
        /// <returns></returns>
        public string SQL_Encode(string strParam)
        {
            // Doubles each single quote so the value can sit inside a '...' literal, e.g. O'Neil
            // becomes O''Neil; a null argument throws, which is why callers pass value ?? "".
            return strParam.Replace("'", "''");
        }



        /// <summary>
        /// SQL语句转换，适应不同的数据库
        /// </summary>
        /// <param name="strsql">原生SQL语句</param>
        /// <returns></returns>
        public string CmdSwitch(string strsql)
        {
            // Rewrites only Access and SQLite text; SQL Server and Oracle statements pass through
            // unchanged.
            switch (this.DBProviderType)
            {
                case ProviderType.Access2007:
                    // Quoted booleans in any of the four spellings become the bare true/false
                    // keywords; these plain replaces also act inside longer literals.
                    strsql = strsql.Replace("'True'", "true").Replace("'False'", "false");
                    strsql = strsql.Replace("'true'", "true").Replace("'false'", "false");
                    // The alternation matches whole string literals (with '' escapes) first and
                    // returns them unchanged, so only a length( outside quotes is renamed: "select
                    // length(a) from t where b='length('" becomes "select len(a) from t where
                    // b='length('".
                    strsql = Regex.Replace(strsql, @"'(?:[^']|'')*'|\blength(?=\s*\()", m => m.Value == "length" ? "len" : m.Value);
                    break;
                case ProviderType.Sqlite:
                    // Access-style len( becomes length(; this replace is not literal-aware.
                    strsql = strsql.Replace("len(", "length(");
                    strsql = strsql.Replace("'true'", "'True'").Replace("'false'", "'False'");
                    // This regex skips literals as in the Access branch and quotes bare lower-case
                    // true/false, while the next line handles capitalized =True/=False. Example:
                    // "a=true and b=False" becomes "a='True' and b=False" here, then "a='True' and
                    // b='False'".
                    strsql = Regex.Replace(strsql, @"'(?:[^']|'')*'|\b(?:true|false)\b", m => m.Value == "true" ? "'True'" : m.Value == "false" ? "'False'" : m.Value);
                    strsql = strsql.Replace("=True", "='True'").Replace("=False", "='False'");
                    break;
            }
            return strsql;
        }

    }


}
