/*
 * Manages the evaluation result view for this user control: it fills the result grid with a fixed
 * placeholder table, turns section rows into SectionInfo objects, asks the business layer for
 * progress data, and sorts the result grid numerically. The Load handler and the 全部 button both
 * select the second tab and then run skinButton9_Click, so that handler is the common path for
 * refreshing the list. Sorting relies on DgvBSResult_SortCompare, which skinButton1_Click attaches
 * to dgvBSResult only when the grid already has rows.
 */
using System;
using System.Windows.Forms;
using TalmeLia.QingBiao.Base;
using System.Collections.Generic;
using System.Data;
using DSkin.Controls;
using TalmeLia.QingBiao.Control.Utility;
using Alvorio.QB.QingBiaoBizlogic;
using Alvorio.QB.QingBiaoCheckAndMaintain;
using Alvorio.QB.QingBiaoCommonUtility;
using System.ComponentModel;
using Alvorio.ZTBIntelligentEvaluation.Driver;
using QBCommonClass.Model;
using Alvorio.ZTBIntelligentEvaluation.Driver.Driver;
using Alvorio.ZTBIntelligentEvaluation.Model;
using Alvorio.CommonUI;
using Microsoft.Win32;
using static TalmeLia.QingBiao.Control.Component.QBShowDataNew;
using Aspose.Words.Drawing.Charts;
using System.Collections.Concurrent;
using AlvorioSplitZBFile.ClassLib;

