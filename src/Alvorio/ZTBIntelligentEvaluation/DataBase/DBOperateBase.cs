/*
 * Wraps one ADO.NET connection, picked by provider type (SQL Server, Access through OLE DB, or
 * SQLite), and runs raw SQL strings through it. The constructor builds the connection once from
 * the connection string. Each public Execute method opens it, dispatches on the provider type to
 * an internal per-provider helper, and closes it in a finally block, so no connection stays open
 * between calls. Results come back as an in-memory DataView, an int or string scalar, or nothing.
 * The transaction helpers neither open nor close the connection, so the caller must open it and
 * keep it open across them.
 */
using Alvorio.ZTBIntelligentEvaluation.Common;
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Data.SqlClient;
using ClmSpace = Alvorio.ZTBIntelligentEvaluation.Common.ClmSpace;

namespace Alvorio.ZTBIntelligentEvaluation.DataBase
{
    /// <summary>
    /// 数据库操作的基类
    /// </summary>
    public partial class DBOperateBase
    {
        #region 字段

        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        private string _connectionString = string.Empty;

        /// <summary>
        /// 数据提供者的类型
        /// </summary>
        private ClmSpace.ProviderType _dbPrividerType;

        /// <summary>
        /// 数据库连接
        /// </summary>
        private IDbConnection connection;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="ProviderType">数据提供者的类型</param>
        public DBOperateBase(string connectionString, ClmSpace.ProviderType ProviderType)
        {
            // Runs before the connection string and provider type are stored, so anything it does
            // cannot yet see those two values.
            InitDBOperateBase(this);
            _connectionString = connectionString;
            _dbPrividerType = ProviderType;

            // The connection object is created here only once and reused by every later call; its
            // concrete type must match the casts in the per-provider helpers below.
            switch (DBProviderType)
            {
                case ClmSpace.ProviderType.SqlClient:
                    connection = new SqlConnection(_connectionString);
                    break;

                // For OracleClient, and for any value not listed, connection stays null.
                case ClmSpace.ProviderType.OracleClient:
                    break;

                case ClmSpace.ProviderType.Access2007:
                    connection = new OleDbConnection(_connectionString);
                    break;

                case ClmSpace.ProviderType.Sqlite:
                    connection = new SQLiteConnection(_connectionString);
                    break;

                default:
                    break;
            }
        }

        #region 属性

        /// <summary>
        /// 数据提供者的类型
        /// </summary>
        public ClmSpace.ProviderType DBProviderType
        {
            get { return _dbPrividerType; }
        }

        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public string ConnectionString
        {
            get { return _connectionString; }
        }

        /// <summary>
        /// 数据库连接
        /// </summary>
        public IDbConnection Connection
        {
            get { return connection; }
        }

        #endregion

