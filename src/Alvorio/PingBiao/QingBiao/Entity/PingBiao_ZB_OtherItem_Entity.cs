/*
 * Loads "other item" rows for a BiaoDuan from the database and turns them into entities of this
 * same class, which also act as plain data holders. Both GetItems overloads get the connection
 * from the QingBiaoBase passed to the constructor. Each picks a parameter placeholder style from
 * the provider, joins the item table to the DANWEIGC and SinglePro tables, and copies the non-null
 * columns into new entities that share the same QingBiaoBase. Items are keyed by OrderNum. The
 * first overload also groups them by DANWEIGCNO, and the second filters to one DANWEIGCNO. A
 * repeated OrderNum marks both the stored item and the rejected row as duplicates.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Alvorio.PingBiao.QingBiao.Entity
{
    [Serializable]
    public class PingBiao_ZB_OtherItem
    {
        /// <summary>
        /// The qbBase passed here is the only way GetItems reaches a database. If it is null,
        /// either GetItems overload throws at m_qbBase.Db. Isduplicate starts false and changes
        /// only when GetItems detects a key clash.
        /// </summary>
        public PingBiao_ZB_OtherItem(QingBiaoBase qbBase)
        {
            this.Isduplicate = false;
            this.m_qbBase = qbBase;
        }

        private string m_BelongXiaQuCode;
        private string m_OperateUserName;
        private DateTime m_OperateDate;
        private int m_Row_ID;
        private string m_YearFlag;
        private string m_RowGuid;
        private string m_BiaoDuanGuid;
        private string m_OrderNum;
        private string m_OtherItemName;
        private string m_OtherItemType;
        private decimal m_TotalPrice;
        private string m_Remark;
        private string m_DANWEIGCNO;
        private string m_DanWeiGCName;
        private string m_DW;
        private string m_DanWeiGuid;
        private string m_DanWeiName;
        private string m_GCType;
        /// <summary>
        /// Every entity built by GetItems receives this same reference, so loaded items can run
        /// GetItems again against the same database.
        /// </summary>
        private QingBiaoBase m_qbBase;

        /// <summary>
        /// Backing field for Isduplicate. GetItems sets it on both the item already stored under an
        /// OrderNum and the later row that collided with it.
        /// </summary>
        private bool m_Isduplicate;
        /// <summary>
        /// 判定是否重复
        /// </summary>
        public bool Isduplicate
        {
            get { return m_Isduplicate; }
            set { m_Isduplicate = value; }
        }

        public string BelongXiaQuCode
        {
            get { return m_BelongXiaQuCode; }
            set { m_BelongXiaQuCode = value; }
        }
        
        public string OperateUserName
        {
            get { return m_OperateUserName; }
            set { m_OperateUserName = value; }
        }
        
        public System.DateTime OperateDate
        {
            get { return m_OperateDate; }
            set { m_OperateDate = value; }
        }
        
        public int Row_ID
        {
            get { return m_Row_ID; }
            set { m_Row_ID = value; }
        }
        
        public string YearFlag
        {
            get { return m_YearFlag; }
            set { m_YearFlag = value; }
        }
        
        public string RowGuid
        {
            get { return m_RowGuid; }
            set { m_RowGuid = value; }
        }
        

        /// <summary>
        /// BiaoDuan_ZB的GUID
        /// </summary>
        public string BiaoDuanGuid
        {
            get { return m_BiaoDuanGuid; }
            set { m_BiaoDuanGuid = value; }
        }

        public string OrderNum
        {
            get { return m_OrderNum; }
            set { m_OrderNum = value; }
        }

        public string OtherItemName
        {
            get { return m_OtherItemName; }
            set { m_OtherItemName = value; }
        }

        public string OtherItemType
        {
            get { return m_OtherItemType; }
            set { m_OtherItemType = value; }
        }

        public decimal TotalPrice
        {
            get { return m_TotalPrice; }
            set { m_TotalPrice = value; }
        }

        public string Remark
        {
            get { return m_Remark; }
            set { m_Remark = value; }
        }

        /// <summary>
        /// UnitGcNo is filled from the DANWEIGCNO column, so it carries the joined DANWEIGC number
        /// rather than a column of the item table.
        /// </summary>
        public string UnitGcNo
        {
            get { return m_DANWEIGCNO; }
            set { m_DANWEIGCNO = value; }
        }

        public string DanWeiGCName
        {
            get { return m_DanWeiGCName; }
            set { m_DanWeiGCName = value; }
        }

        /// <summary>
        /// UnitShortName is filled from the DW column returned by the query.
        /// </summary>
        public string UnitShortName
        {
            get { return m_DW; }
            set { m_DW = value; }
        }

        public string DanWeiGuid
        {
            get { return m_DanWeiGuid; }
            set { m_DanWeiGuid = value; }
        }

        public string DanWeiName
        {
            get { return m_DanWeiName; }
            set { m_DanWeiName = value; }
        }

        public string GCType
        {
            get { return m_GCType; }
            set { m_GCType = value; }
        }

		/// <summary>
		/// 添充其他费用项，结构为Dictionary<DANWEIGCNO,Dictionary<OrderNum,OtherItem>>
		/// </summary>
		/// <param name="BiaoDuanGuid"></param>
		/// <returns></returns>
		public Dictionary<string, Dictionary<string, PingBiao_ZB_OtherItem>> GetItems(string BiaoDuanGuid)
		{
			// The outer key is the DANWEIGCNO text, and the inner key is OrderNum. An empty result
			// means no row matched the BiaoDuanGuid through all three inner joins.
			Dictionary<string, Dictionary<string, PingBiao_ZB_OtherItem>> rslt = new Dictionary<string, Dictionary<string, PingBiao_ZB_OtherItem>>();

			Microsoft.Practices.EnterpriseLibrary.Data.Database db = m_qbBase.Db;
			string sqlStr = "";
			// The provider is recognised by comparing the factory's ToString with a type name. The
			// three SQL texts differ only in placeholder syntax: "?" for OleDb, "@name" for
			// SqlClient and ":name" for any other provider.
			if (db.DbProviderFactory.ToString() == "System.Data.OleDb.OleDbFactory")//如果是OLEDB访问(ACCESS)
			{
				sqlStr = "select";
				sqlStr += " d.DANWEIGCNO,d.DanWeiGCName,";
				sqlStr += " e.DW,e.DanWeiGuid,e.DanWeiName,a.*";
				sqlStr += " from PingBiao_ZB_OtherItem A";
				// These are inner joins, so an item whose BiaoDuan has no matching DANWEIGC or
				// SinglePro row is left out of the result entirely.
				sqlStr += " inner join BiaoDuan_ZB B on B.RowGuid = A.BiaoDuanGuid";
				sqlStr += " inner join Project_DANWEIGC D on B.DANWEIGCGuid = D.DANWEIGCGuid";
				sqlStr += " inner join Project_SinglePro E on D.SinProId = E.SinProId";
				sqlStr += " where A.BiaoDuanGuid = ?";
			}
			else if (db.DbProviderFactory.ToString() == "System.Data.SqlClient.SqlClientFactory")//如果是SQL Server
			{
				sqlStr = "select";
				sqlStr += " d.DANWEIGCNO,d.DanWeiGCName,";
				sqlStr += " e.DW,e.DanWeiGuid,e.DanWeiName,a.*";
				sqlStr += " from PingBiao_ZB_OtherItem A";
				sqlStr += " inner join BiaoDuan_ZB B on B.RowGuid = A.BiaoDuanGuid";
				sqlStr += " inner join Project_DANWEIGC D on B.DANWEIGCGuid = D.DANWEIGCGuid";
				sqlStr += " inner join Project_SinglePro E on D.SinProId = E.SinProId";
				sqlStr += " where A.BiaoDuanGuid = @BiaoDuanGuid";
			}
			else
			{
				sqlStr = "select";
				sqlStr += " d.DANWEIGCNO,d.DanWeiGCName,";
				sqlStr += " e.DW,e.DanWeiGuid,e.DanWeiName,a.*";
				sqlStr += " from PingBiao_ZB_OtherItem A";
				sqlStr += " inner join BiaoDuan_ZB B on B.RowGuid = A.BiaoDuanGuid";
				sqlStr += " inner join Project_DANWEIGC D on B.DANWEIGCGuid = D.DANWEIGCGuid";
				sqlStr += " inner join Project_SinglePro E on D.SinProId = E.SinProId";
				sqlStr += " where A.BiaoDuanGuid = :BiaoDuanGuid";				
			}

			System.Data.Common.DbCommand dbcmd = db.GetSqlStringCommand(sqlStr);
			// A CommandTimeout of 0 lets the command wait without limit instead of the provider's
			// default timeout.
			dbcmd.CommandTimeout = 0;
			// One parameter fills the single placeholder. For OleDb the "?" is positional, so only
			// the value matters.
			db.AddInParameter(dbcmd, "BiaoDuanGuid", System.Data.DbType.String, BiaoDuanGuid);
			// The using block disposes the reader once the loop ends or throws, before the command
			// is disposed below.
			using (System.Data.IDataReader idr = db.ExecuteReader(dbcmd))
			{
				while (idr.Read())
				{
					// ToString turns a DBNull number into an empty string, so rows without a
					// DANWEIGCNO are grouped together under "".
					string DANWEIGCNO = idr["DANWEIGCNO"].ToString();
					Dictionary<string, PingBiao_ZB_OtherItem> orderNumOtherItemTable = null;
					// Get-or-create step: the first row for a DANWEIGCNO creates and registers its
					// inner dictionary, and later rows reuse it.
					if (rslt.ContainsKey(DANWEIGCNO))
					{
						orderNumOtherItemTable = rslt[DANWEIGCNO];
					}
					else
					{
						orderNumOtherItemTable = new Dictionary<string, PingBiao_ZB_OtherItem>();
						rslt.Add(DANWEIGCNO, orderNumOtherItemTable);
					}
					
					// Each row gets a fresh entity sharing m_qbBase. BiaoDuanGuid is taken from
					// the argument rather than from the row.
					PingBiao_ZB_OtherItem otherItem = new PingBiao_ZB_OtherItem(m_qbBase);
					otherItem.BiaoDuanGuid = BiaoDuanGuid;
					// Each column is copied only when it is not DBNull. Otherwise the property
					// keeps its default, which is null for strings.
					if (!System.Convert.IsDBNull(idr["OrderNum"]))
					{
						otherItem.OrderNum = System.Convert.ToString(idr["OrderNum"]);
					}
					if (!System.Convert.IsDBNull(idr["OtherItemName"]))
					{
						otherItem.OtherItemName = System.Convert.ToString(idr["OtherItemName"]);
					}
					if (!System.Convert.IsDBNull(idr["OtherItemType"]))
					{
						otherItem.OtherItemType = System.Convert.ToString(idr["OtherItemType"]);
					}
					// TotalPrice is guarded by ComFunction.IsDBNullOrEmpty before
					// Convert.ToDecimal. When that check skips the value, TotalPrice stays 0.
					if (!ComFunction.IsDBNullOrEmpty(idr["TotalPrice"]))
					{
						otherItem.TotalPrice = System.Convert.ToDecimal(idr["TotalPrice"]);
					}
					if (!System.Convert.IsDBNull(idr["Remark"]))
					{
						otherItem.Remark = System.Convert.ToString(idr["Remark"]);
					}
					if (!System.Convert.IsDBNull(idr["DANWEIGCNO"]))
					{
						otherItem.UnitGcNo = System.Convert.ToString(idr["DANWEIGCNO"]);
					}
					if (!System.Convert.IsDBNull(idr["DanWeiGCName"]))
					{
						otherItem.DanWeiGCName = System.Convert.ToString(idr["DanWeiGCName"]);
					}
					if (!System.Convert.IsDBNull(idr["DW"]))
					{
						otherItem.UnitShortName = System.Convert.ToString(idr["DW"]);
					}
					if (!System.Convert.IsDBNull(idr["DanWeiGuid"]))
					{
						otherItem.DanWeiGuid = System.Convert.ToString(idr["DanWeiGuid"]);
					}
					if (!System.Convert.IsDBNull(idr["DanWeiName"]))
					{
						otherItem.DanWeiName = System.Convert.ToString(idr["DanWeiName"]);
					}
					if (!System.Convert.IsDBNull(idr["DanWeiGCName"]))
					{
						otherItem.DanWeiGCName = System.Convert.ToString(idr["DanWeiGCName"]);
					}
					// Dictionary.Add throws on a repeated key and on a null key. For OrderNum
					// values "1","2","1", the dictionary keeps the first "1" marked duplicate and
					// "2" unmarked, and the second "1" is flagged but discarded. A row with a null
					// OrderNum is flagged and discarded, and nothing stored is touched.
					try
					{
						orderNumOtherItemTable.Add(otherItem.OrderNum, otherItem);
					}
					catch
					{
						if (otherItem.OrderNum != null)
						{
							orderNumOtherItemTable[otherItem.OrderNum].Isduplicate = true;
						}
						otherItem.Isduplicate = true;
					}
				}
			}
			// The command is disposed only after the reader's using block has closed the reader.
			dbcmd.Dispose();
			dbcmd = null;
			return rslt;
		}

		/// <summary>
		/// 获取其他费用项，结构为Dictionary<OrderNum,OtherItem>
		/// </summary>
		/// <param name="BiaoDuanGuid"></param>
		/// <param name="DANWEIGCNO"></param>
		/// <returns></returns>
		public Dictionary<string, PingBiao_ZB_OtherItem> GetItems(string BiaoDuanGuid, string DANWEIGCNO)
		{
			// Flat result keyed by OrderNum for a single DANWEIGCNO of the given BiaoDuan. It is
			// empty when nothing matches both filters.
			Dictionary<string, PingBiao_ZB_OtherItem> rslt = new Dictionary<string, PingBiao_ZB_OtherItem>();

			Microsoft.Practices.EnterpriseLibrary.Data.Database db = m_qbBase.Db;
			string sqlStr = "";
			if (db.DbProviderFactory.ToString() == "System.Data.OleDb.OleDbFactory")//如果是OLEDB访问(ACCESS)
			{
				// The aliases are swapped relative to the first overload: E is Project_DANWEIGC
				// and D is Project_SinglePro. The item's own DW is renamed OtherItemDW, so
				// row["DW"] reads the SinglePro value. OtherItemDW is not read below.
				sqlStr = "select a.OrderNum,a.OtherItemName,a.OtherItemType,a.DW as OtherItemDW,a.TotalPrice,a.Remark,";
				sqlStr += " e.DANWEIGCNO,e.DanWeiGCName,";
				sqlStr += " d.DW,d.DanWeiGuid,d.DanWeiName";
				sqlStr += " from PingBiao_ZB_OtherItem A";
				sqlStr += " inner join BiaoDuan_ZB B on B.RowGuid = A.BiaoDuanGuid";
				sqlStr += " inner join Project_DANWEIGC E on B.DANWEIGCGuid = E.DANWEIGCGuid";
				sqlStr += " inner join Project_SinglePro D on E.SinProId = D.SinProId";
				sqlStr += " where A.BiaoDuanGuid = ?";
				// With OleDb's positional "?" markers, BiaoDuanGuid must be added before
				// DANWEIGCNO, which the AddInParameter calls below do.
				sqlStr += " and E.DANWEIGCNO = ?";
			}
			else if (db.DbProviderFactory.ToString() == "System.Data.SqlClient.SqlClientFactory")//如果是SQL Server
			{
				sqlStr = "select a.OrderNum,a.OtherItemName,a.OtherItemType,a.DW as OtherItemDW,a.TotalPrice,a.Remark,";
				sqlStr += " e.DANWEIGCNO,e.DanWeiGCName,";
				sqlStr += " d.DW,d.DanWeiGuid,d.DanWeiName";
				sqlStr += " from PingBiao_ZB_OtherItem A";
				sqlStr += " inner join BiaoDuan_ZB B on B.RowGuid = A.BiaoDuanGuid";
				sqlStr += " inner join Project_DANWEIGC E on B.DANWEIGCGuid = E.DANWEIGCGuid";
                sqlStr += " inner join Project_SinglePro D on E.SinProId = D.SinProId";
				sqlStr += " where A.BiaoDuanGuid = @BiaoDuanGuid";
				sqlStr += " and E.DANWEIGCNO = @DANWEIGCNO";
			}
			else
			{
				sqlStr = "select a.OrderNum,a.OtherItemName,a.OtherItemType,a.DW as OtherItemDW,a.TotalPrice,a.Remark,";
				sqlStr += " e.DANWEIGCNO,e.DanWeiGCName,";
				sqlStr += " d.DW,d.DanWeiGuid,d.DanWeiName";
				sqlStr += " from PingBiao_ZB_OtherItem A";
				sqlStr += " inner join BiaoDuan_ZB B on B.RowGuid = A.BiaoDuanGuid";
				sqlStr += " inner join Project_DANWEIGC E on B.DANWEIGCGuid = E.DANWEIGCGuid";
                sqlStr += " inner join Project_SinglePro D on E.SinProId = D.SinProId";
                sqlStr += " where A.BiaoDuanGuid = :BiaoDuanGuid";
                sqlStr += " and E.DANWEIGCNO = :DANWEIGCNO";
            }

            System.Data.Common.DbCommand dbcmd = db.GetSqlStringCommand(sqlStr);
            // A value of 0 removes the command timeout, as in the first overload.
            dbcmd.CommandTimeout = 0;
            db.AddInParameter(dbcmd, "BiaoDuanGuid", System.Data.DbType.String, BiaoDuanGuid);
            db.AddInParameter(dbcmd, "DANWEIGCNO", System.Data.DbType.String, DANWEIGCNO);
            // ExecuteDataView loads every matching row into memory before the loop, unlike the
            // streaming reader in the first overload.
            System.Data.DataTable dt = db.ExecuteDataView(dbcmd).Table;
            foreach (System.Data.DataRow row in dt.Rows)
            {
                // Each row becomes a new entity sharing m_qbBase, with BiaoDuanGuid copied from
                // the argument.
                PingBiao_ZB_OtherItem otherItem = new PingBiao_ZB_OtherItem(m_qbBase);
                otherItem.BiaoDuanGuid = BiaoDuanGuid;
                if (!System.Convert.IsDBNull(row["OrderNum"]))
                {
                    otherItem.OrderNum = System.Convert.ToString(row["OrderNum"]);
                }
                if (!System.Convert.IsDBNull(row["OtherItemName"]))
                {
                    otherItem.OtherItemName = System.Convert.ToString(row["OtherItemName"]);
                }
                if (!System.Convert.IsDBNull(row["OtherItemType"]))
                {
                    otherItem.OtherItemType = System.Convert.ToString(row["OtherItemType"]);
                }
                // A TotalPrice skipped by ComFunction.IsDBNullOrEmpty leaves the property at 0.
                if (!ComFunction.IsDBNullOrEmpty(row["TotalPrice"]))
                {
                    otherItem.TotalPrice = System.Convert.ToDecimal(row["TotalPrice"]);
                }
                if (!System.Convert.IsDBNull(row["Remark"]))
                {
                    otherItem.Remark = System.Convert.ToString(row["Remark"]);
                }
                if (!System.Convert.IsDBNull(row["DANWEIGCNO"]))
                {
                    otherItem.UnitGcNo = System.Convert.ToString(row["DANWEIGCNO"]);
                }
                if (!System.Convert.IsDBNull(row["DanWeiGCName"]))
                {
                    otherItem.DanWeiGCName = System.Convert.ToString(row["DanWeiGCName"]);
                }
                if (!System.Convert.IsDBNull(row["DW"]))
                {
                    otherItem.UnitShortName = System.Convert.ToString(row["DW"]);
                }
                if (!System.Convert.IsDBNull(row["DanWeiGuid"]))
                {
                    otherItem.DanWeiGuid = System.Convert.ToString(row["DanWeiGuid"]);
                }
                if (!System.Convert.IsDBNull(row["DanWeiName"]))
                {
                    otherItem.DanWeiName = System.Convert.ToString(row["DanWeiName"]);
                }
                if (!System.Convert.IsDBNull(row["DanWeiGCName"]))
                {
                    otherItem.DanWeiGCName = System.Convert.ToString(row["DanWeiGCName"]);
                }
                // Duplicates are handled as in the first overload. The earliest row for an
                // OrderNum stays stored and is flagged, later rows are flagged and dropped, and
                // rows with a null OrderNum are flagged and dropped.
                try
                {
                    rslt.Add(otherItem.OrderNum, otherItem);
                }
                catch
                {
                    if (otherItem.OrderNum != null)
                    {
                        rslt[otherItem.OrderNum].Isduplicate = true;
                    }
                    otherItem.Isduplicate = true;
                }
            }
            // The command is released here. The DataTable stays usable because it holds its own
            // copy of the rows.
            dbcmd.Dispose();
            dbcmd = null;
            return rslt;
        }
    }
}