namespace TalmeLia.QingBiao.Control.Component
{
    public partial class QBResultBSJCNew : DSkinUserControl
    {
        /// <summary>
        /// Builds a fixed table of nine sample indicators under a first row that repeats the column
        /// titles, so the grid shows something meaningful without real results.
        /// </summary>
        private DataTable emptyDt()
        {
            DataTable dt = new DataTable();
            // The 'as' cast gives null when the grid is unbound or bound to something other than a
            // DataTable, which selects the else branch below.
            dt = dgvBSResult.DataSource as DataTable;
            DataTable newDt = new DataTable();
            // Both branches add the same ten rows and differ only in where the columns come from.
            if (dt != null)
            {
                // Clone copies the schema but not the rows; the writes to dr[0]..dr[4] need at
                // least five columns, or the indexer throws.
                newDt = dt.Clone();
                DataRow dr = newDt.NewRow();
                // This first row holds the column titles as data, so after sorting it moves like
                // any other row.
                dr[0] = "编号";
                dr[1] = "评标指标名称";
                dr[2] = "分类";
                dr[3] = "偏离分值";
                dr[4] = "偏离内容";
                newDt.Rows.Add(dr);
                dr = newDt.NewRow();
                dr[0] = "1";
                dr[1] = "投标保证金";
                dr[2] = "一般";
                dr[3] = "";
                dr[4] = "0.3";
                newDt.Rows.Add(dr);
                dr = newDt.NewRow();
                dr[0] = "2";
                dr[1] = "批量报价";
                dr[2] = "一般";
                dr[3] = "偏离含有：/、超过2667元";
                dr[4] = "-0.7";
                newDt.Rows.Add(dr);
                dr = newDt.NewRow();
                dr[0] = "3";
                dr[1] = "最大品牌数量";
                dr[2] = "一般";
                dr[3] = "";
                dr[4] = "0.5";
                newDt.Rows.Add(dr);
                dr = newDt.NewRow();
                dr[0] = "4";
                dr[1] = "过程禁止字符[偏离表]内";
                dr[2] = "一般";
                dr[3] = "";
                dr[4] = "17";
                newDt.Rows.Add(dr);
                dr = newDt.NewRow();
                dr[0] = "5";
                dr[1] = "文件格式识别";
                dr[2] = "一般";
                dr[3] = "";
                dr[4] = "2";
                newDt.Rows.Add(dr);
                dr = newDt.NewRow();
                dr[0] = "6";
                dr[1] = "投标函规定份数数字同时出现且不相同";
                dr[2] = "重大";
                dr[3] = "";
                dr[4] = "0.5";
                newDt.Rows.Add(dr);
                dr = newDt.NewRow();
                dr[0] = "7";
                dr[1] = "不同投标单位标书上传硬盘或项目经理的硬盘特征码相同";
                dr[2] = "重大";
                dr[3] = "";
                dr[4] = "0.5";
                newDt.Rows.Add(dr);
                dr = newDt.NewRow();
                dr[0] = "8";
                dr[1] = "内容近似表格中的关键内容不同";
                dr[2] = "一般";
                dr[3] = "";
                dr[4] = "0.15";
                newDt.Rows.Add(dr);
                dr = newDt.NewRow();
                dr[0] = "9";
                dr[1] = "错误值";
                dr[2] = "一般";
                dr[3] = "";
                dr[4] = "0.15";
                newDt.Rows.Add(dr);
            }
            else
            {
                // With no bound table, five untyped columns are created whose names match the
                // titles written into the first row.
                newDt.Columns.Add("编号");
                newDt.Columns.Add("评标指标名称");
                newDt.Columns.Add("分类");
                newDt.Columns.Add("偏离分值");
                newDt.Columns.Add("偏离内容");

                DataRow dr = newDt.NewRow();
                dr[0] = "编号";
                dr[1] = "评标指标名称";
                dr[2] = "分类";
                dr[3] = "偏离分值";
                dr[4] = "偏离内容";
                newDt.Rows.Add(dr);
                dr = newDt.NewRow();
                dr[0] = "1";
                dr[1] = "投标保证金";
                dr[2] = "一般";
                dr[3] = "";
                dr[4] = "0.3";
                newDt.Rows.Add(dr);
                dr = newDt.NewRow();
                dr[0] = "2";
                dr[1] = "批量报价";
                dr[2] = "一般";
                dr[3] = "偏离含有：/、超过2667元";
                dr[4] = "-0.7";
                newDt.Rows.Add(dr);
                dr = newDt.NewRow();
                dr[0] = "3";
                dr[1] = "最大品牌数量";
                dr[2] = "一般";
                dr[3] = "";
                dr[4] = "0.5";
                newDt.Rows.Add(dr);
                dr = newDt.NewRow();
                dr[0] = "4";
                dr[1] = "过程禁止字符[偏离表]内";
                dr[2] = "一般";
                dr[3] = "";
                dr[4] = "17";
                newDt.Rows.Add(dr);
                dr = newDt.NewRow();
                dr[0] = "5";
                dr[1] = "文件格式识别";
                dr[2] = "一般";
                dr[3] = "";
                dr[4] = "2";
                newDt.Rows.Add(dr);
                dr = newDt.NewRow();
                dr[0] = "6";
                dr[1] = "投标函规定份数数字同时出现且不相同";
                dr[2] = "重大";
                dr[3] = "";
                dr[4] = "0.5";
                newDt.Rows.Add(dr);
                dr = newDt.NewRow();
                dr[0] = "7";
                dr[1] = "不同投标单位标书上传硬盘或项目经理的硬盘特征码相同";
                dr[2] = "重大";
                dr[3] = "";
                dr[4] = "0.5";
                newDt.Rows.Add(dr);
                dr = newDt.NewRow();
                dr[0] = "8";
                dr[1] = "内容近似表格中的关键内容不同";
                dr[2] = "一般";
                dr[3] = "";
                dr[4] = "0.15";
                newDt.Rows.Add(dr);
                dr = newDt.NewRow();
                dr[0] = "9";
                dr[1] = "错误值";
                dr[2] = "一般";
                dr[3] = "";
                dr[4] = "0.15";
                newDt.Rows.Add(dr);
            }

            return newDt;
        }

        /// <summary>
        /// Runs only when the grid already has a data source, so the first load of an unbound grid
        /// leaves it untouched.
        /// </summary>
        private void QBResultBSJCNew_Load(object sender, EventArgs e)
        {

            //重新加载当前界面，由于不知道界面被隐藏了还是选择了其他操作关闭了界面，所以重新加载下
            if (dgvBSResult.DataSource != null)
            {
                // Replaces the current results with the placeholder table before the list is
                // rebuilt.
                dgvBSResult.DataSource = emptyDt();
                // Index 1 is skinTabPage9, the page that hosts dgvBSResult.
                skinTabControl3.SelectTab(1);
                initBtn();
                skinButton9_Click(null, null);
            }
        }

