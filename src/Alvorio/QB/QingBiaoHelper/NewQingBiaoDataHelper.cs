/*
 * Reads check results, bill rows and bid details out of a SQLite database and stores them in the
 * shared GlobalQingBiao state. No query text is written here: GetBsjcSqlInfo, GetKzjSqlInfo and
 * GetTbtzSqlInfo pick it from configured lists, preferring an entry for the current area code over
 * a "default" one. GetDataTable runs the query and DatabTableToList maps the rows onto objects by
 * column name. GetQingBiaoDate must run before the price comparison methods, because its bill
 * branch fills the static lists they read, and it calls them itself when IsShowKzj is set.
 * GetQingBiaoDate, BiddingFeature and the five GetQingBiao* comparison methods catch their own
 * exceptions and only log them, so callers get partly filled or empty results instead of errors.
 */
using Alvorio.PingBiao.QingBiao;
using Alvorio.QB.QingBiaoModel;
using Alvorio.ZTBIntelligentEvaluation.Common;
using Alvorio.ZTBIntelligentEvaluation.DataBase;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Alvorio.QB.QingBiaoHelper
{
    public class NewQingBiaoDataHelper
    {

        /// <summary>
        /// Every bill row from the 工程量清单 query, kept unfiltered even though the global list is
        /// narrowed. Only GetQingBiaoDate assigns it; the two unit price methods that read it throw
        /// a caught and logged NullReferenceException if it was never assigned.
        /// </summary>
        static List<QD_TB_QingDan> LstQDTBQingDan;
        /// <summary>
        /// Rows from the 措施项目清单 query. It is assigned only when that query is configured, and it is
        /// read by GetQingBiaoCSZongHeUnitPrice.
        /// </summary>
        static List<QD_TB_QingDan> LstQDCsfQingDan;
        /// <summary>
        /// Returns the first check entry for the table whose XiaQu contains the current area code.
        /// Failing that, it returns the first entry whose XiaQu contains "default", and null when
        /// neither exists. Callers treat null as no query being configured.
        /// </summary>
        public static QingBiao_Sql_BSJC GetBsjcSqlInfo(string tableName)
        {
            var listBsjc = GlobalQingBiao.gSql.newCheckSql.listNewCheckSqlBsjc.Where(k => k.Table == tableName && k.XiaQu.Contains(GlobalQingBiao.gPro.AreaCode)).ToList();
            if (listBsjc != null && listBsjc.Count > 0) return listBsjc.First();
            listBsjc = GlobalQingBiao.gSql.newCheckSql.listNewCheckSqlBsjc.Where(k => k.Table == tableName && k.XiaQu.Contains("default")).ToList();
            if (listBsjc != null && listBsjc.Count > 0) return listBsjc.First();
            return null;
        }

        /// <summary>
        /// Same two-step lookup as GetBsjcSqlInfo, keyed by Type over listNewCheckSqlKzj: an
        /// area-code match wins over a "default" match, and null means none.
        /// </summary>
        public static QingBiao_Sql_KZJ GetKzjSqlInfo(string type)
        {
            var listBsjc = GlobalQingBiao.gSql.newCheckSql.listNewCheckSqlKzj.Where(k => k.Type == type && k.XiaQu.Contains(GlobalQingBiao.gPro.AreaCode)).ToList();
            if (listBsjc != null && listBsjc.Count > 0) return listBsjc.First();
            listBsjc = GlobalQingBiao.gSql.newCheckSql.listNewCheckSqlKzj.Where(k => k.Type == type && k.XiaQu.Contains("default")).ToList();
            if (listBsjc != null && listBsjc.Count > 0) return listBsjc.First();
            return null;
        }


        /// <summary>
        /// Same two-step lookup as GetBsjcSqlInfo, keyed by Type over listNewCheckSqlTbtz.
        /// </summary>
        public static QingBiao_Sql_TBTZ GetTbtzSqlInfo(string type)
        {
            var listBsjc = GlobalQingBiao.gSql.newCheckSql.listNewCheckSqlTbtz.Where(k => k.Type == type && k.XiaQu.Contains(GlobalQingBiao.gPro.AreaCode)).ToList();
            if (listBsjc != null && listBsjc.Count > 0) return listBsjc.First();
            listBsjc = GlobalQingBiao.gSql.newCheckSql.listNewCheckSqlTbtz.Where(k => k.Type == type && k.XiaQu.Contains("default")).ToList();
            if (listBsjc != null && listBsjc.Count > 0) return listBsjc.First();
            return null;
        }
        /// <summary>
        /// 获取清标中使用的总数据
        /// </summary>
        /// <param name="db"></param>
        public static void GetQingBiaoDate(DBOperateBase db, bool IsShowKzj)
        {
            // Any exception ends the whole loop, so check items after the failing one stay
            // unloaded and the failure is only logged.
            try
            {
                QingBiao_Sql_BSJC bsjcSqlInfo = null;
                Dictionary<string, string> dicItemFrom = new Dictionary<string, string>();
                string sql = "";
                dicItemFrom.Add("清单记录遗漏", "LDJLYL");
                dicItemFrom.Add("清单记录重复", "LDJLCF");
                dicItemFrom.Add("缺少11版上限清单", "HSQJ");
                dicItemFrom.Add("缺少11版下限清单", "HSQX");
                dicItemFrom.Add("未计价或未综合计价清单", "WJJ");
                dicItemFrom.Add("单价和合价为0的清单", "DJHZ");
                dicItemFrom.Add("单价偏高无依据的清单", "PGWYJ");
                dicItemFrom.Add("单价偏低无依据的清单", "PDWYJ");
                dicItemFrom.Add("单价偏高的清单", "DJPG");
                dicItemFrom.Add("清单合价不符合计算规则", "DJJSZ");
                dicItemFrom.Add("项目编码重复", "HBCF");
                dicItemFrom.Add("量近似或量为 0 重复", "LLSCF");
                // This single read of CheckResult serves every error-list branch below. Each
                // branch filters listError in memory by the ErrorCode of its own config entry
                // instead of querying again.
                sql = "SELECT * From CheckResult WHERE ItemFrom in ('LDJLYL','LDJLCF','DJJSZ','WJJ','DJHZ','PGWYJ','PDWYJ','DJPG','HSQJ','HSQX','HBCF','LLSCF','MXBHL')";
                DataTable dtErrorCode = (DataTable)GetDataTable(db, sql);
                var listError = DatabTableToList<QD_Data_Errors>(dtErrorCode);
                // Only visible items whose ItemFrom is "BSJC" are loaded. Each item's Table
                // selects both its config entry and its branch of the switch.
                foreach (var item in GlobalQingBiao.gSet.showDQCheckInfo.Where(f => f.IsVisibility && f.ItemFrom == "BSJC").ToList())
                {
                    bsjcSqlInfo = GetBsjcSqlInfo(item.Table);
                    if (bsjcSqlInfo == null)
                    {
                        Log.Write2LogFiles("未获取到" + item.Mc + "的检查语句");
                        continue;
                    }
                    DataTable dt;
                    // Results are keyed by a fixed name for the listed tables and by item.Mc in
                    // the default branch. Assigning a key replaces any earlier list instead of
                    // merging with it.
                    var qdDataErrors = ((QingBiao_Date)GlobalQingBiao.gDate).DicQDDataErrors;
                    switch (item.Table)
                    {
                        case "LDJLYL":
                            // Exact match on the configured ErrorCode.
                            qdDataErrors["清单记录遗漏"] = listError.Where(s => s.ErrorCode == bsjcSqlInfo.ErrorCode).ToList();
                            Log.Write2LogFiles("清单记录遗漏数据读取完成");
                            break;
                        case "工程量清单":
                            // The full rows go into the static field, where the price comparisons
                            // read them, and are also appended to the global list.
                            dt = (DataTable)GetDataTable(db, bsjcSqlInfo.Sql);
                            LstQDTBQingDan = DatabTableToList<QD_TB_QingDan>(dt);
                            GlobalQingBiao.gDate.listQDTBQingDan.AddRange(LstQDTBQingDan);
                            // If no 措施项目清单 query is configured, LstQDCsfQingDan keeps whatever
                            // value it held before this call.
                            bsjcSqlInfo = GetBsjcSqlInfo("措施项目清单");
                            if (bsjcSqlInfo != null)
                            {
                                dt = (DataTable)GetDataTable(db, bsjcSqlInfo.Sql);
                                LstQDCsfQingDan = DatabTableToList<QD_TB_QingDan>(dt);
                                GlobalQingBiao.gDate.listQDTBQingDan.AddRange(LstQDCsfQingDan);
                            }
                            // The global list is cut down to rows in DanWeiGuid "2100001" whose Dj
                            // is 0. The static fields still hold every row for the comparisons
                            // below.
                            GlobalQingBiao.gDate.listQDTBQingDan = GlobalQingBiao.gDate.listQDTBQingDan.Where(x => x.Dj == 0 && x.DanWeiGuid == "2100001").ToList();
                            // Four of the result lists are replaced first.
                            // GetQingBiaoLaborUnitPrice only appends, so it depends on this reset.
                            // listKzjBj_CsfDj is not reset here because
                            // GetQingBiaoCSZongHeUnitPrice clears it itself.
                            if (IsShowKzj)
                            {
                                GlobalQingBiao.gDate.listKzjBj_TbZj = new List<string>();
                                GlobalQingBiao.gDate.listKzjBj_CsfHj = new List<string>();
                                GlobalQingBiao.gDate.listKzjBj_TbDj = new List<QingBiao_Data_KzjBj_TbDj>();
                                GlobalQingBiao.gDate.listKzjBj_RcjDj = new List<QingBiao_Data_KzjBj_RcjDj>();
                                GetQingBiaoTbZj(db);
                                GetQingBiaoZongHeUnitPrice(db);
                                GetQingBiaoLaborUnitPrice(db);
                                GetQingBiaoCSZongHeUnitPrice(db);
                                GetQingBiaoCsfHj(db);
                                GlobalQingBiao.gPro.IsKzj = true;
                            }
                            Log.Write2LogFiles("工程量清单数据读取完成");
                            break;
                        case "LDJLCF":
                            qdDataErrors["清单记录重复"] = listError.Where(s => s.ErrorCode == bsjcSqlInfo.ErrorCode).ToList();
                            Log.Write2LogFiles("清单记录重复数据读取完成");
                            break;
                        case "措施项目":
                            dt = (DataTable)GetDataTable(db, bsjcSqlInfo.Sql);
                            GlobalQingBiao.gDate.listQDCsXmQingDan = DatabTableToList<QD_CsXm_QingDan>(dt);
                            Log.Write2LogFiles("措施项目数据读取完成");
                            break;
                        case "WJJ":
                            qdDataErrors["未计价或未综合计价清单"] = listError.Where(s => s.ErrorCode == bsjcSqlInfo.ErrorCode).ToList();
                            Log.Write2LogFiles("未计价或未综合计价清单数据读取完成");
                            break;
                        case "DJHZ":
                            // The configured ErrorCode is matched with Contains, so one entry can
                            // cover several codes. Only rows whose IsOK is 0 are kept.
                            qdDataErrors["单价和合价为0的清单"] = listError.Where(s => bsjcSqlInfo.ErrorCode.Contains(s.ErrorCode) && s.IsOK == 0).ToList();
                            Log.Write2LogFiles("单价和合价为0的清单数据读取完成");
                            break;
                        case "HBCF":
                            // Prefix match: every error code that starts with the configured code
                            // is collected here.
                            qdDataErrors["项目编码重复"] = listError.Where(s => s.ErrorCode.StartsWith(bsjcSqlInfo.ErrorCode)).ToList();
                            Log.Write2LogFiles("项目编码重复数据读取完成");
                            break;
                        default:
                            //其他检查项：按检查项自己的语句取出，以检查项名称为键
                            dt = (DataTable)GetDataTable(db, bsjcSqlInfo.Sql);
                            qdDataErrors[item.Mc] = DatabTableToList<QD_Data_Errors>(dt);
                            Log.Write2LogFiles(item.Mc + "数据读取完成");
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write2LogFiles("--b3--" + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }


        /// <summary>
        /// 获取DataTable数据
        /// </summary>
        /// <param name="db"></param>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static DataTable GetDataTable(DBOperateBase db, string sql)
        {
            // The command gets a 600-second timeout. Fill opens the connection if it is closed and
            // closes it again if it opened it; CloseConn afterwards also closes a connection that
            // was already open. The returned table stays usable after the connection is closed.
            SQLiteDataAdapter da = new SQLiteDataAdapter(sql, (SQLiteConnection)db.Connection);
            da.SelectCommand.CommandTimeout = 600;
            DataTable dt = new DataTable();
            da.Fill(dt);
            db.CloseConn();
            return dt;
        }

        /// <summary>
        /// 将DataTable转换为List
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static List<TResult> DatabTableToList<TResult>(DataTable dt) where TResult : class, new()
        {
            var List = new List<TResult>();
            var prlist = new List<PropertyInfo>();
            // Only properties whose name matches a column are mapped. Other properties keep their
            // default values, and a missing column is not an error.
            Array.ForEach<PropertyInfo>(typeof(TResult).GetProperties(), p => { if (dt.Columns.IndexOf(p.Name) != -1) prlist.Add(p); });
            foreach (DataRow row in dt.Rows)
            {
                var ob = new TResult();
                prlist.ForEach(p => {
                    // DBNull cells are skipped, so the property keeps its default. Any other value
                    // is assigned as is without conversion, so its runtime type must fit the
                    // property type or SetValue throws (for example an Int64 cell into an int
                    // property).
                    if (row[p.Name] != DBNull.Value)
                        p.SetValue(ob, row[p.Name], null);
                });
                List.Add(ob);
            }

            return List;
        }

        /// <summary>
        /// Resets gTbtz_Qdxx and fills it with bid summary strings and with one message entry per
        /// row of the BiaoDuanMessage query.
        /// </summary>
        public static void BiddingFeature(DBOperateBase _db)
        {
            try
            {
                ((QingBiao_Date)GlobalQingBiao.gDate).gTbtz_Qdxx = new QingBiao_Data_TbTz_Qdxx();
                // A new object is created before any query runs, so values from an earlier call
                // never survive. All five strings start empty.
                var qdxx = (QingBiao_Data_TbTz_Qdxx)((QingBiao_Date)GlobalQingBiao.gDate).gTbtz_Qdxx;
                qdxx.listTbTz_QingDanMessage = new List<QingBiao_Data_TbTz_QingDanMessage>();
                qdxx.qdxmmc = "";
                qdxx.qdzbdl = "";
                qdxx.qdtbdw = "";
                qdxx.qdtbzj = "";
                qdxx.qdbdbm = "";
                QingBiao_Sql_TBTZ tbtzSqlInfo = null;
                DataTable dt = null;
                // The summary strings are read only when the area code equals "AREA_CODE"; for any
                // other area they stay empty.
                if (GlobalQingBiao.gPro.AreaCode == "AREA_CODE")
                {
                    tbtzSqlInfo = GetTbtzSqlInfo("BiaoDuanDatabase");

                    if (tbtzSqlInfo == null)
                    {
                        // A missing config entry throws. The catch below logs it and blanks the
                        // strings.
                        throw new Exception("148 " + "内部数据有误,请通过“检查更新”重新检查并登陆");
                    }
                    dt = (DataTable)GetDataTable(_db, tbtzSqlInfo.Sql);
                    if (dt.Rows.Count > 0)
                    {
                        // The project name comes from column 1 of the first row. After that, rows
                        // act as key/value pairs: column 0 holds the tag (TBZJ, ZBDL or TBDW) and
                        // column 2 the value. Unknown tags are ignored, and a repeated tag keeps
                        // its last value.
                        qdxx.qdxmmc = dt.Rows[0][1].ToString();
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (dt.Rows[i][0].ToString() == "TBZJ")
                                qdxx.qdtbzj = dt.Rows[i][2].ToString();
                            else if (dt.Rows[i][0].ToString() == "ZBDL")
                                qdxx.qdzbdl = dt.Rows[i][2].ToString();
                            else if (dt.Rows[i][0].ToString() == "TBDW")
                                qdxx.qdtbdw = dt.Rows[i][2].ToString();
                        }
                    }
                    else
                    {
                        qdxx.qdxmmc = "";
                        qdxx.qdzbdl = "";
                        qdxx.qdtbdw = "";
                        qdxx.qdtbzj = "";
                    }
                    qdxx.qdbdbm = "";
                }

                tbtzSqlInfo = GetTbtzSqlInfo("BiaoDuanMessage");

                if (tbtzSqlInfo == null)
                {
                    throw new Exception("133 " + "内部数据有误,请通过“检查更新”重新检查并登陆");
                }
                dt = (DataTable)GetDataTable(_db, tbtzSqlInfo.Sql);
                // Each row becomes one entry numbered Xh from 1 and read from columns 0 to 3 by
                // position, so the query's column order matters. If an exception happens midway,
                // the entries already added stay in the list.
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    var item = new QingBiao_Data_TbTz_QingDanMessage();
                    item.Xh = i + 1;
                    item.DwgcNo = dt.Rows[i][0].ToString();
                    item.Dwgc = dt.Rows[i][1].ToString();
                    item.Qdjmssh = dt.Rows[i][2].ToString();
                    item.MachineMac = dt.Rows[i][3].ToString();
                    qdxx.listTbTz_QingDanMessage.Add(item);
                }
            }
            catch (Exception ex)
            {
                // Only the five strings are blanked. Message entries added before the failure
                // remain.
                Log.Write2LogFiles("--Bidding20--" + ex.Message + Environment.NewLine + ex.StackTrace);
                ((QingBiao_Data_TbTz_Qdxx)((QingBiao_Date)GlobalQingBiao.gDate).gTbtz_Qdxx).qdxmmc = "";
                ((QingBiao_Data_TbTz_Qdxx)((QingBiao_Date)GlobalQingBiao.gDate).gTbtz_Qdxx).qdzbdl = "";
                ((QingBiao_Data_TbTz_Qdxx)((QingBiao_Date)GlobalQingBiao.gDate).gTbtz_Qdxx).qdtbdw = "";
                ((QingBiao_Data_TbTz_Qdxx)((QingBiao_Date)GlobalQingBiao.gDate).gTbtz_Qdxx).qdtbzj = "";
                ((QingBiao_Data_TbTz_Qdxx)((QingBiao_Date)GlobalQingBiao.gDate).gTbtz_Qdxx).qdbdbm = "";
            }
        }

        /// <summary>
        /// 获取清标中使用的投标总价
        /// </summary>
        /// <param name="_db"></param>
        public static void GetQingBiaoTbZj(DBOperateBase _db)
        {
            try
            {
                // The list ends up as [TBZJ value, other row value, ratio], or with fewer items
                // when an exception stops the method early.
                GlobalQingBiao.gDate.listKzjBj_TbZj.Clear();
                QingBiao_Sql_KZJ KzjSqlInfo = null;
                KzjSqlInfo = GetKzjSqlInfo("TbZj");
                if (KzjSqlInfo == null)
                {
                    throw new Exception("内部数据有误,请通过“检查更新”重新检查并登陆");
                }
                DataTable dt = (DataTable)GetDataTable(_db, string.Format(KzjSqlInfo.Sql));
                double y = 0, QingDan = 0;
                // Each row's column 1 is appended, but the number is parsed from list index 0 or
                // 1, not from the current row. The query is therefore expected to return the TBZJ
                // row first and one other row second. If the other row comes first, index 1 does
                // not exist yet, and the caught exception leaves one item in the list.
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    if (dt.Rows[i][0].ToString() == "TBZJ")
                    {
                        GlobalQingBiao.gDate.listKzjBj_TbZj.Add(dt.Rows[i][1].ToString());
                        if (!String.IsNullOrEmpty(GlobalQingBiao.gDate.listKzjBj_TbZj[0])) y = Convert.ToDouble(GlobalQingBiao.gDate.listKzjBj_TbZj[0]);//工程报价合计
                    }
                    else
                    {
                        GlobalQingBiao.gDate.listKzjBj_TbZj.Add(dt.Rows[i][1].ToString());
                        if (!String.IsNullOrEmpty(GlobalQingBiao.gDate.listKzjBj_TbZj[1])) QingDan = Convert.ToDouble(GlobalQingBiao.gDate.listKzjBj_TbZj[1]);//清单小计
                    }
                }
                // A zero base gives "--" instead of dividing by zero. Example: y = 110 and QingDan
                // = 100 give (110 − 100) / 100 = "0.10".
                if (QingDan == 0)
                {
                    GlobalQingBiao.gDate.listKzjBj_TbZj.Add("--");
                    return;
                }
                GlobalQingBiao.gDate.listKzjBj_TbZj.Add(((y - QingDan) / QingDan).ToString("#0.00"));
            }
            catch (Exception ex)
            {
                Log.Write2LogFiles("--b17--" + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// 获取清标中使用的清标综合单价合计
        /// </summary>
        /// <param name="_db"></param>
        public static void GetQingBiaoZongHeUnitPrice(DBOperateBase _db)
        {
            try
            {
                // The list is cleared first, so an empty bill list returns with an empty result.
                GlobalQingBiao.gDate.listKzjBj_TbDj.Clear();
                var i = 1;
                if (LstQDTBQingDan.Count <= 0) return;
                // DanWeiGuid "2100001" rows become comparison items numbered by Row_ID from 1 in
                // list order, with their Dj stored as ZongHeUnitPrice.
                LstQDTBQingDan.Where(x => x.DanWeiGuid == "2100001").ToList().ForEach(s =>
                {
                    var item = new QingBiao_Data_KzjBj_TbDj();
                    item.DanWeiGCName = s.DanWeiGCName;
                    item.DanWeiGCNO = s.DanWeiGCNo;
                    item.ZongHeUnitPrice = s.Dj.ToString();
                    item.QingDanName = s.Mc;
                    item.QingDanNO = s.Bh;
                    item.Row_ID = i;
                    item.XiangMuTZ = s.Xmtz;
                    i++;
                    GlobalQingBiao.gDate.listKzjBj_TbDj.Add(item);
                });
                // DanWeiGuid "2100002" rows supply ZongHeTotalPrice, matched on QingDanNO only.
                // One such row updates every item with that code in any DanWeiGCNo, and a later
                // row with the same code overwrites it. Example: unit 120 and total 100 give (120
                // − 100) / 100 = "0.20"; a total of 0 gives "--".
                LstQDTBQingDan.Where(x => x.DanWeiGuid == "2100002").ToList().ForEach(s =>
                {
                    GlobalQingBiao.gDate.listKzjBj_TbDj.ForEach(x =>
                    {
                        if (x.QingDanNO == s.Bh)
                        {
                            x.ZongHeTotalPrice = string.IsNullOrEmpty(Convert.ToString(s.Dj)) ? "0" : Convert.ToString(s.Dj);
                            x.ShowUnitPercent = Convert.ToDouble(x.ZongHeTotalPrice) == 0 ? "--" : ((Convert.ToDouble(x.ZongHeUnitPrice) - Convert.ToDouble(x.ZongHeTotalPrice)) / Convert.ToDouble(x.ZongHeTotalPrice)).ToString("0.00");
                        }
                    });
                });
                // Items that found no "2100002" row get "0.00", so an empty percent never reaches
                // the display.
                GlobalQingBiao.gDate.listKzjBj_TbDj.Where(y => string.IsNullOrEmpty(y.ShowUnitPercent)).ToList().ForEach(x => x.ShowUnitPercent = "0.00");
            }
            catch (Exception ex)
            {
                Log.Write2LogFiles("--b19--" + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }
        /// <summary>
        /// 获取清标中使用的人材机单价
        /// </summary>
        /// <param name="_db"></param>
        public static void GetQingBiaoLaborUnitPrice(DBOperateBase _db)
        {
            try
            {
                List<QD_TB_QingDan> listQDTBQingDan = new List<QD_TB_QingDan>();
                // Current prices come only from rows with DanWeiGuid "2100001" and BiaoDuanGuid
                // "BD001". The result list is not cleared here; calling this method again without
                // the reset in GetQingBiaoDate appends a second set of items.
                LstQDTBQingDan.ForEach(s => { if (s.DanWeiGuid == "2100001" && s.BiaoDuanGuid == "BD001") listQDTBQingDan.Add(s); });
                listQDTBQingDan.ForEach(s => GlobalQingBiao.gDate.listKzjBj_RcjDj.Add(new QingBiao_Data_KzjBj_RcjDj
                {
                    DanWeiGCName = s.DanWeiGCName,
                    DanWeiGCNO = s.DanWeiGCNo,
                    QingDanName = s.Mc,
                    QingDanNO = s.Bh,
                    XiangMuTZ = s.Xmtz,
                    LaborUnitPrice = Convert.ToString(s.Rgf),
                    MaterialUnitPrice = Convert.ToString(s.Clf),
                    MachineUnitPrice = Convert.ToString(s.Jxf),
                    OverheadUnitPrice = Convert.ToString(s.Glf)
                }));
                var LstQDTBQingDanBD001 = new List<QD_TB_QingDan>();
                LstQDTBQingDan.ForEach(s => { if (s.DanWeiGuid == "2100002" && s.BiaoDuanGuid == "BD001") LstQDTBQingDanBD001.Add(s); });
                foreach (var item in GlobalQingBiao.gDate.listKzjBj_RcjDj)
                {
                    // The baseline row must match both Bh and DanWeiGCNo, and the first match is
                    // used. With no match, every baseline value is 0 and all four results become
                    // "--".
                    var x = LstQDTBQingDanBD001.FirstOrDefault(o => o.Bh == item.QingDanNO && o.DanWeiGCNo == item.DanWeiGCNO);
                    var nowLabor = Convert.ToDouble(string.IsNullOrEmpty(item.LaborUnitPrice) ? "0" : item.LaborUnitPrice);
                    var nowMachine = Convert.ToDouble(string.IsNullOrEmpty(item.MachineUnitPrice) ? "0" : item.MachineUnitPrice);
                    var nowMaterial = Convert.ToDouble(string.IsNullOrEmpty(item.MaterialUnitPrice) ? "0" : item.MaterialUnitPrice);
                    var nowOverhead = Convert.ToDouble(string.IsNullOrEmpty(item.OverheadUnitPrice) ? "0" : item.OverheadUnitPrice);
                    var lastLabor = Convert.ToDouble(x == null || string.IsNullOrEmpty(Convert.ToString(x.Rgf)) ? "0" : x.Rgf.ToString());
                    var lastMachine = Convert.ToDouble(x == null || string.IsNullOrEmpty(Convert.ToString(x.Jxf)) ? "0" : x.Jxf.ToString());
                    var lastMaterial = Convert.ToDouble(x == null || string.IsNullOrEmpty(Convert.ToString(x.Clf)) ? "0" : x.Clf.ToString());
                    var lastOverhead = Convert.ToDouble(x == null || string.IsNullOrEmpty(Convert.ToString(x.Glf)) ? "0" : x.Glf.ToString());
                    // Each component gets (current − baseline) / baseline, or "--" when the
                    // baseline is 0. Example: labour 90 against 100 gives −0.1, shown as "-0.10".
                    item.ShowLaborUnitPrice = lastLabor == 0 ? "--" : ((nowLabor - lastLabor) / lastLabor).ToString("#0.00");
                    item.ShowMachineUnitPrice = lastMachine == 0 ? "--" : ((nowMachine - lastMachine) / lastMachine).ToString("#0.00");
                    item.ShowMaterialUnitPrice = lastMaterial == 0 ? "--" : ((nowMaterial - lastMaterial) / lastMaterial).ToString("#0.00");
                    item.ShowOverheadUnitPrice = lastOverhead == 0 ? "--" : ((nowOverhead - lastOverhead) / lastOverhead).ToString("#0.00");
                    // The price fields are overwritten with the unrounded ratio string. After this
                    // method they hold ratios, not prices.
                    item.LaborUnitPrice = lastLabor == 0 ? "--" : Convert.ToString((nowLabor - lastLabor) / lastLabor);
                    item.MachineUnitPrice = lastMachine == 0 ? "--" : Convert.ToString((nowMachine - lastMachine) / lastMachine);
                    item.MaterialUnitPrice = lastMaterial == 0 ? "--" : Convert.ToString((nowMaterial - lastMaterial) / lastMaterial);
                    item.OverheadUnitPrice = lastOverhead == 0 ? "--" : Convert.ToString((nowOverhead - lastOverhead) / lastOverhead);
                }
            }
            catch (Exception ex)
            {
                Log.Write2LogFiles("--b18--" + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// 获取清标中使用的措施费单价
        /// </summary>
        /// <param name="_db"></param>
        public static void GetQingBiaoCSZongHeUnitPrice(DBOperateBase _db)
        {
            try
            {
                // The list is cleared here, so GetQingBiaoDate does not need to reset it.
                GlobalQingBiao.gDate.listKzjBj_CsfDj.Clear();
                int i = 1;
                // Only rows with DanWeiGuid "2100001" and JjcxId "1" become items, with Row_ID
                // counting from 1. If LstQDCsfQingDan was never assigned, the loop throws, the
                // catch logs it, and the list stays empty.
                foreach (var s in LstQDCsfQingDan)
                {
                    if (s.DanWeiGuid == "2100001" && s.JjcxId == "1")
                    {
                        QingBiao_Data_KzjBj_CsfDj item;
                        item = new QingBiao_Data_KzjBj_CsfDj();
                        item.DanWeiGCName = s.DanWeiGCName;
                        item.DanWeiGCNO = s.DanWeiGCNo;
                        item.MeasureItemName = s.Mc;
                        item.MeasureItemId = s.Bh;
                        item.Row_ID = i++;
                        item.Xmtz = s.Xmtz;
                        item.ZongHeUnitPrice = (double)s.Dj;
                        GlobalQingBiao.gDate.listKzjBj_CsfDj.Add(item);
                    }
                }
                // Baseline rows (DanWeiGuid "2100002", JjcxId "1") are matched on MeasureItemId
                // alone. Unmatched items keep an unset ShowUnitPercent; GetQingBiaoZongHeUnitPrice
                // fills that case with "0.00" instead. A zero total gives "--".
                foreach (var s in LstQDCsfQingDan)
                {
                    if (s.DanWeiGuid == "2100002" && s.JjcxId == "1")
                    {
                        foreach (var j in GlobalQingBiao.gDate.listKzjBj_CsfDj)
                        {
                            if (j.MeasureItemId == s.Bh)
                            {
                                j.ZongHeTotalPrice = (double)s.Dj;
                                j.ShowUnitPercent = j.ZongHeTotalPrice == 0 ? "--" : ((j.ZongHeUnitPrice - j.ZongHeTotalPrice) / j.ZongHeTotalPrice).ToString("0.00");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write2LogFiles("--b20--" + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// 获取清标中使用的措施费合计
        /// </summary>
        /// <param name="_db"></param>
        public static void GetQingBiaoCsfHj(DBOperateBase _db)
        {
            try
            {
                // The list ends up as [TBZJ sum, other sum, ratio].
                GlobalQingBiao.gDate.listKzjBj_CsfHj.Clear();
                QingBiao_Sql_KZJ KzjSqlInfo = null;
                KzjSqlInfo = GetKzjSqlInfo("TbCsf");
                if (KzjSqlInfo == null)
                {
                    throw new Exception("内部数据有误,请通过“检查更新”重新检查并登陆");
                }
                DataTable dt = (DataTable)GetDataTable(_db, KzjSqlInfo.Sql);
                double y = 0, QingDan = 0;
                // Values are summed across rows, so several TBZJ rows add up. Example: TBZJ rows
                // 50 and 30 and one other row of 100 give "80", "100" and (80 − 100) / 100 =
                // "-0.20". An empty or non-numeric cell throws before anything is added, so the
                // list stays empty.
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    if (dt.Rows[i][0].ToString() == "TBZJ")
                    {
                        y += Convert.ToDouble(dt.Rows[i][1].ToString());//工程报价合计
                    }
                    else
                    {
                        QingDan += Convert.ToDouble(dt.Rows[i][1].ToString());//清单小计
                    }
                }
                GlobalQingBiao.gDate.listKzjBj_CsfHj.Add(y.ToString());
                GlobalQingBiao.gDate.listKzjBj_CsfHj.Add(QingDan.ToString());
                if (QingDan == 0)
                {
                    GlobalQingBiao.gDate.listKzjBj_CsfHj.Add("--");
                    return;
                }
                GlobalQingBiao.gDate.listKzjBj_CsfHj.Add(((y - QingDan) / QingDan).ToString("#0.00"));
            }
            catch (Exception ex)
            {
                Log.Write2LogFiles("--b17--" + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }
    }
}
