// Stand-in for Microsoft.Practices.EnterpriseLibrary.Data: Database runs commands through an ADO.NET DbProviderFactory.
using System;
using System.Data;
using System.Data.Common;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    /// <summary>
    /// 数据库：按连接字符串与提供程序工厂执行命令。
    /// 同 Enterprise Library 一样，每次执行打开自己的连接；带事务时用事务的连接。
    /// </summary>
    public abstract class Database
    {
        private readonly string connectionString;
        private readonly DbProviderFactory dbProviderFactory;

        protected Database(string connectionString, DbProviderFactory dbProviderFactory)
        {
            this.connectionString = connectionString;
            this.dbProviderFactory = dbProviderFactory;
        }

        /// <summary>提供程序工厂</summary>
        public DbProviderFactory DbProviderFactory
        {
            get { return dbProviderFactory; }
        }

        /// <summary>新建（未打开的）连接</summary>
        public DbConnection CreateConnection()
        {
            DbConnection connection = dbProviderFactory.CreateConnection();
            connection.ConnectionString = connectionString;
            return connection;
        }

        public DbCommand GetSqlStringCommand(string query)
        {
            DbCommand command = dbProviderFactory.CreateCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = query;
            return command;
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            AddParameter(command, name, dbType, 0, ParameterDirection.Input, value);
        }

        public void AddOutParameter(DbCommand command, string name, DbType dbType, int size)
        {
            AddParameter(command, name, dbType, size, ParameterDirection.Output, DBNull.Value);
        }

        public object GetParameterValue(DbCommand command, string name)
        {
            return command.Parameters[name].Value;
        }

        public int ExecuteNonQuery(DbCommand command)
        {
            using (DbConnection connection = OpenConnection(command))
            {
                return command.ExecuteNonQuery();
            }
        }

        public int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
        {
            command.Connection = transaction.Connection;
            command.Transaction = transaction;
            return command.ExecuteNonQuery();
        }

        public object ExecuteScalar(DbCommand command)
        {
            using (DbConnection connection = OpenConnection(command))
            {
                return command.ExecuteScalar();
            }
        }

        /// <summary>读取器关闭时一并关闭连接</summary>
        public IDataReader ExecuteReader(DbCommand command)
        {
            DbConnection connection = OpenConnection(command);
            try
            {
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                connection.Close();
                throw;
            }
        }

        public DataSet ExecuteDataSet(DbCommand command)
        {
            DataSet dataSet = new DataSet();
            using (DbConnection connection = OpenConnection(command))
            using (DbDataAdapter adapter = dbProviderFactory.CreateDataAdapter())
            {
                adapter.SelectCommand = command;
                adapter.Fill(dataSet);
            }
            return dataSet;
        }

        /// <summary>第一个结果集的视图（本项目在 Enterprise Library 之外加的成员）</summary>
        public DataView ExecuteDataView(DbCommand command)
        {
            return ExecuteDataSet(command).Tables[0].DefaultView;
        }

        private DbConnection OpenConnection(DbCommand command)
        {
            DbConnection connection = CreateConnection();
            connection.Open();
            command.Connection = connection;
            return connection;
        }

        private void AddParameter(DbCommand command, string name, DbType dbType, int size, ParameterDirection direction, object value)
        {
            DbParameter parameter = dbProviderFactory.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = dbType;
            parameter.Size = size;
            parameter.Direction = direction;
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }
    }

    /// <summary>任意 ADO.NET 提供程序上的数据库</summary>
    public class GenericDatabase : Database
    {
        public GenericDatabase(string connectionString, DbProviderFactory dbProviderFactory)
            : base(connectionString, dbProviderFactory)
        {
        }
    }
}
