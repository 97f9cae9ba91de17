using Alvorio.QB.QingBiaoModel;
using Alvorio.ZTBIntelligentEvaluation.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace Alvorio.QB.QingBiaoHelper
{
    /// <summary>
    /// 旧库清标：按 gSql.oldCheckSql 的语句从清标库读出结果放入 gDate
    /// </summary>
    public class OldQingBiaoDataHelper
    {
        public static QingBiao_Sql_BSJC GetBsjcSqlInfo(string tableName, string areaCode)
        {
            List<QingBiao_Sql_BSJC> list = GlobalQingBiao.gSql.oldCheckSql.listOldCheckSqlBsjc;
            return list.FirstOrDefault(k => k.Table == tableName && k.XiaQu.Contains(areaCode))
                ?? list.FirstOrDefault(k => k.Table == tableName && k.XiaQu.Contains("default"));
        }

        public static QingBiao_Sql_KZJ GetKzjSqlInfo(string type, string areaCode)
        {
            List<QingBiao_Sql_KZJ> list = GlobalQingBiao.gSql.oldCheckSql.listOldCheckSqlKzj;
            return list.FirstOrDefault(k => k.Type == type && k.XiaQu.Contains(areaCode))
                ?? list.FirstOrDefault(k => k.Type == type && k.XiaQu.Contains("default"));
        }

        /// <summary>
        /// 投标人清单加密锁与机器码的查询语句
        /// </summary>
        public static QingBiao_Sql_TBTZ GetTbtzSqlInfo(string areaCode)
        {
            List<QingBiao_Sql_TBTZ> list = GlobalQingBiao.gSql.oldCheckSql.listOldCheckSqlTbtz;
            return list.FirstOrDefault(k => k.Type == "BiaoDuanMessage" && k.XiaQu.Contains(areaCode))
                ?? list.FirstOrDefault(k => k.Type == "BiaoDuanMessage" && k.XiaQu.Contains("default"));
        }

        /// <summary>
        /// 获取清标结果：检查项的问题放入清单标准化检测（错误类型为检查项名称），未计价的投标清单项放入清单项目列表，措施项目放入措施项目清单项目
        /// </summary>
        public static void GetQingBiaoDate(Database db, string areaCode)
        {
            foreach (QingBiao_Set_DQCheckInfoMx item in GlobalQingBiao.gSet.showDQCheckInfo.Where(f => f.IsVisibility && f.ItemFrom == "BSJC"))
            {
                QingBiao_Sql_BSJC sqlInfo = GetBsjcSqlInfo(item.Table, areaCode);
                if (sqlInfo == null)
                {
                    Log.Write2LogFiles("未获取到" + item.Mc + "的检查语句");
                    continue;
                }
                DataTable dt = GetDataTable(db, sqlInfo.Sql);
                switch (item.Table)
                {
                    case "工程量清单":
                        GlobalQingBiao.gDate.listQingDanItem.AddRange(NewQingBiaoDataHelper.DatabTableToList<QD_TB_QingDan>(dt)
                            .Where(s => s.DanWeiGuid == "2100001" && s.Dj == 0)
                            .Select(s => new QingBiao_Date_QingDanItem { DanWeiGCNo = s.DanWeiGCNo, DanWeiGCName = s.DanWeiGCName, QingDanNO = s.Bh, QingDanName = s.Mc, Quantity = s.Sl.ToString(), Unit = s.Dw, ZongHeUnitPrice = s.Dj.ToString() }));
                        break;
                    case "措施项目":
                        GlobalQingBiao.gDate.listMeasuresXMCheck.AddRange(NewQingBiaoDataHelper.DatabTableToList<QD_CsXm_QingDan>(dt)
                            .Select(s => new QingBiao_Date_MeasuresXMCheck { DanWeiGCNo = s.DanWeiGCNo, DanWeiGCName = s.DanWeiGCName, lb = s.lb, xh = s.xh, mc = s.mc, fl = Convert.ToString(s.fl), Unit = s.Unit, je = Convert.ToString(s.je) }));
                        break;
                    default:
                        GlobalQingBiao.gDate.listQingDanAccordCheck.AddRange(NewQingBiaoDataHelper.DatabTableToList<QD_Data_Errors>(dt)
                            .Select(s => new QingBiao_Date_QingDanAccordCheck { DanWeiGCNo = s.DanWeiGCNo, DanWeiGCName = s.DanWeiGCName, QingDanNO = s.Bh, QingDanName = s.Mc, ErrorContent = s.StrError, RightContent = s.StrRight, ErrorType = item.Mc }));
                        break;
                }
            }
        }

        /// <summary>
        /// 投标总价与控制价：[投标总价, 控制价, 偏差率]
        /// </summary>
        public static void GetQingBiaoTbZj(Database db, string areaCode)
        {
            GlobalQingBiao.gDate.listKzjBj_TbZj = GetZjCompare(db, GetKzjSqlInfo("TbZj", areaCode));
        }

        /// <summary>
        /// 措施费合计与控制价：[投标措施费, 控制价措施费, 偏差率]
        /// </summary>
        public static void GetQingBiaoCsfHj(Database db, DbConnection conn, string areaCode)
        {
            GlobalQingBiao.gDate.listKzjBj_CsfHj = GetZjCompare(db, GetKzjSqlInfo("TbCsf", areaCode));
        }

        private static List<string> GetZjCompare(Database db, QingBiao_Sql_KZJ sqlInfo)
        {
            List<string> result = new List<string>();
            if (sqlInfo == null)
            {
                Log.Write2LogFiles("未获取到控制价比较的查询语句");
                return result;
            }
            DataTable dt = GetDataTable(db, sqlInfo.Sql);
            double tb = dt.Rows.Cast<DataRow>().Where(r => r[0].ToString() == sqlInfo.Key).Sum(r => Convert.ToDouble(r[1] == DBNull.Value ? 0 : r[1]));
            double kzj = dt.Rows.Cast<DataRow>().Where(r => r[0].ToString() != sqlInfo.Key).Sum(r => Convert.ToDouble(r[1] == DBNull.Value ? 0 : r[1]));
            result.Add(tb.ToString());
            result.Add(kzj.ToString());
            result.Add(kzj == 0 ? "--" : ((tb - kzj) / kzj).ToString("#0.00"));
            return result;
        }

        /// <summary>
        /// 分部分项清单综合单价与控制价比较
        /// </summary>
        public static void GetQingBiaoZongHeUnitPrice(Database db)
        {
            List<QD_TB_QingDan> list = GetQingDan(db, "工程量清单");
            int i = 1;
            foreach (QD_TB_QingDan s in list.Where(x => x.DanWeiGuid == "2100001"))
            {
                QD_TB_QingDan k = list.FirstOrDefault(x => x.DanWeiGuid == "2100002" && x.DanWeiGCNo == s.DanWeiGCNo && x.Bh == s.Bh);
                QingBiao_Data_KzjBj_TbDj item = new QingBiao_Data_KzjBj_TbDj();
                item.Row_ID = i++;
                item.DanWeiGCNO = s.DanWeiGCNo;
                item.DanWeiGCName = s.DanWeiGCName;
                item.QingDanNO = s.Bh;
                item.QingDanName = s.Mc;
                item.XiangMuTZ = s.Xmtz;
                item.ZongHeUnitPrice = s.Dj.ToString();
                item.ZongHeTotalPrice = k == null ? "0" : k.Dj.ToString();
                item.ShowUnitPercent = k == null || k.Dj == 0 ? "--" : ((double)((s.Dj - k.Dj) / k.Dj)).ToString("0.00");
                GlobalQingBiao.gDate.listKzjBj_TbDj.Add(item);
            }
        }

        /// <summary>
        /// 单价措施清单综合单价与控制价比较
        /// </summary>
        public static void GetQingBiaoCSZongHeUnitPrice(Database db)
        {
            List<QD_TB_QingDan> list = GetQingDan(db, "措施项目清单");
            int i = 1;
            foreach (QD_TB_QingDan s in list.Where(x => x.DanWeiGuid == "2100001" && x.JjcxId == "1"))
            {
                QD_TB_QingDan k = list.FirstOrDefault(x => x.DanWeiGuid == "2100002" && x.DanWeiGCNo == s.DanWeiGCNo && x.Bh == s.Bh);
                QingBiao_Data_KzjBj_CsfDj item = new QingBiao_Data_KzjBj_CsfDj();
                item.Row_ID = i++;
                item.DanWeiGCNO = s.DanWeiGCNo;
                item.DanWeiGCName = s.DanWeiGCName;
                item.MeasureItemId = s.Bh;
                item.MeasureItemName = s.Mc;
                item.Xmtz = s.Xmtz;
                item.ZongHeUnitPrice = (double)s.Dj;
                item.ZongHeTotalPrice = k == null ? 0 : (double)k.Dj;
                item.ShowUnitPercent = item.ZongHeTotalPrice == 0 ? "--" : ((item.ZongHeUnitPrice - item.ZongHeTotalPrice) / item.ZongHeTotalPrice).ToString("0.00");
                GlobalQingBiao.gDate.listKzjBj_CsfDj.Add(item);
            }
        }

        private static List<QD_TB_QingDan> GetQingDan(Database db, string tableName)
        {
            QingBiao_Sql_BSJC sqlInfo = GetBsjcSqlInfo(tableName, GlobalQingBiao.gPro.AreaCode);
            return sqlInfo == null ? new List<QD_TB_QingDan>() : NewQingBiaoDataHelper.DatabTableToList<QD_TB_QingDan>(GetDataTable(db, sqlInfo.Sql));
        }

        /// <summary>
        /// 获取DataTable数据
        /// </summary>
        public static DataTable GetDataTable(Database db, string sql)
        {
            DataSet ds = db.ExecuteDataSet(db.GetSqlStringCommand(sql));
            return ds.Tables[0];
        }
    }
}
