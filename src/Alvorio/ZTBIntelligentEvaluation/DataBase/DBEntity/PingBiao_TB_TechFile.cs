/*
 * Maps one row of the PingBiao_TB_TechFile table onto an object and back. Each property setter
 * passes the column name, its DbType and the new value to the base class's Record before storing
 * the value in its backing field. FillEntity, by contrast, writes the fields directly from a data
 * reader and so does not go through Record. The instance methods Select, Insert, Update and Delete
 * hand this object to a DBTableHelper together with a command type or a generated query. The
 * static QueryOne and QueryList build the query from a caller's WHERE fragment and return one
 * entity or a list of them.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using Alvorio.ZTBIntelligentEvaluation.Common;
using Alvorio.ZTBIntelligentEvaluation.Common.ClmSpace;
using Alvorio.ZTBIntelligentEvaluation.Entity;

#endregion

/************************************************
 * 表 PingBiao_TB_TechFile 的实体类
 *
 ************************************************/

namespace Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity
{
    /// <summary>
    ///     实体类
    /// </summary>
    public

        partial class PingBiao_TB_TechFile : BaseDBEntity
    {
        /// <summary>
        /// Backing field for BiaoDuanGuid. Like every field below, it is set either through its
        /// property, which calls Record, or directly by FillEntity, which does not.
        /// </summary>
        private string _biaoDuanGuid;

        /// <summary>
        ///     字段：单位Guid
        /// </summary>
        private string _danWeiGuid;

        /// <summary>
        ///     字段：单位名称
        /// </summary>
        private string _danWeiName;

        /// <summary>
        ///     字段：文件目录
        /// </summary>
        private string _fileCatalog;

        /// <summary>
        ///     字段：文件Guid
        /// </summary>
        private string _fileGuid;

        /// <summary>
        ///     字段：文件名
        /// </summary>
        private string _fileName;

        /// <summary>
        ///     字段：文件类型
        /// </summary>
        private int _fileType;

        /// <summary>
        ///     字段：文件签名
        /// </summary>
        private string _fileSignature;

        /// <summary>
        ///     字段：签章验证KEY
        /// </summary>
        private string _pbSignatureKey;

        /// <summary>
        ///     字段：标书SID
        /// </summary>
        private string _pFCSID;

        /// <summary>
        ///     字段：CA类型
        /// </summary>
        private string _nType;

        /// <summary>
        ///     字段：tender文件Hash值
        /// </summary>
        private string _fileHash;

        /// <summary>
        ///     字段：文件夹路径
        /// </summary>
        private string _filePath;

        /// <summary>
        ///     字段：节点页码
        /// </summary>
        private int _nodePage;


        /// <summary>
        /// Exposes the BiaoDuanGuid column. Every property below repeats this getter and setter
        /// pattern with its own column name and DbType.
        /// </summary>
        public string BiaoDuanGuid
        {
            get
            {
                return _biaoDuanGuid;
            }
            set
            {
                // The string passed to Record is the column name, and it must match the name in
                // GetTableFields and the key read in FillEntity. Renaming a column means changing
                // all three places.
                Record("BiaoDuanGuid", DbType.String, value);
                _biaoDuanGuid = value;
            }
        }


        /// <summary>
        ///     属性：单位Guid
        /// </summary>
        public string DanWeiGuid
        {
            get
            {
                return _danWeiGuid;
            }
            set
            {
                Record("DanWeiGuid", DbType.String, value);
                _danWeiGuid = value;
            }
        }

        /// <summary>
        ///     属性：单位名称
        /// </summary>
        public string DanWeiName
        {
            get
            {
                return _danWeiName;
            }
            set
            {
                Record("DanWeiName", DbType.String, value);
                _danWeiName = value;
            }
        }

        /// <summary>
        ///     属性：文件目录
        /// </summary>
        public string FileCatalog
        {
            get
            {
                return _fileCatalog;
            }
            set
            {
                Record("FileCatalog", DbType.String, value);
                _fileCatalog = value;
            }
        }