        /// <summary>
        /// 获取显示前标段LIST
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<SectionInfo> getListSectionInfo(DataTable dt)
        {
            // Reads the Code, Name and SectionID columns by name; a table missing any of them
            // makes the DataRow indexer throw.
            List<SectionInfo> list = new List<SectionInfo>();
            foreach (DataRow dr in dt.Rows)
            {
                // DBNull converts to an empty string, so rows whose SectionID is null or empty are
                // both skipped; a table with rows "A" and "" yields a one-item list.
                if (dr["SectionID"].ToString() == "")
                    continue;
                SectionInfo info = new SectionInfo();
                info.Code = dr["Code"].ToString();
                info.Name = dr["Name"].ToString();
                info.SectionID = dr["SectionID"].ToString();
                list.Add(info);
            }

            return list;
        }

        /// <summary>
        /// Plain field holder filled row by row by getListSectionInfo.
        /// </summary>
        public class SectionInfo
        {
            public string SectionID;

            public string Name;

            public string Code;
        }

        /// <summary>
        /// 获取当前进度
        /// </summary>
        /// <returns></returns>
        public DataTable getJYBSResultQK(string interruptstate, string ProjectID, string ProjectCode)
        {
            // Packs the three arguments into a single-row table with columns ProjectID, Code and
            // NeedInterruptState, the shape getJYBSResultQKFromSQLiteServer takes as its query.
            DataTable queryCondition = new DataTable();
            queryCondition.Columns.Add("ProjectID");
            queryCondition.Columns.Add("Code");
            queryCondition.Columns.Add("NeedInterruptState");
            DataRow drQuery = queryCondition.NewRow();
            drQuery["ProjectID"] = ProjectID;
            drQuery["Code"] = ProjectCode;
            drQuery["NeedInterruptState"] = interruptstate;
            queryCondition.Rows.Add(drQuery);
            // The business layer's table is returned unchanged, with no checks here.
            return new QBBizlogicCommon().getJYBSResultQKFromSQLiteServer(queryCondition);
        }

        /// <summary>
        /// Public so other code can trigger the same view as the 全部 button.
        /// </summary>
        public void skinButton1_Click(object sender, EventArgs e)
        {
            skinTabControl3.SelectTab(1);
            // Runs the same steps as the other 全部 button before deciding on sorting, so the row
            // count below reflects the refreshed grid.
            skinButton9_Click(null, null);
            //按风险点降序排列
            if (dgvBSResult.Rows.Count > 0)
            {
                // The designer enables ordering on this grid (EnabledOrder); this handler supplies
                // numeric comparison for those sorts.
                dgvBSResult.SortCompare += new EventHandler<DSkinListSortEventArgs>(DgvBSResult_SortCompare);

            }
        }
        /// <summary>
        /// 按风险点降序排列排序器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvBSResult_SortCompare(object sender, DSkinListSortEventArgs e)
        {
            if (e.Order == 0)
                e.Handled = false;

            // Both cell values must parse as decimals for this handler to decide the order.
            decimal x1, x2;
            // A null cell converts to an empty string, which fails to parse; text such as "一般"
            // also fails, and the comparison is then left unhandled for the grid to do itself.
            if (!decimal.TryParse(Convert.ToString(e.XValue), out x1) || !decimal.TryParse(Convert.ToString(e.YValue), out x2))
            {
                e.Handled = false;
                return;
            }

            // CompareTo returns zero for equal values, a negative number when x1 is smaller and a
            // positive one when larger; multiplying by e.Order lets its sign flip the direction,
            // so "0.5" against "-0.7" gives a positive result that a negative Order turns
            // negative.
            int result = x1.CompareTo(x2);
            if (result == 0)
                e.Result = 0;
            else
                e.Result = result * e.Order;
            e.Handled = true;
        }
    }
}
