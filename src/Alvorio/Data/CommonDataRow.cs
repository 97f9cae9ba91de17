/*
 * Represents one row of a named table and writes it back with INSERT, UPDATE or DELETE statements
 * built at run time through the Enterprise Library `Database` abstraction. Construction reads the
 * table's columns into `mAllFields`, along with the row's values when the key has a value. The
 * indexer and the `R_KeyField` setter then record assigned values in `mSaveFields`, and only those
 * columns go into `Insert` and `Update`. Statements are written with `@` placeholders and
 * rewritten to `:` for Oracle. Oracle CLOB columns are left out of the main statement and written
 * afterwards by `WriteClobFields` in a separate UPDATE keyed by the row's key value.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Alvorio.Data
{
    /// <summary>
    /// State lives in three places. `mAllFields` holds every column with its current value,
    /// `mSaveFields` holds separate `DataField` copies of only the columns assigned since
    /// construction, and `mKeyField` is its own instance. `db` and `conn` stay null unless passed
    /// in or created lazily by `Insert`. `Delete`, `Update`, `CheckValueIsExists` and `DebugSQL`
    /// each create their own `Database` instead.
    /// </summary>
    [Serializable]
    public class CommonDataRow
    {
        #region ===== Private Members ===============

        /// <summary>   取得一行数据 </summary>
        private System.Collections.Generic.Dictionary<string, DataField> mAllFields;   //组成:  "字段名,  字段信息"

        /// <summary>   需要保存的字段集合 </summary>
        private System.Collections.Generic.Dictionary<string, DataField> mSaveFields;   //组成:  "字段名,  字段信息"

        /// <summary>   当前选定的数据库连接字符串 </summary>
        private string mConnectionString;

        /// <summary>   Provider工厂名称 </summary>
        private string mProviderName;

        /// <summary>   关键字段 </summary>
        private DataField mKeyField;

        /// <summary>   当前行所属的表名 </summary>
        private string mTableName;

        /// <summary>   表中是否有数据 </summary>
        private bool mHasFilled;

        /// <summary>   数据库事务 </summary>
        private IDbTransaction mTrans;

        /// <summary>   数据库对象 </summary>
        private Database db;

        /// <summary>   数据库连接 </summary>
        private DbConnection conn;
        #endregion

        #region ==========Public Method==================

        #region Constructor
        /// <summary>
        /// The key type is Int32 when `blnIntKeyField` is true and String otherwise, and it has no
        /// value. The chained constructor therefore loads only the column schema through the `where
        /// 0=1` query, and `R_HasFilled` ends up false.
        /// </summary>
        public CommonDataRow(string strTableName, string KeyFieldName, bool blnIntKeyField, string filePath, string passWord = "", ProviderType providerType = global::Alvorio.Data.ProviderType.SqlClient
            ,Database db=null,DbConnection conn=null) :
            this(strTableName, blnIntKeyField ? new DataField(KeyFieldName, System.Type.GetType("System.Int32")) : new DataField(KeyFieldName, System.Type.GetType("System.String")), filePath, passWord, providerType,db,conn)
            
        {
            // `AutoIncrement` is set after the chained constructor has already loaded the schema.
            // `Insert` relies on this flag to leave the key out of the column list and to read the
            // generated value back.
            if (blnIntKeyField == true)
            {
                mKeyField.AutoIncrement = true;
            }
        }
        /// <summary>
        /// Builds an Int32 key with a value, so the chained constructor loads the row whose key
        /// equals `KeyFieldValue`.
        /// </summary>
        public CommonDataRow(string strTableName, string KeyFieldName, int KeyFieldValue, string filePath, string passWord = "", ProviderType providerType = global::Alvorio.Data.ProviderType.SqlClient
            , Database db = null, DbConnection conn = null) :
            this(strTableName, new DataField(KeyFieldName, System.Type.GetType("System.Int32"), KeyFieldValue), filePath, passWord, providerType,db,conn)
        {
        }
        /// <summary>
        /// Builds a String key with a value, so the chained constructor loads the matching row, if
        /// one exists.
        /// </summary>
        public CommonDataRow(string strTableName, string KeyFieldName, string KeyFieldValue, string filePath, string passWord = "", ProviderType providerType = global::Alvorio.Data.ProviderType.SqlClient
            , Database db = null, DbConnection conn = null) :
            this(strTableName, new DataField(KeyFieldName, System.Type.GetType("System.String"), KeyFieldValue), filePath, passWord, providerType,db,conn)
        {
        }
        /// <summary>
        /// Connection string, provider name and `DBProviderType` must all be set before
        /// `FillDataRow_AllFields`, which builds its `Database` from the first two and its SQL text
        /// from the third. When `db` or `conn` is null, the fill creates local ones that are not
        /// stored back in the fields.
        /// </summary>
        public CommonDataRow(string strTableName, DataField dfKeyField, string filePath, string passWord, ProviderType providerType,
            Database db=null,DbConnection conn=null)
        {
            this.db = db;
            this.conn = conn;

            mTableName = strTableName;
            mKeyField = dfKeyField;
            mConnectionString = Connection.GetConnectionString(filePath, passWord, providerType);
            mProviderName = Connection.GetDBProviderFactory(providerType);
            DBProviderType = providerType;

            mHasFilled = false;
            FillDataRow_AllFields(db,conn);

            // Created only after the fill. Every later call to `SaveField_Add` (indexer set,
            // `R_KeyField` set) needs this dictionary, and its keys ignore case like those of
            // `mAllFields`.
            mSaveFields = new System.Collections.Generic.Dictionary<string, DataField>(System.StringComparer.CurrentCultureIgnoreCase);
        }
        #endregion

        #region Property
        /// <summary>   当前行所属的表名 </summary>
        public string R_TableName
        {
            get { return mTableName; }
            set { mTableName = value; }
        }

        /// <summary>
        /// Returns the live dictionary, not a copy. `Init` replaces it with a new instance, so a
        /// reference taken before `Init` keeps the old values.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, DataField> R_AllFields
        {
            get { return mAllFields; }
        }

        /// <summary>   当前选定的数据库连接字符串 </summary>
        public string ConnectionString
        {
            get { return mConnectionString; }
            // A new value is used by later `Database` creation and by `WriteClobFields`, but
            // `mProviderName` and `DBProviderType` keep what the constructor computed.
            set { mConnectionString = value;}
        }
        /// <summary>   数据库类型 </summary>
        public ProviderType DBProviderType { get; set; }

        /// <summary>   取得或设置关键字段，至于为什么要用属性，是因为数据库中如果字段是自动增加的，只有保存后才能获得关键字段的值，因此，获得关键字段的操作必须滞后 </summary>
        public DataField R_KeyField
        {
            // Besides replacing the key, the setter records the new key value in `mSaveFields`.
            // That recording only happens when the key column exists in `mAllFields`.
            set
            {
                mKeyField = value;
                SaveField_Add(mKeyField.FieldName, value.FieldValue);
            }
            get
            {
                return mKeyField;
            }
        }

        /// <summary>   表中是否存在有效行 </summary>
        public bool R_HasFilled
        {
            get { return mHasFilled; }
        }

        /// <summary>   数据库事务 </summary>
        public IDbTransaction Trans { get { return mTrans; }set { mTrans = value; } }
        #endregion

        #region Indexers
        public object this[string FieldName]
        {
            get
            {
                // The name test uses case-sensitive string equality, while `mAllFields` ignores
                // case. A differently cased key name therefore falls through to `mAllFields`.
                // Unknown columns return null rather than throwing.
                if (FieldName == mKeyField.FieldName && mKeyField.FieldValue != null)
                    return mKeyField.FieldValue;
                else if (mAllFields.ContainsKey(FieldName))
                    return mAllFields[FieldName].FieldValue;
                else
                    return null;
            }
            set
            {
                // Unknown column names are silently ignored by `SaveField_Add`. `mKeyField` is
                // also updated, but only on an exact-case name match, so `Update`, `Delete` and
                // `WriteClobFields` then bind the new key value in their WHERE clause.
                SaveField_Add(FieldName, value);
                if (FieldName == mKeyField.FieldName) mKeyField.FieldValue = value;

            }
        }
        #endregion


        #region Function

        #region 设置非常规DB类型

        /// <summary>
        /// 设置字段是否为clob类型
        /// </summary>
        /// <param name="FieldName"></param>
        /// <param name="blnClob"></param>
        public void SetClobField(string FieldName,bool blnClob)
        {
            // The key column can never be flagged. The flag only has an effect under the Oracle
            // provider, where `IsOracleClobField` routes the column to `WriteClobFields`.
            if ((mAllFields.ContainsKey(FieldName)) && (FieldName != mKeyField.FieldName))
            {
                mAllFields[FieldName].ClobField = blnClob;
            }
        }

        #endregion

        /// <summary>   初始化Row，即将缓存傻掉，请求数据库数据 </summary>
        public virtual void Init()
        {
            // Reloads schema and values with a fresh `Database` and connection. `mSaveFields` is
            // kept, so values already assigned are still sent by the next save.
            FillDataRow_AllFields(null,null);
        }

        public virtual bool Insert()
        {
            bool blnFlag = true;

            StringBuilder strFields = new StringBuilder();  //字段组成部分
            StringBuilder strValues = new StringBuilder();  //值组成部份
            //创建数据库连接
            if (db == null)
            {
                // Created once and stored in the field, so later `Insert` calls reuse this
                // `Database` and connection.
                db = DatabaseFactory.CreateDatabase(mConnectionString, mProviderName);
            }
            if (conn == null)
            {
               conn = db.CreateConnection();
            }

            string strSql = "INSERT INTO " + mTableName + " (";
            // Only assigned columns that exist in the table and are not Oracle CLOBs enter the
            // column list. Each placeholder uses the raw field name even when the column name is
            // bracketed.
            foreach (System.Collections.Generic.KeyValuePair<string, DataField> kvPair in mSaveFields)
            {
                if ((mAllFields.ContainsKey(kvPair.Key)) && (!IsOracleClobField(db,kvPair.Value)))
                {
                    string strKey = kvPair.Value.FieldName;
                    // Under Access2007 the column names guid, year and count are wrapped in
                    // brackets, compared case-insensitively. All other names pass through
                    // unchanged.
                    if (DBProviderType == global::Alvorio.Data.ProviderType.Access2007)
                    {
                        if (strKey.ToLower() == "guid") { strKey = "[Guid]"; }
                        if (strKey.ToLower() == "year") { strKey = "[year]"; }
                        if (strKey.ToLower() == "count") { strKey = "[count]"; }
                    }
                    strFields.Append(strKey + ",");
                    strValues.Append("@" + kvPair.Value.FieldName + ",");
                }
            }

            //保存了的Saves这些自然不理，而，自动增加的关键字段，值未明确，也不保存
            if (!(mSaveFields.ContainsKey(mKeyField.FieldName)))
            {
                // A key that was never assigned is still inserted when it is not auto-increment,
                // or when the provider is Oracle. For Oracle, the PL/SQL block built below fills
                // `:Key` from a sequence. SqlClient, Access and Sqlite auto-increment keys are
                // left to the database.
                if (!(mKeyField.AutoIncrement) || (db.DbProviderFactory.ToString() == "System.Data.OracleClient.OracleClientFactory"))
                {
                    strFields.Append(mKeyField.FieldName);
                    strValues.Append("@" + mKeyField.FieldName);
                }
            }

            // Example: with Name assigned and Id auto-increment on SqlClient, the text becomes
            // `INSERT INTO T (Name) values (@Name)`. If the key was appended last, there is no
            // trailing comma, and `RemoveLastChar` leaves the text alone.
            strSql = strSql + RemoveLastChar(strFields.ToString(), ",") + ") values (" + RemoveLastChar(strValues.ToString(), ",") + ")";

            switch (DBProviderType)
            {
                case global::Alvorio.Data.ProviderType.SqlClient:
                    if (mKeyField.AutoIncrement)
                    {
                        // Appends a second statement that stores the new identity in the `@Key`
                        // output parameter added below, e.g. `... select @Id=SCOPE_IDENTITY()`.
                        strSql = strSql + " select @" + mKeyField.FieldName + "=SCOPE_IDENTITY()";
                    }
                    break;
                case global::Alvorio.Data.ProviderType.OracleClient:
                    if (mKeyField.AutoIncrement)
                    {
                        // Wraps the insert in a PL/SQL block. The block counts sequences named
                        // `SQ_<TABLE>`, creates one starting at 1 if none exists, selects its next
                        // value into `:Key`, then runs the insert. The key column was already
                        // added to the list for Oracle above.
                        string NextBegin = "declare  a int;begin select count(*) into a FROM SYS.USER_SEQUENCES where SEQUENCE_NAME='SQ_" + mTableName.ToUpper() + "';";
                        NextBegin = NextBegin + " if a = 0 then   begin  execute immediate 'CREATE SEQUENCE SQ_" + mTableName.ToUpper() + " INCREMENT BY 1 START WITH 1 MAXVALUE 1.0E28 MINVALUE 1 NOCYCLE  CACHE 20 NOORDER';";
                        NextBegin = NextBegin + " end; end if;";
                        NextBegin = NextBegin
                                    + " select sq_" + mTableName + ".Nextval  into :" + mKeyField.FieldName + " from dual;";
                        strSql = NextBegin + strSql + ";end;";
                    }
                    break;
                case global::Alvorio.Data.ProviderType.Access2007:
                    break;
            }

            string strOuseSql = "";
            switch (DBProviderType)
            {
                case global::Alvorio.Data.ProviderType.OracleClient:
                    // Every `@` in the whole statement text becomes `:`, including any inside the
                    // PL/SQL block.
                    strOuseSql = strSql.Replace('@', ':');
                    break;
                case global::Alvorio.Data.ProviderType.SqlClient:
                    strOuseSql = strSql;
                    break;
                case global::Alvorio.Data.ProviderType.Access2007:
                    strOuseSql = strSql;
                    break;
                case global::Alvorio.Data.ProviderType.Sqlite:
                    strOuseSql = strSql;
                    break;
            }

            // The command is created from `conn`, so it runs on this object's connection unless a
            // transaction supplies another.
            var cmdInsert = conn.CreateCommand();
            cmdInsert.CommandText = strOuseSql;
            bool needClose = false;
            foreach (System.Collections.Generic.KeyValuePair<string, DataField> kvPair in mSaveFields)
            {
                if ((mAllFields.ContainsKey(kvPair.Key)) && (!IsOracleClobField(db, kvPair.Value)))
                {
                    DbType dbType = DataTypeConverter.GetDbType(kvPair.Value.FieldType);

                    switch (DBProviderType)
                    {
                            case global::Alvorio.Data.ProviderType.OracleClient:
                                // For Oracle both null and empty-string values become `DBNull`.
                                // This overwrites the value stored in the `mSaveFields` entry
                                // itself, not only the parameter.
                                if (kvPair.Value.FieldValue == null ||Convert.ToString(kvPair.Value.FieldValue) == "") kvPair.Value.FieldValue = DBNull.Value;                        
                                break;
                            
                            case global::Alvorio.Data.ProviderType.Sqlite:
                            case global::Alvorio.Data.ProviderType.SqlClient:
                            default:
                                if (kvPair.Value.FieldValue == null) kvPair.Value.FieldValue = DBNull.Value;                        
                                break;
                    }

                    
                    db.AddInParameter(cmdInsert, kvPair.Value.FieldName, dbType, kvPair.Value.FieldValue);
                }
            }

            // Mirrors the column-list rule above for non-auto-increment keys only. An Oracle
            // auto-increment key gets its value from the output parameter instead.
            if (!(mSaveFields.ContainsKey(mKeyField.FieldName)))
            {
                if (!(mKeyField.AutoIncrement))
                {
                    if (db.DbProviderFactory.ToString() == "System.Data.OracleClient.OracleClientFactory")
                    {
                        if (mKeyField.FieldValue == null) mKeyField.FieldValue = DBNull.Value;
                        else { if (Convert.ToString(mKeyField.FieldValue) == "") mKeyField.FieldValue = DBNull.Value; }

                    }
                    else if (mKeyField.FieldValue == null) mKeyField.FieldValue = DBNull.Value;
                    db.AddInParameter(cmdInsert, mKeyField.FieldName, DataTypeConverter.GetDbType(mKeyField.FieldType), mKeyField.FieldValue);
                }
            }
            if (mKeyField.AutoIncrement)
            {
                // Only SqlClient and Oracle get an Int32 output parameter. Access reads the
                // identity separately below, and Sqlite auto-increment keys are not read back.
                if ((DBProviderType == global::Alvorio.Data.ProviderType.SqlClient) || (DBProviderType == global::Alvorio.Data.ProviderType.OracleClient))
                {
                    //out参数必须要指定类型
                    db.AddOutParameter(cmdInsert, mKeyField.FieldName, DbType.Int32, 0);
                }
            }

            // The connection is opened here only if it is closed, and `needClose` ensures the
            // finally block closes only a connection this method opened.
            try
            {
                //判断数据库连接是否已经打开
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                    needClose = true;
                }
                if (mTrans != null)
                {
                    // With a transaction set, the command executes through that transaction.
                    // Access without a transaction executes directly on `conn`, which the identity
                    // query below also uses.
                    db.ExecuteNonQuery(cmdInsert, (DbTransaction)mTrans);
                }
                else if (DBProviderType == global::Alvorio.Data.ProviderType.Access2007)
                {
                    cmdInsert.ExecuteNonQuery();
                }
                else
                {
                    db.ExecuteNonQuery(cmdInsert);
                }


                if (mKeyField.AutoIncrement)
                {
                    if ((DBProviderType == global::Alvorio.Data.ProviderType.SqlClient) || (DBProviderType == global::Alvorio.Data.ProviderType.OracleClient))
                    {
                        // Copies the generated key into both `mKeyField` and `mAllFields`, so the
                        // indexer and later `Update`/`Delete` calls see it.
                        mKeyField.FieldValue = Convert.ToInt32(db.GetParameterValue(cmdInsert, mKeyField.FieldName));
                        mAllFields[mKeyField.FieldName].FieldValue = mKeyField.FieldValue;
                    }
                }
                if (mKeyField.AutoIncrement && DBProviderType == global::Alvorio.Data.ProviderType.Access2007)
                {
                    //Access2007 不支持多语句插入，且需要独立查询自增值
                    const string sql = "SELECT @@IDENTITY";
                    // `@@IDENTITY` in Access reports the last identity on the connection it runs
                    // on. The query must therefore use the same connection, or the transaction's
                    // connection, as the insert.
                    IDbCommand cmd = (mTrans != null ? mTrans.Connection : conn).CreateCommand();
                    cmd.CommandText = sql;
                    if (mTrans != null) cmd.Transaction = mTrans;
                    var result = Convert.ToInt32(cmd.ExecuteScalar());
                    mKeyField.FieldValue = result;
                    mAllFields[mKeyField.FieldName].FieldValue = mKeyField.FieldValue;
                }
            }
            catch (Exception err)
            {
                blnFlag = false;
                // `DebugSQL` always throws, so a failed insert surfaces as an exception carrying
                // the SQL and parameter values, after the finally block runs. The `false` result
                // is not returned in that case.
                DebugSQL(strOuseSql, cmdInsert.Parameters, err);
            }
            finally
            {
                if (needClose)
                {
                    conn.Close();
                }
            }
            // Runs after the main insert and outside its try block, so CLOB values are written by
            // key once the row (and any generated key) exists.
            if (db.DbProviderFactory.ToString() == "System.Data.OracleClient.OracleClientFactory")
            {
                WriteClobFields();
            }
            return blnFlag;

        }

        public virtual bool Delete()
        {
            bool blnFlag = true;
            // A new local `Database` is used, not the `db` field, so a connection passed to the
            // constructor is not used here.
            Database db = DatabaseFactory.CreateDatabase(mConnectionString, mProviderName);
            string strSql="";
            // The row is identified only by the key value held in `mKeyField`. `mSaveFields` plays
            // no part in a delete.
            strSql = "DELETE FROM " + mTableName + " WHERE  " + mKeyField.FieldName + "=@" + mKeyField.FieldName;
            switch (DBProviderType)
            {
                case global::Alvorio.Data.ProviderType.OracleClient:
                    strSql = strSql.Replace("@", ":");
                    break;
                case global::Alvorio.Data.ProviderType.Access2007:
                    break;
            }

            DbCommand cmdDel = db.GetSqlStringCommand(strSql);
            db.AddInParameter(cmdDel, mKeyField.FieldName, DataTypeConverter.GetDbType(mKeyField.FieldType), mKeyField.FieldValue);
            try
            {
                if (mTrans != null)
                {
                    db.ExecuteNonQuery(cmdDel, (DbTransaction)mTrans);
                }
                else
                {
                    db.ExecuteNonQuery(cmdDel);
                }
            }
            catch (Exception err)
            {
                blnFlag = false;
                DebugSQL(strSql, cmdDel.Parameters, err);
            }
            return blnFlag;
        }

        /// <summary>
        /// Sets every assigned column except the key and Oracle CLOB columns, matching the row by
        /// the key's current value.
        /// </summary>
        public virtual bool Update()
        {
            bool blnFlag = true;
            StringBuilder strSql = new StringBuilder();
            StringBuilder strFields = new StringBuilder();
            Database db = DatabaseFactory.CreateDatabase(mConnectionString, mProviderName);

            strSql.Append("Update " + mTableName + " Set ");
            bool blnHasSaveFields = false;
            bool blnHasClobFields = false;

            foreach (System.Collections.Generic.KeyValuePair<string, DataField> kvPair in mSaveFields)
            {
                if ((mAllFields.ContainsKey(kvPair.Key)) && (kvPair.Key != mKeyField.FieldName) && (!IsOracleClobField(db,kvPair.Value)))
                {
                    string strKey = kvPair.Value.FieldName;
                    if (DBProviderType == global::Alvorio.Data.ProviderType.Access2007)
                    {
                        if (strKey.ToLower() == "guid") { strKey = "[Guid]"; }
                        if (strKey.ToLower() == "year") { strKey = "[year]"; }
                        if (strKey.ToLower() == "count") { strKey = "[count]"; }
                    }
                    strSql.Append(strKey + "=@" + kvPair.Value.FieldName + ",");
                    blnHasSaveFields = true;
                }
                else if ((mAllFields.ContainsKey(kvPair.Key)) && (kvPair.Key != mKeyField.FieldName) && (IsOracleClobField(db, kvPair.Value)))
                {
                    blnHasClobFields = true;
                }
            }
            // With no ordinary columns assigned, the method either writes only the CLOB columns
            // and returns true, or returns false without contacting the database.
            if (blnHasSaveFields == false)
            {
                if (blnHasClobFields)
                {
                    WriteClobFields();
                    return true;
                }
                return false;
            }

            // Example: with Name and Age assigned and key Id, the text becomes `Update T Set
            // Name=@Name,Age=@Age Where Id=@Id`.
            strSql = new StringBuilder(RemoveLastChar(strSql.ToString(), ","));
            strSql.Append(" Where " + mKeyField.FieldName + "=@" + mKeyField.FieldName);

            string strOuseSql = strSql.ToString();
            switch (DBProviderType)
            {
                case global::Alvorio.Data.ProviderType.OracleClient:
                    strOuseSql = strOuseSql.Replace("@", ":");
                    break;
                case global::Alvorio.Data.ProviderType.Access2007:
                    break;
            }

            DbCommand cmdUpdate = db.GetSqlStringCommand(strOuseSql);
            foreach (System.Collections.Generic.KeyValuePair<string, DataField> kvPair in mSaveFields)
            {
                if ((mAllFields.ContainsKey(kvPair.Key)) && (kvPair.Key != mKeyField.FieldName) && ((!IsOracleClobField(db,kvPair.Value))))
                {
                    db.AddInParameter(cmdUpdate, kvPair.Value.FieldName, DataTypeConverter.GetDbType(kvPair.Value.FieldType), kvPair.Value.FieldValue);
                }
            }
            // The key parameter is added last, after the SET parameters, and takes the value from
            // `mKeyField`.
            db.AddInParameter(cmdUpdate, mKeyField.FieldName, DataTypeConverter.GetDbType(mKeyField.FieldType), mKeyField.FieldValue);
            try
            {
                if (mTrans != null)
                {
                    db.ExecuteNonQuery(cmdUpdate, (DbTransaction)mTrans);
                }
                else
                {
                    db.ExecuteNonQuery(cmdUpdate);
                }
            }
            catch (Exception err)
            {
                blnFlag = false;
                DebugSQL(strOuseSql, cmdUpdate.Parameters, err);
            }
            // Runs whether or not the main update failed, though a failure has already thrown from
            // `DebugSQL` before this point.
            if (db.DbProviderFactory.ToString() == "System.Data.OracleClient.OracleClientFactory")
            {
                WriteClobFields();
            }
            return blnFlag;
        }

        /// <summary>
        /// `SelectFields` and `Condition` are placed into the statement as raw text. The query runs
        /// through a separate `DB` helper, whose connection is closed before the view is returned.
        /// </summary>
        public DataView Select(string SelectFields, string Condition)
        {
            string strSql = "Select " + SelectFields + " from " + mTableName + " where " + Condition;
            DB currDB = new DB(ConnectionString,DBProviderType);
            DataView currView = currDB.ExecuteDataView(strSql);
            currDB.CloseConn();

            return currView;
        }

        public bool CheckValueIsExists(string tableName, string where, string fieldName, object fieldValue)
        {
            var db = DatabaseFactory.CreateDatabase(mConnectionString, mProviderName);
            // Example: fieldName `Code`, tableName `T`, where `and Id<>5` gives `select Code From
            // T where Code=@Code and Id<>5`. So `where` must be empty or begin with a connective.
            string strSql = string.Format("select {0} From {1} where {0}=@{0} {2}",fieldName,tableName,where);
            if (DBProviderType == global::Alvorio.Data.ProviderType.OracleClient) strSql = strSql.Replace("@", ":");
           DbCommand cmd = db.GetSqlStringCommand(strSql);
            // The runtime type of `fieldValue` picks the parameter type, so `fieldValue` must not
            // be null.
            DbType type = DataTypeConverter.GetDbType(fieldValue.GetType());
            db.AddInParameter(cmd,fieldName,type,fieldValue);
            DataView dv = db.ExecuteDataView(cmd);
            return dv.Count > 0;
        }

        /// <summary>
        /// Sets every assigned, CLOB-flagged column except the key through an UPDATE on the key. It
        /// uses the OracleClient types directly, and Insert/Update only call it under the Oracle
        /// provider.
        /// </summary>
        private void WriteClobFields()
        {
            bool blnHasClob = false;
            StringBuilder strSql = new StringBuilder();
            StringBuilder strFields = new StringBuilder();
            System.Data.OracleClient.OracleConnection myConnection = new System.Data.OracleClient.OracleConnection(ConnectionString);
            System.Data.OracleClient.OracleCommand myCommand = new System.Data.OracleClient.OracleCommand();
            myCommand.Connection = myConnection;
            // Under a transaction, the command runs on the transaction's connection and joins the
            // transaction, instead of on the newly built connection.
            if (mTrans != null)
            {
                var oraTrans = (System.Data.OracleClient.OracleTransaction)mTrans;
                myCommand.Connection = oraTrans.Connection;
                myCommand.Transaction = oraTrans;
            }

            strSql.Append("Update " + mTableName + " Set ");


            foreach (System.Collections.Generic.KeyValuePair<string, DataField> kvPair in mSaveFields)
            {
                if ((mAllFields.ContainsKey(kvPair.Key)) && (kvPair.Key != mKeyField.FieldName) && (mAllFields[kvPair.Value.FieldName].ClobField))
                {
                    strSql.Append(kvPair.Value.FieldName + "=:" + kvPair.Value.FieldName + ",");
                    blnHasClob = true;

                }
            }

            strSql = new StringBuilder(RemoveLastChar(strSql.ToString(), ","));
            strSql.Append(" Where " + mKeyField.FieldName + "=:" + mKeyField.FieldName);
            // The SQL is built before this check, but when no CLOB columns are assigned the method
            // returns without opening any connection.
            if (blnHasClob == false) return;

            myCommand.CommandText = strSql.ToString();


            foreach (System.Collections.Generic.KeyValuePair<string, DataField> kvPair in mSaveFields)
            {
                if ((mAllFields.ContainsKey(kvPair.Key)) && (kvPair.Key != mKeyField.FieldName) && (mAllFields[kvPair.Value.FieldName].ClobField))
                {

                    var paraTemp = new System.Data.OracleClient.OracleParameter(kvPair.Value.FieldName, System.Data.OracleClient.OracleType.NClob);
                    // Null or empty values are sent as `OracleLob.Null`. Otherwise the parameter
                    // size is the byte count of the value's text under `Encoding.Default`.
                    paraTemp.Value = kvPair.Value.FieldValue == null || kvPair.Value.FieldValue.ToString() == "" ? System.Data.OracleClient.OracleLob.Null : kvPair.Value.FieldValue;
                   
                    if (kvPair.Value.FieldValue != null)
                    {
                        paraTemp.Size = Encoding.Default.GetByteCount(kvPair.Value.FieldValue.ToString());
                    }
                    myCommand.Parameters.Add(paraTemp);
                }
            }
            // The key parameter is Int32 when the key type is Int32 and NVarChar for any other
            // type.
            if (mKeyField.FieldType == System.Type.GetType("System.Int32"))
            {
                var paraTemp = new System.Data.OracleClient.OracleParameter(mKeyField.FieldName, System.Data.OracleClient.OracleType.Int32);
                paraTemp.Value = mKeyField.FieldValue;
                myCommand.Parameters.Add(paraTemp);
            }
            else
            {
                var paraTemp = new System.Data.OracleClient.OracleParameter(mKeyField.FieldName, System.Data.OracleClient.OracleType.NVarChar);
                paraTemp.Value = mKeyField.FieldValue;
                myCommand.Parameters.Add(paraTemp);
            }

            try
            {
                // The new connection is opened only when there is no transaction. The finally
                // block closes that connection, which was never opened in the transaction case.
                if (mTrans == null) myConnection.Open();
                myCommand.ExecuteNonQuery();

            }
            catch (Exception err)
            {
                throw new Exception("错误代码为： " + err.ToString());


            }
            finally
            {
                myConnection.Close();
            }
        }

        #endregion

        #region ==========Private Method==================

        /// <summary>   操作数据库出错时，调整的方法 </summary>
        private void DebugSQL(string strSql, DbParameterCollection cmdParams, Exception e)
        {
            // Always throws. The message holds the original error, the SQL, one line per parameter
            // with name, type, size and value, and a copy of the SQL with values pasted in as
            // literals.
            StringBuilder strDebug = new StringBuilder();
            Database db = DatabaseFactory.CreateDatabase(mConnectionString, mProviderName);
            string strInterSQL = strSql;

            for (int i = 0; i < cmdParams.Count; i++)
            {
                // DateTime values are wrapped as `to_date(...)` for Oracle or `convert(datetime,
                // ...)` otherwise. All other values are quoted as strings. This text only appears
                // in the exception message and is never executed.
                if (cmdParams[i].DbType == DbType.DateTime)
                {
                    if (db.DbProviderFactory.ToString() == "System.Data.OracleClient.OracleClientFactory")
                    {
                        strInterSQL = strInterSQL.Replace(":" + cmdParams[i].ParameterName, "to_date('" + cmdParams[i].Value + "','YYYY- MM-DD HH24:MI:SS')");
                    }
                    else
                    {
                        strInterSQL = strInterSQL.Replace(cmdParams[i].ParameterName, "convert(datetime,'" + cmdParams[i].Value + "')");

                    }

                }
                else
                {
                    if (db.DbProviderFactory.ToString() == "System.Data.OracleClient.OracleClientFactory")
                    {
                        strInterSQL = strInterSQL.Replace(":" + cmdParams[i].ParameterName, "'" + cmdParams[i].Value + "'");
                    }
                    else
                    {
                        strInterSQL = strInterSQL.Replace("@" + cmdParams[i].ParameterName, "'" + cmdParams[i].Value + "'");
                    }
                    
                }
                strDebug.Append(cmdParams[i].ParameterName + ":类型=" + cmdParams[i].DbType + ":长度=" + cmdParams[i].Size + ":值=" + cmdParams[i].Value + "\r\n");

            }
            strDebug.Append(strInterSQL + "\r\n");
            throw new Exception("错误代码为： " + e.ToString() + "\r\nSQL语句为：" + strSql + "\r\n" + strDebug.ToString());
        }

        /// <summary>   为数据库中的符合要求的字段赋值 </summary>
        private void SaveField_Add(string FieldName, object FieldValue)
        {
            // Names not in `mAllFields` are ignored. The first assignment adds a new `DataField`
            // of the column's type to `mSaveFields`, and later ones overwrite its value.
            // `mAllFields` is updated too, so reads through the indexer see the unsaved value.
            // This class never removes entries, so later saves resend them.
            if (mAllFields.ContainsKey(FieldName))
            {
                if (mSaveFields.ContainsKey(FieldName))
                {
                    mSaveFields[FieldName].FieldValue = FieldValue;
                    mAllFields[FieldName].FieldValue = FieldValue;
                }
                else
                {
                    var field = new DataField(FieldName, mAllFields[FieldName].FieldType) { FieldValue = FieldValue };
                    mSaveFields.Add(FieldName, field);
                    mAllFields[FieldName].FieldValue = FieldValue;
                }
            }
        }

        /// <summary>   将mAllFields初始化为这些字段与值，  必须保证DataFields中至少保存有关键字段 </summary>
        private void FillDataRow_AllFields(Database db,DbConnection conn)
        {
           
            // These parameters shadow the fields, so a `Database` or connection created here is
            // local and is not kept.
            if (db == null)
            {
                db = DatabaseFactory.CreateDatabase(mConnectionString, mProviderName);
            }

            if (conn == null)
            {
               conn = db.CreateConnection();
            }

            // A fresh dictionary ignoring case, so the indexer and `SaveField_Add` accept column
            // names in any case.
            mAllFields = new System.Collections.Generic.Dictionary<string, DataField>(System.StringComparer.CurrentCultureIgnoreCase);

            string strSql = "";
            // A key with a value selects that row. A null key selects `where 0=1`, which returns
            // no rows but still yields the column schema. SqlClient queries add `with (nolock)`.
            if (mKeyField.FieldValue != null)
            {
                switch (DBProviderType)
                {
                    case global::Alvorio.Data.ProviderType.Access2007:
                        strSql = "select * from " + mTableName + " where " + mKeyField.FieldName + "=@" + mKeyField.FieldName;
                        break;
                    case global::Alvorio.Data.ProviderType.OracleClient:
                        strSql = "select * from " + mTableName + " where " + mKeyField.FieldName + "=:" + mKeyField.FieldName;
                        break;
                    case global::Alvorio.Data.ProviderType.SqlClient:
                        strSql = "select * from " + mTableName + "  with (nolock) where " + mKeyField.FieldName + "=@" + mKeyField.FieldName;
                        break;
                    case global::Alvorio.Data.ProviderType.Sqlite:
                        strSql = "select * from " + mTableName + " where " + mKeyField.FieldName + "=@" + mKeyField.FieldName;
                        break;
                }
            }
            else
            {
                switch (DBProviderType)
                {
                    case global::Alvorio.Data.ProviderType.Access2007:
                        strSql = "select * from " + mTableName + " where 0=1";
                        break;
                    case global::Alvorio.Data.ProviderType.OracleClient:
                        strSql = "select * from " + mTableName + " where 0=1";
                        break;
                    case global::Alvorio.Data.ProviderType.SqlClient:
                        strSql = "select * from " + mTableName + " with (nolock) where 0=1";
                        break;
                    case global::Alvorio.Data.ProviderType.Sqlite:
                        strSql = "select * from " + mTableName + " where 0=1";
                        break;
                }
            }

            
            bool blnOpen = false;
            try
            {
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                    blnOpen = true;
                }

                var cmdSelect = conn.CreateCommand();
                cmdSelect.CommandText = strSql;
                // The key parameter is added in both cases, even though the `0=1` query does not
                // reference it.
                db.AddInParameter(cmdSelect, mKeyField.FieldName, DataTypeConverter.GetDbType(mKeyField.FieldType), mKeyField.FieldValue);

                DataTable dtValues = db.ExecuteDataSet(cmdSelect).Tables[0];

                foreach (DataColumn col in dtValues.Columns)
                {
                    mAllFields.Add(col.ColumnName, new DataField(col.ColumnName, col.DataType));
                }

                // Only the first returned row is used. DateTime columns are stored as their
                // `ToString()` text, and all other values are stored as returned, including
                // `DBNull`.
                if (dtValues.Rows.Count > 0)
                {
                    mHasFilled = true;
                    foreach (DataColumn col in dtValues.Columns)
                    {
                        if (col.DataType == System.Type.GetType("System.DateTime"))
                        {
                            mAllFields[col.ColumnName].FieldValue = dtValues.Rows[0][col.ColumnName].ToString();
                        }
                        else
                        {
                            mAllFields[col.ColumnName].FieldValue = dtValues.Rows[0][col.ColumnName];
                        }

                    }
                }
                else
                {
                    mHasFilled = false;
                }
            }
            catch (Exception err)
            {

                throw err;
            }
            finally
            {
                // Closes the connection only if this method opened it, so a connection passed in
                // already open stays open.
                if (blnOpen)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Loads the first row matching a raw condition string, or only the schema when the
        /// condition is empty. Unlike the key-based overload, DateTime values are kept as returned.
        /// </summary>
        private void FillDataRow_AllFields(string Condition)
        {
            Database db = DatabaseFactory.CreateDatabase(mConnectionString, mProviderName);
            mAllFields = new System.Collections.Generic.Dictionary<string, DataField>(System.StringComparer.CurrentCultureIgnoreCase);

            string strSql;
            if (DBProviderType == global::Alvorio.Data.ProviderType.SqlClient)
            {
                if (Condition != "")
                {
                    strSql = "select * from " + mTableName + " with (nolock) where " + Condition;
                }
                else
                {
                    strSql = "select * from " + mTableName + " with (nolock) where 0=1";
                }

            }
            else
            {
                if (Condition != "")
                {
                    strSql = "select * from " + mTableName + "  where " + Condition;
                }
                else
                {
                    strSql = "select * from " + mTableName + "  where 0=1";
                }
            }
            var cmdSelect = db.GetSqlStringCommand(strSql);
            DataTable dtValues = db.ExecuteDataSet(cmdSelect).Tables[0];

            foreach (DataColumn col in dtValues.Columns)
            {
                mAllFields.Add(col.ColumnName, new DataField(col.ColumnName, col.DataType));
            }

            if (dtValues.Rows.Count > 0)
            {
                mHasFilled = true;
                foreach (DataColumn col in dtValues.Columns)
                {
                    mAllFields[col.ColumnName].FieldValue = dtValues.Rows[0][col.ColumnName];
                }
            }
            else
            {
                mHasFilled = false;
            }
        }

        /// <summary>   去除strRaw最后一个字符如果为strChar </summary>
        private string RemoveLastChar(string strRaw, string strChar)
        {
            // Example: `("a,b,", ",")` returns `a,b`, while `"a,b"` is returned unchanged. Removal
            // starts at the last occurrence of `strChar`.
            string strTemp;

            strTemp = strRaw;
            if (strRaw.EndsWith(strChar))
            {
                strTemp = strRaw.Remove(strRaw.LastIndexOf(strChar));
            }
            return strTemp;
        }

        private bool IsOracleClobField(Database db, DataField saveField)
        {
            // True only under the Oracle factory for a flagged column. The field must exist in
            // `mAllFields`, which every caller checks first.
            if ((db.DbProviderFactory.ToString() == "System.Data.OracleClient.OracleClientFactory") && (mAllFields[saveField.FieldName].ClobField)) return true;

            return false;
        }
        #endregion

        #endregion
    }
}