        /// <summary>
        ///     属性：文件Guid
        /// </summary>
        public string FileGuid
        {
            get
            {
                return _fileGuid;
            }
            set
            {
                Record("FileGuid", DbType.String, value);
                _fileGuid = value;
            }
        }

        /// <summary>
        ///     属性：文件名
        /// </summary>
        public string FileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                Record("FileName", DbType.String, value);
                _fileName = value;
            }
        }

        /// <summary>
        ///     属性：文件类型
        /// </summary>
        public int FileType
        {
            get
            {
                return _fileType;
            }
            set
            {
                // FileType and NodePage are the only properties recorded as DbType.Int32. All
                // other properties are recorded as DbType.String.
                Record("FileType", DbType.Int32, value);
                _fileType = value;
            }
        }

        /// <summary>
        ///     属性：文件签名
        /// </summary>
        public string FileSignature
        {
            get
            {
                return _fileSignature;
            }
            set
            {
                Record("FileSignature", DbType.String, value);
                _fileSignature = value;
            }
        }

        /// <summary>
        ///     属性：签章验证KEY
        /// </summary>
        public string PbSignatureKey
        {
            get
            {
                return _pbSignatureKey;
            }
            set
            {
                Record("PbSignatureKey", DbType.String, value);
                _pbSignatureKey = value;
            }
        }

        /// <summary>
        ///     属性：标书SID
        /// </summary>
        public string PFCSID
        {
            get
            {
                return _pFCSID;
            }
            set
            {
                Record("PFCSID", DbType.String, value);
                _pFCSID = value;
            }
        }


        /// <summary>
        ///     属性：CA类型
        /// </summary>
        public string nType
        {
            get
            {
                return _nType;
            }
            set
            {
                // The property and the column keep the lower-case name nType. The string here must
                // match that spelling exactly, as GetTableFields and FillEntity use it.
                Record("nType", DbType.String, value);
                _nType = value;
            }
        }

        /// <summary>
        ///     属性：tender文件Hash值
        /// </summary>
        public string FileHash
        {
            get
            {
                return _fileHash;
            }
            set
            {
                Record("FileHash", DbType.String, value);
                _fileHash = value;
            }
        }

        /// <summary>
        ///     属性：文件夹路径
        /// </summary>
        public string FilePath
        {
            get
            {
                return _filePath;
            }
            set
            {
                Record("FilePath", DbType.String, value);
                _filePath = value;
            }
        }

        /// <summary>
        ///     属性：节点页码
        /// </summary>
        public int NodePage
        {
            get
            {
                return _nodePage;
            }
            set
            {
                Record("NodePage", DbType.Int32, value);
                _nodePage = value;
            }
        }


        /// <summary>
        ///     读取数据填充实体
        /// </summary>
        /// <param name="dataReader"></param>
        /// <returns></returns>
        public override IBaseDBEntity FillEntity(IDataReader dataReader)
        {
            // RowGuid is read without the null check the other columns get. A SQL NULL arrives as
            // DBNull.Value, whose ToString gives an empty string.
            _rowGuid =
                dataReader[
                    "RowGuid"].ToString();
            // A data reader reports SQL NULL as DBNull.Value rather than null, so this check
            // passes for NULL columns. The field then receives DBNull.Value.ToString(), which is
            // an empty string.
            if (dataReader["BiaoDuanGuid"] != null)
            {
                _biaoDuanGuid =
                    dataReader[
                        "BiaoDuanGuid"].ToString();
            }
            if (dataReader["DanWeiGuid"] != null)
            {
                _danWeiGuid =
                    dataReader[
                        "DanWeiGuid"].ToString();
            }
            if (dataReader["DanWeiName"] != null)
            {
                _danWeiName =
                    dataReader[
                        "DanWeiName"].ToString();
            }
            if (dataReader["FileCatalog"] != null)
            {
                _fileCatalog =
                    dataReader[
                        "FileCatalog"].ToString();
            }
            if (dataReader["FileGuid"] != null)
            {
                _fileGuid =
                    dataReader[
                        "FileGuid"].ToString();
            }
            if (dataReader["FileName"] != null)
            {
                _fileName =
                    dataReader[
                        "FileName"].ToString();
            }
            if (dataReader["FileType"] != null)
            {
                // The raw value is fetched as a string through CommonFunctions.GetDataReaderValue,
                // with "0" as the third argument, and then parsed with int.Parse. A stored 12
                // gives 12. A string that is not an integer throws FormatException, and a value
                // outside the Int32 range throws OverflowException.
                _fileType =
                    int.Parse(
                        CommonFunctions.GetDataReaderValue(dataReader, "FileType", "0"));
            }
            if (dataReader["FileSignature"] != null)
            {
                _fileSignature =
                    dataReader[
                        "FileSignature"].ToString();
            }
            if (dataReader["PbSignatureKey"] != null)
            {
                _pbSignatureKey =
                    dataReader[
                        "PbSignatureKey"].ToString();
            }
            if (dataReader["PFCSID"] != null)
            {
                _pFCSID =
                    dataReader[
                        "PFCSID"].ToString();
            }
            if (dataReader["nType"] != null)
            {
                _nType =
                    dataReader[
                        "nType"].ToString();
            }
            if (dataReader["FileHash"] != null)
            {
                _fileHash =
                    dataReader[
                        "FileHash"].ToString();
            }
            if (dataReader["FilePath"] != null)
            {
                _filePath =
                    dataReader[
                        "FilePath"].ToString();
            }
            if (dataReader["NodePage"] != null)
            {
                // Follows the same fetch-and-parse path as FileType. A page value read as "3"
                // becomes 3, and non-numeric text throws FormatException before _IsInit is set.
                _nodePage =
                    int.Parse(
                        CommonFunctions.GetDataReaderValue(dataReader, "NodePage", "0"));
            }
            // _IsInit is set only after every column has been copied, so an exception partway
            // through leaves it unchanged. Returning this lets the lambdas in Select, QueryOne and
            // QueryList cast the result straight back to this type.
            _IsInit = true;
            return this;
        }


        /// <summary>
        ///     需要读取的字段
        /// </summary>
        /// <returns></returns>
        protected override string GetTableFields()
        {
            // A comma-separated column list with no spaces. It holds the 14 properties' columns
            // plus RowGuid, which comes from the base class, and each name matches a key that
            // FillEntity reads from the reader.
            return
                "RowGuid,BiaoDuanGuid,DanWeiGuid,DanWeiName,FileCatalog,FileGuid,FileName,FileType,FileSignature,PbSignatureKey,PFCSID,nType,FileHash,FilePath,NodePage";
        }

        /// <summary>
        ///     查询View
        /// </summary>
        /// <param name="dbOptBase"></param>
        public override void Select(DBOperateBase dbOptBase)
        {
            // A helper typed to this entity is created for each call and bound to the caller's
            // database operation object.
            var table = new DBTableHelper<PingBiao_TB_TechFile>(dbOptBase);
            // The WHERE fragment is empty and the only parameter is the RowGuid entry of
            // dicDataCmdParameter. The fill lambda writes into this instance, so the matching row
            // is loaded into the current object, and the helper's return value is not kept.
            table.QueryTableEntity(dataReader => FillEntity(dataReader) as PingBiao_TB_TechFile, InitEntitySqlCmd("", dicDataCmdParameter["RowGuid"]),
                dicDataCmdParameter["RowGuid"]);
        }

        /// <summary>
        ///     添加记录
        /// </summary>
        /// <param name="dbOptBase"></param>
        public override void Insert(DBOperateBase dbOptBase)
        {
            var table = new DBTableHelper<PingBiao_TB_TechFile>(dbOptBase);
            // Passes this object and DBCmdType.Insert to the helper. Insert, Update and Delete
            // differ only in the command type they pass.
            table.ExecuteDBCommand(this, DBCmdType.Insert);
        }

        /// <summary>
        ///     修改记录
        /// </summary>
        /// <param name="dbOptBase"></param>
        public override void Update(DBOperateBase dbOptBase)
        {
            var table = new DBTableHelper<PingBiao_TB_TechFile>(dbOptBase);
            // Passes this object with DBCmdType.Update. The helper receives the whole entity,
            // including any values that went through Record.
            table.ExecuteDBCommand(this, DBCmdType.Update);
        }

        /// <summary>
        ///     删除记录
        /// </summary>
        /// <param name="dbOptBase"></param>
        public override void Delete(DBOperateBase dbOptBase)
        {
            var table = new DBTableHelper<PingBiao_TB_TechFile>(dbOptBase);
            // Passes this object with DBCmdType.Delete, using the same helper call as Insert and
            // Update.
            table.ExecuteDBCommand(this, DBCmdType.Delete);
        }


        #region 这部分是 静态方法

        /// <summary>
        ///     查询单个实体
        /// </summary>
        /// <param name="dbOptBase"></param>
        /// <param name="sSqlWhere">where字句,以 AND 打头.写实体中的字段名</param>
        /// <param name="p_lstCmdParameter">参数集合</param>
        public static PingBiao_TB_TechFile QueryOne(DBOperateBase dbOptBase, string sSqlWhere = "",
            params DBCmdParameter[] p_lstCmdParameter)
        {
            // One new entity serves both as the source of the SQL built by InitEntitySqlCmd and as
            // the single fill target. The caller gets back whatever QueryTableEntity returns.
            var entity = new PingBiao_TB_TechFile();
            var table = new DBTableHelper<PingBiao_TB_TechFile>(dbOptBase);
            return table.QueryTableEntity(dataReader =>
            {
                // Every row handed to this lambda is filled into the same instance created above.
                // Later rows therefore overwrite the fields written by earlier ones.
                return entity.FillEntity(dataReader) as PingBiao_TB_TechFile;
            }, entity.InitEntitySqlCmd(sSqlWhere, p_lstCmdParameter), p_lstCmdParameter);
        }


        /// <summary>
        ///     查询实体列表
        /// </summary>
        /// <param name="dbOptBase"></param>
        /// <param name="sSqlWhere">where字句,以 AND 打头.写实体中的字段名</param>
        /// <param name="p_lstCmdParameter">参数集合</param>
        public static List<PingBiao_TB_TechFile> QueryList(DBOperateBase dbOptBase, string sSqlWhere = "",
            params DBCmdParameter[] p_lstCmdParameter)
        {
            // This entity is used only to build the SQL through InitEntitySqlCmd. Rows are never
            // filled into it.
            PingBiao_TB_TechFile entity = new PingBiao_TB_TechFile();
            var table = new DBTableHelper<PingBiao_TB_TechFile>(dbOptBase);
            // QueryTableLstEntity receives three things: a factory, a fill callback that takes the
            // factory as sender, and the SQL built from the caller's WHERE fragment and
            // parameters.
            return table.QueryTableLstEntity(() =>
                {
                    // The factory returns a fresh entity on every call. It starts with default
                    // field values and has not yet been through FillEntity.
                    return new PingBiao_TB_TechFile();
                },
                (sender, dataReader) =>
                {
                    // Calling sender() runs the factory, so each row is filled into its own new
                    // object rather than a shared one. This is unlike QueryOne, which reuses a
                    // single instance.
                    return sender().FillEntity(dataReader) as PingBiao_TB_TechFile;
                },
                entity.InitEntitySqlCmd(sSqlWhere, p_lstCmdParameter), p_lstCmdParameter);
        }

        #endregion
    }
}
