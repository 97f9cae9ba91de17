/*
 * Builds string-only DataTables from the shared GlobalQingBiao.gDate state so they can be exported
 * as sheets. Sheet_xmjlzj returns a project-manager in-progress project table with one row per
 * listPMProject entry. GetTBTZExcel adds exactly one bid-letter table to this.ds: the table from
 * Excel_Bsxx when listBidFeature has entries, otherwise the list table from Excel_Qdxx when list
 * messages exist, and nothing when neither is present. Excel_Qdxx writes one row per list message
 * and repeats the bid-level fields on every row.
 */
using Alvorio.CommonUI.Forms;
using Alvorio.QB.QingBiaoModel;
using Alvorio.ZTBIntelligentEvaluation.Common;
using System;
using System.Data;
using System.Windows.Forms;

namespace Alvorio.QB.QingBiaoBizlogic
{
    public partial class ImportExcel
    {
        /// <summary>
        /// 项目经理在建项目表
        /// </summary>
        /// <returns></returns>
        public DataTable  Sheet_xmjlzj()
        {
            DataTable checkDataTable = null;
 
            checkDataTable = new DataTable();


            // The table name is what identifies this table inside a DataSet. Every column is typed
            // string, so each value below goes through Convert.ToString.
            checkDataTable.TableName = "项目经理在建项目";
            checkDataTable.Columns.Add("序号", typeof(string));
            checkDataTable.Columns.Add("项目名称", typeof(string));
            checkDataTable.Columns.Add("项目经理姓名", typeof(string));
            checkDataTable.Columns.Add("中标日期", typeof(string));
            checkDataTable.Columns.Add("公示日期", typeof(string));

            checkDataTable.Columns.Add("中标金额", typeof(string));
            checkDataTable.Columns.Add("下浮率", typeof(string));
            checkDataTable.Columns.Add("工期", typeof(string));
            checkDataTable.Columns.Add("建设地点", typeof(string));
            checkDataTable.Columns.Add("建设单位", typeof(string));

            checkDataTable.Columns.Add("招标人名称", typeof(string));
            // Produces one row per listPMProject entry in list order. An empty list gives a table
            // with headers and no rows.
            for (int i = 0; i < GlobalQingBiao.gDate.listPMProject.Count; i++)
            {
                // NewRow only creates a row with this table's columns. The row is not part of the
                // table until Rows.Add below.
                DataRow checkDataRow = checkDataTable.NewRow();//添加新行

                // The indexer names must match the column names added above exactly, or the
                // assignment throws.
                checkDataRow["序号"] = Convert.ToString(GlobalQingBiao.gDate.listPMProject[i].Xu);
                checkDataRow["项目名称"] = Convert.ToString(GlobalQingBiao.gDate.listPMProject[i].ProjectName);
                checkDataRow["项目经理姓名"] = Convert.ToString(GlobalQingBiao.gDate.listPMProject[i].PMName);
                checkDataRow["中标日期"] = Convert.ToString(GlobalQingBiao.gDate.listPMProject[i].ZhongBiaoDate);
                checkDataRow["公示日期"] = Convert.ToString(GlobalQingBiao.gDate.listPMProject[i].PubDate);

                checkDataRow["中标金额"] = Convert.ToString(GlobalQingBiao.gDate.listPMProject[i].ZhongBiaoMoneyDes);
                checkDataRow["下浮率"] = Convert.ToString(GlobalQingBiao.gDate.listPMProject[i].FloatRate);
                checkDataRow["工期"] = Convert.ToString(GlobalQingBiao.gDate.listPMProject[i].GongQi);
                checkDataRow["建设地点"] = Convert.ToString(GlobalQingBiao.gDate.listPMProject[i].AreaName);
                checkDataRow["建设单位"] = Convert.ToString(GlobalQingBiao.gDate.listPMProject[i].JianSheDanWeiName);

                checkDataRow["招标人名称"] = Convert.ToString(GlobalQingBiao.gDate.listPMProject[i].ZBDanWeiName);

                checkDataTable.Rows.Add(checkDataRow);//添加新行
            }
            return checkDataTable;
        }

        /// <summary>
        /// 生成投标函 Excel
        /// </summary>
        public void GetTBTZExcel()
        {
            // Any exception in either branch is caught below, logged and shown to the user. It is
            // not rethrown, so the caller continues with whatever tables this.ds already holds.
            try
            {
                DataTable dt_bsxx;
                DataTable dt_qdxx;

                // Bid-feature data takes precedence. The return means the list table is skipped
                // even when list messages also exist.
                if (GlobalQingBiao.gDate.listBidFeature.Count > 0)
                {
                    dt_bsxx = Excel_Bsxx();

                    // DataSet.Tables.Add throws if this.ds already holds a table with the same
                    // name. A second call on the same instance therefore ends in the catch block.
                    this.ds.Tables.Add(dt_bsxx);
                    return;
                }

                // The null check must come before Count. Without it, a missing list would throw a
                // NullReferenceException and show the error dialog instead of adding no table.
                if (GlobalQingBiao.gDate.gTbtz_Qdxx.listTbTz_QingDanMessage != null && GlobalQingBiao.gDate.gTbtz_Qdxx.listTbTz_QingDanMessage.Count > 0)
                {
                    dt_qdxx = Excel_Qdxx();

                    this.ds.Tables.Add(dt_qdxx);
                }
            }
            catch (Exception ex)
            {
                // Writes both the message and the stack trace to the log, because the dialog below
                // points the user to the log for details.
                Log.Write2LogFiles("GetTBTZExcel方法出错：" + ex.Message + Environment.NewLine + ex.StackTrace);
                // ShowDialog is modal and blocks until the user closes the message.
                new MessageForm("获取投标函信息出错。详细信息请查看日志文件！", 2).ShowDialog();
            }
        }
        
