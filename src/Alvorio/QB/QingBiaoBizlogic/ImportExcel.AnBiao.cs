/*
 * Turns check results into DataTables for export. GetAnBiaoTable builds a summary with one
 * compliance verdict per checkpoint, and GetAnBiaoErrDatilaTable builds one row per checkpoint
 * error. DetailSwitch appends a labelled row to the shared dtExcel table, chosen by the item's Xh
 * code. The constructor must run first so that ds and dtExcel exist before DetailSwitch writes to
 * dtExcel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Alvorio.QB.QingBiaoModel;
using Alvorio.QB.ZLGLEntity;
using Alvorio.QB.QingBiaoHelper;
using System.Linq;

namespace Alvorio.QB.QingBiaoBizlogic
{
    public partial class ImportExcel
    {
        public ImportExcel()
        {
            this.ds = new DataSet();
            // The table starts with no columns, so the 检查项 and 检查内容 columns must be added before
            // DetailSwitch runs; indexing an absent column throws.
            this.dtExcel = new DataTable();
        }

        //获取安标检查excel中数据
        public DataTable GetAnBiaoTable(string[] anBiaoFath)
        {
            DataTable dtAnBiao = new DataTable();

            // The checkpoint dictionary drives the row order; the requirement and result
            // dictionaries are only looked up from it.
            Dictionary<string, string> dictCheckPoint = AnBiaoHelper.GetCheckList();
            Dictionary<string, string> dictRequirement = AnBiaoHelper.GetCheckListRequirement();
            //从安标返回list
            Dictionary<string, string> dictResult = AnBiaoHelper.GetCheckListResult(anBiaoFath);

            dtAnBiao.Columns.Add("检查点编号", typeof(string));
            dtAnBiao.Columns.Add("检查结果", typeof(string));
            // When no results come back, the table is returned with its two columns and no rows.
            if (dictResult.Count > 0)
            {
                foreach (KeyValuePair<string, string> item in dictCheckPoint)
                {
                    DataRow drEach = dtAnBiao.NewRow();
                    // Each checkpoint value must be a key of the requirement dictionary, or the
                    // indexer throws KeyNotFoundException.
                    drEach["检查点编号"] = item.Value + "：" + dictRequirement[item.Value];
                    // Only the result "1" marks a checkpoint 【不合规】; any other value, including an
                    // empty string, gives 【合规】. Each checkpoint key must also exist in the result
                    // dictionary, or the lookup throws.
                    drEach["检查结果"] =
                        (!string.IsNullOrEmpty(dictResult[item.Key]) && dictResult[item.Key]=="1")
                        ? "【不合规】"
                        : "【合规】";
                    dtAnBiao.Rows.Add(drEach);
                }
            }
            dtAnBiao.TableName = "安标表";
            return dtAnBiao;
        }

        public DataTable GetAnBiaoErrDatilaTable(QingBiao_Data_AnBiaoErrDetail anBiaoErrDetail)
        {
            // The first error's CheckPointType names the table; an empty list gives "" and so the
            // table name "detail".
            string lastID = anBiaoErrDetail.listAnBiaoErrDetail.Count > 0 ? anBiaoErrDetail.listAnBiaoErrDetail.First().CheckPointType : "";

            DataTable dt = new DataTable();

            //先产生表头
            dt.Columns.Add("序号", typeof(string));
            dt.Columns.Add("检查点编码", typeof(string));
            dt.Columns.Add("检查内容", typeof(string));
            dt.Columns.Add("正文检查内容", typeof(string));
            dt.Columns.Add("正文全文", typeof(string));
            // The 标注文件全文 column exists only for the 标注 check type, and the row code below tests
            // the same condition so it never writes to a missing column.
            if (GlobalQingBiao.gPro.CheckType == "标注")
            {
                dt.Columns.Add("标注文件全文", typeof(string));
            }
            dt.Columns.Add("复核意见", typeof(string));
            dt.Columns.Add("复核结论", typeof(string));

            foreach (CheckPointError item in anBiaoErrDetail.listAnBiaoErrDetail)
            {
                //dataTable的每一行数据开始

                DataRow dr = dt.NewRow();

                dr["序号"] = item.CheckPointType;
                dr["检查点编码"] = item.CheckPointName;
                dr["检查内容"] = item.CheckPointRequirement;
                dr["正文检查内容"] = item.ErrorSummary;
                dr["正文全文"] = item.ErrorSummaryDetail;
                if (GlobalQingBiao.gPro.CheckType == "标注")
                {
                    dr["标注文件全文"] = item.MarkupContent;
                }
                dr["复核意见"] = item.ReviewOpinion;
                dr["复核结论"] = item.ReviewResult;

                //dataTable的每一行数据结束

                dt.Rows.Add(dr);
            }
            // The brackets, semicolons and commas are stripped, so a type of "【3,1】" yields the
            // table name "detail31".
            dt.TableName = "detail" + lastID.Replace("【", "").Replace("】", "").Replace(";", "").Replace(",", "");

            return dt;
        }

        /// <summary>
        /// 生产大检查工作明细検查內容
        /// </summary>
        private void DetailSwitch(QingBiao_Set_DQCheckInfoMx k)
        {
            // For "101" this first row is the one filled. Every other matched case replaces it
            // with a fresh row, and an unmatched Xh leaves it unadded, so dtExcel is unchanged.
            dr = dtExcel.NewRow();
            string lastID = k.Xh;

            switch (lastID)
            {
                // Every case reads the same FreeFormatOfSchedule value for the item's Xh and
                // differs only in the 检查项 label written.
                case "101":
                    dr["检查项"] = "经济标时间";
                    dr["检查内容"] = QingBiaoCommonHelper.GetJKCModel(k.Xh).FreeFormatOfSchedule;
                    dtExcel.Rows.Add(dr);
                    break;
                case "102":
                    dr = dtExcel.NewRow();
                    dr["检查项"] = "技术标时间";
                    dr["检查内容"] = QingBiaoCommonHelper.GetJKCModel(k.Xh).FreeFormatOfSchedule;
                    dtExcel.Rows.Add(dr);
                    break;
                case "108":
                    dr = dtExcel.NewRow();
                    dr["检查项"] = "质疑答复";
                    dr["检查内容"] = QingBiaoCommonHelper.GetJKCModel(k.Xh).FreeFormatOfSchedule;
                    dtExcel.Rows.Add(dr);
                    break;
                case "201":
                    dr = dtExcel.NewRow();
                    dr["检查项"] = "原始-经济标时间";
                    dr["检查内容"] = QingBiaoCommonHelper.GetJKCModel(k.Xh).FreeFormatOfSchedule;
                    dtExcel.Rows.Add(dr);
                    break;
                case "202":
                    dr = dtExcel.NewRow();
                    dr["检查项"] = "原始-技术标时间";
                    dr["检查内容"] = QingBiaoCommonHelper.GetJKCModel(k.Xh).FreeFormatOfSchedule;
                    dtExcel.Rows.Add(dr);
                    break;
                case "208":
                    dr = dtExcel.NewRow();
                    dr["检查项"] = "原始-质疑答复";
                    dr["检查内容"] = QingBiaoCommonHelper.GetJKCModel(k.Xh).FreeFormatOfSchedule;
                    dtExcel.Rows.Add(dr);
                    break;
                case "301":
                    dr = dtExcel.NewRow();
                    dr["检查项"] = "检查组";
                    dr["检查内容"] = QingBiaoCommonHelper.GetJKCModel(k.Xh).FreeFormatOfSchedule;
                    dtExcel.Rows.Add(dr);
                    break;
                // Codes other than the seven listed add nothing.
                default:
                    break;
            }
        }
    }
}
