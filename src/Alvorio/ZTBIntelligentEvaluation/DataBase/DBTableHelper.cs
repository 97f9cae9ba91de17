/*
 * Runs entity SQL against SQLite through the connection held by a DBOperateBase. Each public
 * method opens the connection, builds an SQLiteCommand, and binds each DBCmdParameter by FieldName
 * with its DbType and value. It then executes the command and closes the connection in finally,
 * whether the call succeeds or throws. ExecuteDBCommand takes both SQL and parameters from the
 * entity. The query methods take both from the caller and pass each row to a delegate that builds
 * the T.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Runtime.CompilerServices;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using Alvorio.ZTBIntelligentEvaluation.Common;
using Alvorio.ZTBIntelligentEvaluation.Common.ClmSpace;
using Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity;

namespace Alvorio.ZTBIntelligentEvaluation.DataBase
{
    public class DBTableHelper<T> where T:IBaseDBEntity
    {
        public delegate T DBReaderEntityHandle(IDataReader reader);
        public delegate T CreateEntityHandle();
        /// <summary>
        /// Gets the factory along with the reader, so the mapping can create a fresh T for each
        /// row.
        /// </summary>
        public delegate T DBReaderListEntityHandle(CreateEntityHandle handle, IDataReader reader);

        /// <summary>
        /// Its Connection is cast to SQLiteConnection in every method, so any other connection type
        /// makes the cast throw.
        /// </summary>
        protected readonly DBOperateBase m_dbOptBase;

        public DBTableHelper(DBOperateBase dbOptBase)
        {
            m_dbOptBase = dbOptBase;
        }

        /// <summary>
        /// 执行增删改命令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExecuteDBCommand(T entity, DBCmdType dBCmdType)
        {
            try
            {
                m_dbOptBase.OpenConn();

                using (SQLiteCommand SQLiteCommand = new SQLiteCommand(entity.GetSqlCommand(dBCmdType), (SQLiteConnection)(m_dbOptBase.Connection)))
                {
                    // Delete binds nothing because its SQL embeds RowGuid as a literal and has no
                    // placeholders. Every other command binds all recorded entries, which match
                    // the placeholders built from the same dictionary.
                    if (dBCmdType != DBCmdType.Delete)
                    {
                        foreach (DBCmdParameter dbCmdParam in entity.DataCmdParameter.Values)
                        {
                            SQLiteCommand.Parameters.Add(dbCmdParam.FieldName, dbCmdParam.DbType);
                            SQLiteCommand.Parameters[dbCmdParam.FieldName].Value = dbCmdParam.Value;
                        }
                    }
                    SQLiteCommand.ExecuteNonQuery();
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and on failure, so no call leaves the connection open.
                m_dbOptBase.CloseConn();
            }
        }
        /// <summary>
        /// 查询实体
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T QueryTableEntity(DBReaderEntityHandle dataReaderHandle, string sSqlCmd, params DBCmdParameter[] p_lstCmdParameter)
        {
            try
            {
                m_dbOptBase.OpenConn();
                using (SQLiteCommand SQLiteCommand = new SQLiteCommand(sSqlCmd, (SQLiteConnection)(m_dbOptBase.Connection)))
                {
                    foreach (DBCmdParameter dbCmdParam in p_lstCmdParameter)
                    {
                        SQLiteCommand.Parameters.Add(dbCmdParam.FieldName, dbCmdParam.DbType);
                        SQLiteCommand.Parameters[dbCmdParam.FieldName].Value = dbCmdParam.Value;
                    }
                    using (IDataReader mySqlDataReader = SQLiteCommand.ExecuteReader())
                    {
                        // Maps only the first row and returns from inside the loop; any further
                        // rows are ignored.
                        while (mySqlDataReader.Read())
                        {
                            return dataReaderHandle(mySqlDataReader);
                        }
                    }
                }
                // Reached only when the reader has no rows: default(T), which is null for
                // reference types.
                return default(T);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                m_dbOptBase.CloseConn();
            }

        }
       /// <summary>
       /// 执行查询集合命令
       /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<T> QueryTableLstEntity(CreateEntityHandle createEntityHandle, DBReaderListEntityHandle dataReaderHandle, string sSqlCmd, params DBCmdParameter[] p_lstCmdParameter)
        {
            try
            {
                List<T> lstEntity = new List<T>();
                m_dbOptBase.OpenConn();
                using (SQLiteCommand SQLiteCommand = new SQLiteCommand(sSqlCmd, (SQLiteConnection)(m_dbOptBase.Connection)))
                {
                    foreach (DBCmdParameter dbCmdParam in p_lstCmdParameter)
                    {
                        SQLiteCommand.Parameters.Add(dbCmdParam.FieldName, dbCmdParam.DbType);
                        SQLiteCommand.Parameters[dbCmdParam.FieldName].Value = dbCmdParam.Value;
                    }
                    using (IDataReader mySqlDataReader = SQLiteCommand.ExecuteReader())
                    {
                        while (mySqlDataReader.Read())
                        {
                            // Each row gets the factory and the reader; a query with no rows
                            // returns an empty list, not null.
                            lstEntity.Add(dataReaderHandle(createEntityHandle, mySqlDataReader));
                        }
                    }
                    return lstEntity;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                m_dbOptBase.CloseConn();
            }
        }


    }
}