        /// <summary>
        /// 投标函清单
        /// </summary>
        /// <returns></returns>
        private DataTable Excel_Qdxx()
        {
            // 表格基础信息
            DataTable checkDataTable = null;

            //新建dataTable即一个新建表格
            checkDataTable = new DataTable();
            // This name is what this.ds stores the table under once GetTBTZExcel adds it.
            checkDataTable.TableName = "清单信息";

            checkDataTable.Columns.Add("序号", typeof(string));
            checkDataTable.Columns.Add("单位工程编号", typeof(string));
            checkDataTable.Columns.Add("单位工程", typeof(string));
            checkDataTable.Columns.Add("清单加密锁号", typeof(string));
            checkDataTable.Columns.Add("机器MAC地址", typeof(string));

            checkDataTable.Columns.Add("CPU序列号", typeof(string));
            checkDataTable.Columns.Add("硬盘序列号", typeof(string));
            checkDataTable.Columns.Add("项目名称", typeof(string));
            checkDataTable.Columns.Add("招标代理", typeof(string));
            checkDataTable.Columns.Add("标段编码", typeof(string));

            checkDataTable.Columns.Add("投标人名称", typeof(string));
            checkDataTable.Columns.Add("投标总价", typeof(string));
            checkDataTable.Columns.Add("清单锁号", typeof(string));
            checkDataTable.Columns.Add("MAC码", typeof(string));

            // If the list is null, the method still returns a table with the headers and no rows.
            if (GlobalQingBiao.gDate.gTbtz_Qdxx.listTbTz_QingDanMessage != null)
            {
                for (int i = 0; i < GlobalQingBiao.gDate.gTbtz_Qdxx.listTbTz_QingDanMessage.Count; i++)
                {
                    DataRow checkDataRow = checkDataTable.NewRow();//添加新行

                    // Columns up to 硬盘序列号 come from the current list message item.
                    checkDataRow["序号"] = Convert.ToString(GlobalQingBiao.gDate.gTbtz_Qdxx.listTbTz_QingDanMessage[i].Xh);
                    checkDataRow["单位工程编号"] = Convert.ToString(GlobalQingBiao.gDate.gTbtz_Qdxx.listTbTz_QingDanMessage[i].DwgcNo);
                    checkDataRow["单位工程"] = Convert.ToString(GlobalQingBiao.gDate.gTbtz_Qdxx.listTbTz_QingDanMessage[i].Dwgc);
                    checkDataRow["清单加密锁号"] = Convert.ToString(GlobalQingBiao.gDate.gTbtz_Qdxx.listTbTz_QingDanMessage[i].Qdjmssh);
                    checkDataRow["机器MAC地址"] = Convert.ToString(GlobalQingBiao.gDate.gTbtz_Qdxx.listTbTz_QingDanMessage[i].MachineMac);

                    checkDataRow["CPU序列号"] = Convert.ToString(GlobalQingBiao.gDate.gTbtz_Qdxx.listTbTz_QingDanMessage[i].Cpuxlh);
                    checkDataRow["硬盘序列号"] = Convert.ToString(GlobalQingBiao.gDate.gTbtz_Qdxx.listTbTz_QingDanMessage[i].Ypxlh);
                    // From here on, the values come from gTbtz_Qdxx itself rather than the item.
                    // They are copied into every row, so three list messages give three rows that
                    // all carry the same project name, total price and lock number.
                    checkDataRow["项目名称"] = Convert.ToString(GlobalQingBiao.gDate.gTbtz_Qdxx.qdxmmc);
                    checkDataRow["招标代理"] = Convert.ToString(GlobalQingBiao.gDate.gTbtz_Qdxx.qdzbdl);
                    checkDataRow["标段编码"] = Convert.ToString(GlobalQingBiao.gDate.gTbtz_Qdxx.qdbdbm);

                    checkDataRow["投标人名称"] = Convert.ToString(GlobalQingBiao.gDate.gTbtz_Qdxx.qdtbdw);
                    checkDataRow["投标总价"] = Convert.ToString(GlobalQingBiao.gDate.gTbtz_Qdxx.qdtbzj);
                    checkDataRow["清单锁号"] = Convert.ToString(GlobalQingBiao.gDate.gTbtz_Qdxx.qdLock);
                    checkDataRow["MAC码"] = Convert.ToString(GlobalQingBiao.gDate.gTbtz_Qdxx.qdMackey);

                    checkDataTable.Rows.Add(checkDataRow);//添加新行
                }
            }
            // Returns the table without attaching it to any DataSet. GetTBTZExcel adds it to
            // this.ds.
            return checkDataTable;
        }
    }
}
