using System.Data;
using Alvorio.ZTBIntelligentEvaluation.Common.ClmSpace;

namespace Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity
{
    /// <summary>
    /// 评委条件
    /// </summary>
    public class PingBiao_EPL : BaseDBEntity
    {
        /// <summary>
        /// 参数ID（即 RowGuid）
        /// </summary>
        public string sID
        {
            get { return RowGuid; }
            set { RowGuid = value; }
        }

        /// <summary>
        /// 条件编号
        /// </summary>
        public int iPara_IndexID
        {
            set { Record("iPara_IndexID", DbType.Int32, value); }
        }

        /// <summary>
        /// 所属评标办法设置的参数GUID
        /// </summary>
        public string sPara_GUID
        {
            set { Record("sPara_GUID", DbType.String, value); }
        }

        /// <summary>
        /// 排序
        /// </summary>
        public int iPara_Order
        {
            set { Record("iPara_Order", DbType.Int32, value); }
        }

        /// <summary>
        /// 条件说明
        /// </summary>
        public string sPara_Value1
        {
            set { Record("sPara_Value1", DbType.String, value); }
        }

        public override IBaseDBEntity FillEntity(IDataReader dataReader)
        {
            _rowGuid = dataReader["RowGuid"].ToString();
            _IsInit = true;
            return this;
        }

        protected override string GetTableFields()
        {
            return "*";
        }

        public override void Select(DBOperateBase dbOptBase)
        {
            new DBTableHelper<PingBiao_EPL>(dbOptBase).QueryTableEntity(delegate(IDataReader dataReader)
            {
                return (PingBiao_EPL)FillEntity(dataReader);
            }, GetSelectSqlCommand());
        }

        public override void Insert(DBOperateBase dbOptBase)
        {
            new DBTableHelper<PingBiao_EPL>(dbOptBase).ExecuteDBCommand(this, DBCmdType.Insert);
        }

        public override void Update(DBOperateBase dbOptBase)
        {
            new DBTableHelper<PingBiao_EPL>(dbOptBase).ExecuteDBCommand(this, DBCmdType.Update);
        }

        public override void Delete(DBOperateBase dbOptBase)
        {
            new DBTableHelper<PingBiao_EPL>(dbOptBase).ExecuteDBCommand(this, DBCmdType.Delete);
        }
    }
}