        /// <summary>
        /// 打开连接
        /// </summary>
        public void OpenConn()
        {
            try
            {
                connection.Open();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        public void CloseConn()
        {
            try
            {
                connection.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 执行SQL语句    返回DataView对象
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public DataView ExecuteDataView(string strSql)
        {
            try
            {
                // The connection is opened per call and closed in finally, so the returned
                // DataView is already disconnected and holds its rows in memory.
                OpenConn();
                switch (DBProviderType)
                {
                    case ClmSpace.ProviderType.Access2007:
                        return ExecuteDataView_Access(strSql);

                    case ClmSpace.ProviderType.Sqlite:
                        return ExecuteDataView_SQLite(strSql);

                    case ClmSpace.ProviderType.SqlClient:
                        return ExecuteDataView_SQL(strSql);

                    default:
                        // Provider types without a helper yield null rather than an exception once
                        // the connection has opened.
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closing here also closes a connection opened earlier by a caller, so do not call
                // these public methods between OpenConn and the transaction helpers.
                CloseConn();
            }
        }

        /// <summary>
        /// 执行SQL语句    返回Int值
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public int ExecuteToInt(string strSql)
        {
            try
            {
                OpenConn();
                switch (DBProviderType)
                {
                    case ClmSpace.ProviderType.Access2007:
                        return ExecuteToInt_Access(strSql);

                    case ClmSpace.ProviderType.Sqlite:
                        return ExecuteToInt_SQLite(strSql);

                    case ClmSpace.ProviderType.SqlClient:
                        return ExecuteToInt_SQL(strSql);

                    default:
                        // Unsupported provider types return 0, which callers cannot tell apart
                        // from a real zero or an empty result.
                        return 0;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                CloseConn();
            }
        }

        /// <summary>
        /// 执行SQL语句    返回 字符串值
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public string ExecuteToString(string strSql)
        {
            try
            {
                OpenConn();
                switch (DBProviderType)
                {
                    case ClmSpace.ProviderType.Access2007:
                        return ExecuteToString_Access(strSql);

                    case ClmSpace.ProviderType.Sqlite:
                        return ExecuteToString_SQLite(strSql);

                    case ClmSpace.ProviderType.SqlClient:
                        return ExecuteToString_SQL(strSql);

                    default:
                        // Unsupported provider types return null, while the helpers themselves
                        // return an empty string for no row or a database null.
                        return null;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                CloseConn();
            }
        }

        /// <summary>
        /// 执行SQL语句    
        /// </summary>
        /// <param name="strSql"></param>
        public void ExecuteNonQuery(string strSql)
        {
            try
            {
                OpenConn();
                // There is no default branch, so for other provider types the statement is
                // silently skipped and only the open and close happen.
                switch (DBProviderType)
                {
                    case ClmSpace.ProviderType.Access2007:
                        ExecuteNoQuery_Access(strSql);
                        break;

                    case ClmSpace.ProviderType.Sqlite:
                        new SQLiteCommand(strSql, (SQLiteConnection)connection).ExecuteNonQuery();
                        break;

                    case ClmSpace.ProviderType.SqlClient:
                        new SqlCommand(strSql, (SqlConnection)connection).ExecuteNonQuery();
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                CloseConn();
            }
        }

        /// <summary>
        /// 执行SQL语句    
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        internal int ExecuteNoQuery_Access(string strSql)
        {
            // Unlike the SQLite and SQL Server branches, the Access path disposes its command in
            // finally and returns the affected-row count, which ExecuteNonQuery discards.
            OleDbCommand cmd = new OleDbCommand(strSql, (OleDbConnection)connection);
            try
            {
                return cmd.ExecuteNonQuery();
            }
            catch (OleDbException ex)
            {
                // Only the message of the OleDbException is kept; its error collection and type
                // are lost to callers.
                throw new Exception(ex.Message);
            }
            finally
            {
                if (cmd != null)
                {
                    cmd.Dispose();
                }
            }
        }

        /// <summary>
        /// 执行SQL语句    返回DataView对象
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        internal DataView ExecuteDataView_Access(string strSql)
        {
            DataSet ds = new DataSet();

            try
            {
                OleDbDataAdapter oleda = new OleDbDataAdapter(strSql, (OleDbConnection)connection);
                // The adapter fills the DataSet under a table name built from an interpolated
                // expression, but the caller only ever reads the first table by index.
                oleda.Fill(ds, $"Table{$"{$"{$"{$"{$"{$"{$"{$"{$"{$"{$"{$"{$"{$"{$"{$"{$"{$"{$"{$"{817 ^ 8508}"}2"}4"}4"}5"}7"}2"}4"}3"}"}2"}"}"}"}"}"}"}"}"}"}");
            }
            catch (OleDbException ex)
            {
                throw new Exception(ex.Message);
            }

            // Tables[0] exists only if the statement produced a result set, so a non-query
            // statement here fails with an index error instead of returning an empty view.
            return ds.Tables[0].DefaultView;
        }

        /// <summary>
        /// 执行SQL语句    返回int值
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        internal int ExecuteToInt_Access(string strSql)
        {
            try
            {
                // ExecuteScalar reads the first column of the first row; with no rows it returns
                // null, and Convert.ToInt32(null) gives 0, the same result as a database null.
                object result = new OleDbCommand(strSql, (OleDbConnection)connection).ExecuteScalar();
                // Convert.ToInt32 accepts wider types such as a long count, but a value outside
                // the int range, for example 3000000000, throws OverflowException.
                return result == DBNull.Value ? 0 : Convert.ToInt32(result);
            }
            catch (OleDbException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 执行SQL语句    返回string值
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        internal string ExecuteToString_Access(string strSql)
        {
            try
            {
                // Convert.ToString turns both a missing row (null) and a database null into an
                // empty string, so "" cannot be told apart from a stored empty text.
                return Convert.ToString(new OleDbCommand(strSql, (OleDbConnection)connection).ExecuteScalar());
            }
            catch (OleDbException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 执行SQL语句    
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="trans"></param>
        internal void Execute_Trans_SQLite(string strSql, SQLiteTransaction trans)
        {
            // The command is bound to the shared connection, which must already be open, because
            // this helper never calls OpenConn.
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = (SQLiteConnection)connection;
            cmd.CommandText = strSql;
            // A null transaction is allowed and runs the statement outside any transaction.
            if (trans != null)
            {
                cmd.Transaction = trans;
            }

            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// 执行SQL语句    返回DataView对象
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        internal DataView ExecuteDataView_SQLite(string strSql)
        {
            SQLiteDataAdapter sda = new SQLiteDataAdapter(strSql, (SQLiteConnection)connection);
            // 600 seconds gives long queries ten minutes, where the Access path keeps the
            // adapter's default timeout.
            sda.SelectCommand.CommandTimeout = 600;
            DataTable dt = new DataTable();
            // Filling a DataTable directly means a statement without a result set yields an empty
            // table instead of an error.
            sda.Fill(dt);
            return dt.DefaultView;
        }

        /// <summary>
        /// 执行SQL语句    返回int值
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        internal int ExecuteToInt_SQLite(string strSql)
        {
            object result = new SQLiteCommand(strSql, (SQLiteConnection)connection).ExecuteScalar();
            // Same rule as the Access helper: no row or a database null both give 0; SQLite
            // integers arrive as 64-bit values and overflow above the int range.
            return result == DBNull.Value ? 0 : Convert.ToInt32(result);
        }

        /// <summary>
        /// 执行SQL语句    返回string值
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        internal string ExecuteToString_SQLite(string strSql)
        {
            // No row or a database null both give an empty string.
            return Convert.ToString(new SQLiteCommand(strSql, (SQLiteConnection)connection).ExecuteScalar());
        }

        /// <summary>
        /// 执行SQL语句    
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="trans"></param>
        internal void Execute_Trans_SQL(string strSql, SqlTransaction trans)
        {
            // Like the SQLite variant, this needs an already open connection and, when a
            // transaction is given, one started on that same connection.
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = (SqlConnection)connection;
            cmd.CommandText = strSql;
            if (trans != null)
            {
                cmd.Transaction = trans;
            }

            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// 执行SQL语句    返回DataView对象
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        internal DataView ExecuteDataView_SQL(string strSql)
        {
            SqlDataAdapter sda = new SqlDataAdapter(strSql, (SqlConnection)connection);
            // Same ten-minute timeout as the SQLite adapter.
            sda.SelectCommand.CommandTimeout = 600;
            DataTable dt = new DataTable();
            sda.Fill(dt);
            return dt.DefaultView;
        }

        /// <summary>
        /// 执行SQL语句    返回int值
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        internal int ExecuteToInt_SQL(string strSql)
        {
            object result = new SqlCommand(strSql, (SqlConnection)connection).ExecuteScalar();
            // No row or a database null give 0; a decimal such as 2.5 is rounded by
            // Convert.ToInt32 to the nearest even integer, 2.
            return result == DBNull.Value ? 0 : Convert.ToInt32(result);
        }

        /// <summary>
        /// 执行SQL语句    返回string值
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        internal string ExecuteToString_SQL(string strSql)
        {
            // Any scalar type is rendered through Convert.ToString, so dates and numbers use the
            // current culture's format.
            return Convert.ToString(new SqlCommand(strSql, (SqlConnection)connection).ExecuteScalar());
        }
    }
}
