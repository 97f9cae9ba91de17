/*
 * Builds a multi-sheet Excel export of check results from the global project state. ImportAll adds
 * the summary columns to the shared dtExcel. Then, depending on the project's economic and
 * technical check flags, it fills the summary rows and calls the sheet builders that collect
 * tables in the shared DataSet ds. The shared importDQCheckInfoMx list must be set before
 * Sheet_qbjghz and GetQBJGExcel read it, and ImportAll sets it first in the economic branch. The
 * DataSet is written to the target path unless an existing file there is locked by another
 * process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Alvorio.CommonUI.Forms;
using Alvorio.QB.QingBiaoModel;
using Alvorio.QB.QingBiaoCommon;
using Alvorio.QB.QingBiaoHelper;
using Alvorio.ZTBIntelligentEvaluation.Common;
using NPOI.SS.Util;
using NPOI.HSSF.UserModel;
using System.IO;

namespace Alvorio.QB.QingBiaoBizlogic
{
    public partial class ImportExcel
    {
        /// <summary>
        /// Collects each exported sheet as a table, and ExportToExcel.Export writes all of them in
        /// one call.
        /// </summary>
        private DataSet ds;
        /// <summary>
        /// Summary sheet table: ImportAll adds its two columns and Sheet_qbjghz appends one row per
        /// check item.
        /// </summary>
        private DataTable dtExcel;
        /// <summary>
        /// Row reference that each NewRow call replaces before the row is added.
        /// </summary>
        private DataRow dr;

        /// <summary>
        /// Visible check items whose ItemFrom is "BSJC". Each becomes one summary row and the list
        /// is passed on to Sheet_qdj.
        /// </summary>
        private List<QingBiao_Set_DQCheckInfoMx> importDQCheckInfoMx { get; set; }

        /// <summary>
        /// 报价格式清单导出核心代码
        /// </summary>
        public void ImportAll(string FilePath, int type=0)
        {
            try
            {
                // The columns must exist before Sheet_qbjghz fills rows by these names.
                dtExcel.TableName = "报价格式清单汇总";
                dtExcel.Columns.Add("序号", typeof(string));
                dtExcel.Columns.Add("数量", typeof(int));

                if (GlobalQingBiao.gPro.IsEcoCheck)
                {
                    // Filled here because Sheet_qbjghz and GetQBJGExcel, called next, both iterate
                    // this list.
                    importDQCheckInfoMx = GlobalQingBiao.gSet.showDQCheckInfo.Where(f => f.IsVisibility && f.ItemFrom == "BSJC").ToList();
                    ds.Tables.Add(Sheet_qbjghz());
                    GetQBJGExcel();
                    GetTBTZExcel();
                    // The partial bid-price sheet is added only when the project allows it.
                    if (GlobalQingBiao.gPro.IsAllowBPHBj)
                    {
                        ds.Tables.Add(GetBFHBJExcel());
                    }
                    if (GlobalQingBiao.gPro.IsKzj)
                    {
                        GetKzjbjExcel();
                    }
                    GetYJTXExcel();
                }
                if (GlobalQingBiao.gPro.IsTecCheck)
                {
                    GetABYHExcel();
                }

                // The existence check matters because IsFileInUse opens with FileMode.Open. For a
                // missing file that throws FileNotFoundException, an IOException, so the missing
                // file would be reported as in use.
                if (File.Exists(FilePath) && IsFileInUse(FilePath))
                {
                    MessageForm mf = new MessageForm("文件正在被使用，请关闭后重试！", 2);
                    mf.ShowDialog();
                    return;
                }
                ExportToExcel.Export(ds, FilePath);
                // Type 0 is the format export, which shows success and opens the file. Any other
                // value only writes the file.
                if (type == 0) //格式导出
                {
                    MessageForm mf = new MessageForm("导出成功！", 1);
                    mf.ShowDialog();
                    OpenExportFile(FilePath);
                }
            }
            catch (Exception ep)
            {
                // Any exception escaping the builders or the export ends here. It is logged with
                // its inner exception, and the user sees a generic failure message.
                Log.Write2LogFiles("报价格式清单导出核心代码导出错误:" + ep.Message + Environment.NewLine + ep.InnerException);
                MessageForm mf = new MessageForm("导出失败请联系管理员", 2);
                mf.ShowDialog();
                return;
            }
        }
        /// <summary>
        /// sheet"报价格式清单同领导汇总"
        /// </summary>
        /// <returns></returns>
        public DataTable Sheet_hz()
        {
            // Returns the shared summary table as it stands, without adding rows.
            return dtExcel;
        }
        /// <summary>
        /// sheet"报价格式清单汇总"
        /// </summary>
        /// <returns></returns>
        public DataTable Sheet_qbjghz()
        {
            if (GlobalQingBiao.gPro.IsEcoCheck)
            {
                // One row per item, holding its Mc and the result count for its Table. For
                // example, three visible BSJC items give three rows.
                importDQCheckInfoMx.ForEach(f => {
                    dr = dtExcel.NewRow();
                    dr["序号"] = f.Mc;
                    dr["数量"] = QingBiaoCommonHelper.getCheckItemResultCnt(f.Table);
                    dtExcel.Rows.Add(dr);
                });
            }
            // Sheet_qbjghz is only called from the economic branch of ImportAll. So this single
            // row with AnBiaoInfo.ErrCnt appears there only when both check flags are set.
            if (GlobalQingBiao.gPro.IsTecCheck)
            {
                dr = dtExcel.NewRow();
                dr["序号"] = "暗标检查";
                dr["数量"] = GlobalQingBiao.gDate.AnBiaoInfo.ErrCnt;
                dtExcel.Rows.Add(dr);
            }
            return dtExcel;
        }

        /// <summary>
        /// 工作清单格式导出sheet"报价格式清单同领导汇总"
        /// </summary>
        /// <returns></returns>
        public void GetQBJGExcel()
        {
            // Failures are logged and swallowed here, so ImportAll goes on to build the remaining
            // sheets.
            try
            {
                if (GlobalQingBiao.gPro.IsEcoCheck)
                {
                    Sheet_qdj(GlobalQingBiao.gPro.TBQDFile, importDQCheckInfoMx);
                }
            }
            catch (Exception ep)
            {
                Log.Write2LogFiles("导出报价格式清单到Excel失败" + ep.Message + Environment.NewLine + ep.InnerException);
            }
        }
        /// <summary>
        /// 企标控制检查汇总表：检查项 mc 查出的问题清单项
        /// </summary>
        /// <returns></returns>
        public DataTable Sheet_qdfhxjc(string mc)
        {
            // Each call builds a new table, so results for different check names never share rows.
            var dt = new DataTable();
            dt.TableName = "清单符合性检查汇总";
            dt.Columns.Add("单位工程编号", typeof(string));
            dt.Columns.Add("单位工程", typeof(string));
            dt.Columns.Add("项目编码", typeof(string));
            dt.Columns.Add("项目名称", typeof(string));
            dt.Columns.Add("问题", typeof(string));
            dt.Columns.Add("实为", typeof(string));
            dt.Columns.Add("应为", typeof(string));
            // New-format projects look up errors keyed by mc, and a missing key yields a table
            // with columns but no rows. Otherwise the code filters listQingDanAccordCheck by
            // ErrorType.
            if (GlobalQingBiao.gPro.IsNewQb)
            {
                var errors = GlobalQingBiao.gDate.DicQDDataErrors.ContainsKey(mc) ? GlobalQingBiao.gDate.DicQDDataErrors[mc] : new List<QD_Data_Errors>();
                for (var j = 0; j < errors.Count; j++)
                {
                    var dr = dt.NewRow();
                    dr["单位工程编号"] = Convert.ToString(errors[j].DanWeiGCNo);
                    dr["单位工程"] = Convert.ToString(errors[j].DanWeiGCName);
                    dr["项目编码"] = Convert.ToString(errors[j].Bh);
                    dr["项目名称"] = Convert.ToString(errors[j].Mc);
                    dr["问题"] = Convert.ToString(errors[j].Summary);
                    dr["实为"] = Convert.ToString(errors[j].StrError);
                    dr["应为"] = Convert.ToString(errors[j].StrRight);
                    dt.Rows.Add(dr);
                }
            }
            else
            {
                // Because the filter matches ErrorType to mc, the problem column in this branch
                // always equals mc.
                var checks = GlobalQingBiao.gDate.listQingDanAccordCheck.Where(c => c.ErrorType == mc).ToList();
                for (var i = 0; i < checks.Count; i++)
                {
                    var dr = dt.NewRow();
                    dr["单位工程编号"] = Convert.ToString(checks[i].DanWeiGCNo);
                    dr["单位工程"] = Convert.ToString(checks[i].DanWeiGCName);
                    dr["项目编码"] = Convert.ToString(checks[i].QingDanNO);
                    dr["项目名称"] = Convert.ToString(checks[i].QingDanName);
                    dr["问题"] = Convert.ToString(checks[i].ErrorType);
                    dr["实为"] = Convert.ToString(checks[i].ErrorContent);
                    dr["应为"] = Convert.ToString(checks[i].RightContent);
                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }

        /// <summary>
        /// 文件是否被其他程序占用
        /// </summary>
        private bool IsFileInUse(string fileName)
        {
            try
            {
                // FileShare.None asks for exclusive access, so the open succeeds only if no other
                // handle is open. The using block closes the stream at once.
                using (new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
                return false;
            }
            catch (IOException)
            {
                // Only IOException is treated as in use. Other exceptions propagate to the catch
                // in ImportAll.
                return true;
            }
        }
    }

}
