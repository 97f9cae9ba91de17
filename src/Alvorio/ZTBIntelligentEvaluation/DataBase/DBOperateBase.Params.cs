using System;
using System.Data;
using Alvorio.ZTBIntelligentEvaluation.Entity;

namespace Alvorio.ZTBIntelligentEvaluation.DataBase
{
    public partial class DBOperateBase
    {
        /// <summary>
        /// 创建当前数据提供者的命令参数
        /// </summary>
        public IDataParameter CreateParameter(string name, DbType dbType, object value)
        {
            IDbDataParameter parameter = connection.CreateCommand().CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = dbType;
            parameter.Value = value ?? DBNull.Value;
            return parameter;
        }

        /// <summary>
        /// 执行带参数的SQL语句    返回影响的行数
        /// </summary>
        public int ExecuteSql(string strSql, params IDataParameter[] parameters)
        {
            try
            {
                OpenConn();
                using (IDbCommand command = connection.CreateCommand())
                {
                    command.CommandText = strSql;
                    foreach (IDataParameter parameter in parameters)
                    {
                        command.Parameters.Add(parameter);
                    }
                    return command.ExecuteNonQuery();
                }
            }
            finally
            {
                CloseConn();
            }
        }

        /// <summary>
        /// 执行带参数的SQL语句
        /// </summary>
        public void ExecuteNonQuery(string strSql, params DBCmdParameter[] parameters)
        {
            IDataParameter[] dataParameters = new IDataParameter[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                dataParameters[i] = CreateParameter(parameters[i].FieldName, parameters[i].DbType, parameters[i].Value);
            }
            ExecuteSql(strSql, dataParameters);
        }
    }
}
