/*
 * Reads project parameters from a fixed-layout worksheet of an NPOI HSSF workbook into a one-row
 * DataTable and into the shared GlobalQingBiao state. It also exports a blank template whose rows
 * follow that same layout. Private helpers copy lists of check or bill items into a DataTable the
 * caller supplies, one row per item. CommonShow turns the shared error count into tip messages,
 * and OpenExportFile opens the folder of an exported file. CheckData_CanshuErr writes global state
 * as it reads, so an early return still leaves the fields read before it set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.UI.WebControls;
using System.Diagnostics;

using NPOI;
using NPOI.HSSF;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.POIFS;
using NPOI.SS.UserModel;
using NPOI.Util;

using NPOI.HSSF.Util;

using System.Data;
using Alvorio.QB.QingBiaoModel;
using System.Web.UI.HtmlControls;
using BrasaVo;
using Alvorio.ZTBIntelligentEvaluation;
using System.Data.SQLite;
using Alvorio.CommonUI.Forms;
using Alvorio.QB.QingBiaoCommon;

namespace Alvorio.QB.QingBiaoBizlogic
{
    public partial class ImportExcel
    {



        /// <summary>
        /// 打开工程目录
        /// </summary>
        /// <param name="fileName"></param>
        public void OpenExportFile(string fileName)
        {

            // Failures are logged instead of thrown, so an export that succeeded is not reported
            // as failing just because its folder could not be opened.
            try
            {
                // Only the containing folder is opened, not the file itself, so the user sees the
                // exported file in its folder.
                string dir = Path.GetDirectoryName(fileName);
                Process.Start(dir);
            }
            catch (Exception ex)
            {
                // Message and stack trace go into one entry so the log shows where the failure
                // happened.
                string ss = ex.Message + Environment.NewLine + ex.StackTrace;
                Alvorio.ZTBIntelligentEvaluation.Common.Log.Write2LogFiles(ss);
            }
        }



        #region

        /// <summary>
        /// 参数检查
        /// </summary>
        /// <param name="workbook"></param>
        /// <returns></returns>
        private bool CheckData_CanshuErr(HSSFWorkbook workbook,int flag, out string errStr)
        {
            // Starts true and becomes false only on a missing sheet or an unrecognised
            // pricing-method or cable-type value; errStr then carries the reason.
            bool flag2 = true;
            errStr = "";
            HSSFSheet worksheet = (HSSFSheet)workbook.GetSheet("参数检查表");
            // With flag == 1 the sheet "中间数据查看" is preferred and "参数检查表" is only a fallback; any
            // other flag uses "参数检查表" alone.
            if (flag == 1)
            {
                worksheet = (HSSFSheet)workbook.GetSheet("中间数据查看");
                if (worksheet == null)
                {
                    worksheet = (HSSFSheet)workbook.GetSheet("参数检查表");
                }
            }
            // Neither sheet found: returns false before anything is read or any global is changed.
            if (worksheet == null)
            {
                flag2 = false;
                errStr = "找不到‘参数检查表’。";
                return flag2;
            }


            // Each column matches one parameter row of the sheet; some sheet rows fill two
            // columns, so there are 14 columns for 11 rows.
            DataTable dt = new DataTable();

            dt.Columns.Add("GCName", typeof(string));
            dt.Columns.Add("BDName", typeof(string));
            dt.Columns.Add("FBName", typeof(string));

            dt.Columns.Add("GCType", typeof(string));
            dt.Columns.Add("ZJFLName", typeof(string));
            dt.Columns.Add("BiaoDuanFl", typeof(string));

            dt.Columns.Add("GCLevel", typeof(string));
            dt.Columns.Add("DanWeiLevel", typeof(string));

            dt.Columns.Add("ElectrovalenceKind", typeof(string));
            dt.Columns.Add("ProjKind", typeof(string));

            dt.Columns.Add("TVS", typeof(string));
            dt.Columns.Add("IsXmglzb", typeof(string));

            dt.Columns.Add("Dllx", typeof(string));
            dt.Columns.Add("BjXs", typeof(string));


            DataRow dr = dt.NewRow();

            // Every value comes from cell index 2 (the third column) of rows 2 to 12, zero-based,
            // so each of those rows and cells must exist for the chained GetRow/GetCell calls to
            // succeed.
            string gcName = ((IRow)worksheet.GetRow(2)).GetCell(2).ToString();
            // The project name is written to the global project at once, whatever the flag, even
            // if a later check fails.
            Alvorio.QB.QingBiaoModel.GlobalQingBiao.gMyProject.PrjName = gcName;
            dr["GCName"] = gcName;


            string BdName = ((IRow)worksheet.GetRow(3)).GetCell(2).ToString();
            Alvorio.QB.QingBiaoModel.GlobalQingBiao.gMyProject.BiaoDuanName = BdName;
            dr["BDName"] = BdName;

            string fbName = ((IRow)worksheet.GetRow(4)).GetCell(2).ToString();
            dr["FBName"] = fbName;

            string gctype = ((IRow)worksheet.GetRow(5)).GetCell(2).ToString();
            Alvorio.QB.QingBiaoModel.GlobalQingBiao.gMyProject.ProjectType = gctype;
            dr["GCType"] = gctype;


            // Row 6 supplies both ZJFLName and BiaoDuanFl; BiaoDuanFl is the one
            // LoadCanshu_FromExcelData later copies into BiaoDuanType.
            string ZJFLName = ((IRow)worksheet.GetRow(6)).GetCell(2).ToString();
            dr["ZJFLName"] = ZJFLName;
            string BiaoDuanFl = ((IRow)worksheet.GetRow(6)).GetCell(2).ToString();
            dr["BiaoDuanFl"] = BiaoDuanFl;

            // Row 7 supplies both GCLevel and DanWeiLevel.
            string GCLevel = ((IRow)worksheet.GetRow(7)).GetCell(2).ToString();
            dr["GCLevel"] = GCLevel;
            dr["DanWeiLevel"] = GCLevel;

            // Row 8 supplies both ElectrovalenceKind and ProjKind.
            string eletype = ((IRow)worksheet.GetRow(8)).GetCell(2).ToString();
            dr["ElectrovalenceKind"] = eletype;
            dr["ProjKind"] = eletype;

            string TVS = ((IRow)worksheet.GetRow(9)).GetCell(2).ToString();
            dr["TVS"] = TVS;
            // The compare is exact and ordinal, so a value with extra spaces or any other wording
            // falls to the error branch. That branch returns before rows 10 to 12 are read,
            // leaving the name, section and type globals already set.
            if ( TVS.Equals("清单法"))
            {
                Alvorio.QB.QingBiaoModel.GlobalQingBiao.bIsQingDanFa = true;
                Alvorio.QB.QingBiaoModel.GlobalQingBiao.TenderWay = Alvorio.QB.QingBiaoModel.BiaoDuanKind.TenderKind.QianDanBuJia;
            }
            else
            {
                if (TVS.Equals("估算法"))
                {
                    Alvorio.QB.QingBiaoModel.GlobalQingBiao.bIsQingDanFa = false;
                    Alvorio.QB.QingBiaoModel.GlobalQingBiao.TenderWay = Alvorio.QB.QingBiaoModel.BiaoDuanKind.TenderKind.GuSuanFa;
                }
                else
                {
                    flag2 = false;
                    errStr = "“计价方式”项导入不成功，计价方式是‘清单法’就是按清单计价，是‘估算法’就是按系统持续的工程量计算价格。";
                    return flag2;
                }
            }

            string IsXmglzb = ((IRow)worksheet.GetRow(10)).GetCell(2).ToString();
            dr["IsXmglzb"] = IsXmglzb;
            Alvorio.QB.QingBiaoModel.GlobalQingBiao.bIsXmglzb = (!(Alvorio.QB.QingBiaoModel.GlobalQingBiao.gMyProject.BiaoDuanType
                 == BiaoDuanKind.BiaoDuanFenLeiKind.安装工程.ToString()));

            // This assignment decides the final bIsXmglzb: true only when the row-10 cell is
            // exactly "是", replacing the value computed from BiaoDuanType just above.
            Alvorio.QB.QingBiaoModel.GlobalQingBiao.bIsXmglzb = IsXmglzb.Equals("是");

            string Dllx = ((IRow)worksheet.GetRow(11)).GetCell(2).ToString();//电缆类型
            dr["Dllx"] = Dllx;
            // Same exact-match rule as the pricing method: "高压电缆" sets the high-voltage flag,
            // "低压电缆" clears it, and anything else returns false with errStr set.
            if (Dllx.Equals("高压电缆"))
            {
                Alvorio.QB.QingBiaoModel.GlobalQingBiao.bIsGaoYaDianLan = true;
            }
            else
            {
                if (Dllx.Equals("低压电缆"))
                {
                    Alvorio.QB.QingBiaoModel.GlobalQingBiao.bIsGaoYaDianLan = false;
                }
                else
                {
                    flag2 = false;
                    errStr = "“项目管理造价”项导入不成功。 仿水口变电站设计必须有项目管理造价，当无项目管理造价时，工程造价理论上为0，此时应填“否”。";
                    return flag2;
                }
            }

            // Kept as text only; it is neither parsed as a number nor checked here.
            string BjXsStr = ((IRow)worksheet.GetRow(12)).GetCell(2).ToString();//编辑系数
            dr["BjXs"] = BjXsStr;

            dt.Rows.Add(dr);

            // Only with flag == 1 are the collected values copied into gMyProject. Other flags
            // only validate and set the flags above.
            if (flag == 1)
            {
                // This call resets errStr to an empty string. On this path the method always
                // returns true, because every failing case returned earlier.
                LoadCanshu_FromExcelData(dt, out errStr);
            }

            return flag2;
        }

        /// <summary>
        /// 由参数检查表的数据装入工程参数
        /// </summary>
        private void LoadCanshu_FromExcelData(DataTable dt, out string errStr)
        {
            errStr = "";
            // Expects the one-row table built by CheckData_CanshuErr and reads only its first row.
            DataRow dr = dt.Rows[0];
            Alvorio.QB.QingBiaoModel.GlobalQingBiao.gMyProject.PrjName = Convert.ToString(dr["GCName"]);
            Alvorio.QB.QingBiaoModel.GlobalQingBiao.gMyProject.BiaoDuanName = Convert.ToString(dr["BDName"]);
            Alvorio.QB.QingBiaoModel.GlobalQingBiao.gMyProject.ProjectType = Convert.ToString(dr["GCType"]);
            Alvorio.QB.QingBiaoModel.GlobalQingBiao.gMyProject.BiaoDuanType = Convert.ToString(dr["BiaoDuanFl"]);
        }

        /// <summary>
        /// 导出基础检查项导入模本：参数检查表，参数值填在第3列（自第3行起，与 CheckData_CanshuErr 读取的行列一致）
        /// </summary>
        public void ExportExcelCommonNameModel(string fileName, int type)
        {
            // The sheet is named like the sheet CheckData_CanshuErr looks for, so a filled-in
            // template can be read back.
            DataTable dt = new DataTable("参数检查表");
            dt.Columns.Add("序号", typeof(int));
            dt.Columns.Add("参数名称", typeof(string));
            dt.Columns.Add("参数值", typeof(string));
            // The 11 names follow the order in which CheckData_CanshuErr reads rows 2 to 12. For
            // example, "计价方式" is the eighth entry and is read from row 9, so reordering this array
            // breaks the import.
            string[] names = { "工程名称", "标段名称", "分部名称", "工程类型", "标段分类", "工程等级", "电压等级",
                "计价方式（清单法/估算法）", "是否项目管理招标（是/否）", "电缆类型（高压电缆/低压电缆）", "编辑系数" };
            for (int i = 0; i < names.Length; i++)
            {
                // Sequence numbers start at 1 and every parameter value is left blank for the user
                // to fill in.
                dt.Rows.Add(i + 1, names[i], "");
            }
            DataSet model = new DataSet();
            model.Tables.Add(dt);
            ExportToExcel.Export(model, fileName);
            // type 0 is the interactive case, which shows a success dialog and opens the folder;
            // any other type exports silently.
            if (type == 0)
            {
                new MessageForm("导出成功！", 1).ShowDialog();
                OpenExportFile(fileName);
            }
        }
        #endregion

        public void CommonShow(Alvorio.CommonUI.ShowMessage.ShowResult rst,List<QingBiao_Data_AnBiao> lstQingBiao_Data_AnBiao
         )
        {

            // The overall error count comes from the shared gDate.AnBiaoInfo, not from the list
            // passed in.
            int strRight = GlobalQingBiao.gDate.AnBiaoInfo.ErrCnt;



            // Comparing the string form to "0" is the same as testing ErrCnt == 0, which produces
            // a single success tip.
            if (Convert.ToString(strRight) == "0")
            {
                rst.EventName = "核对信息";
                rst.TipMessages.Add("数据核对正确，可以导出报审文件！");

            }
            else
            {
                rst.EventName = "核对信息";
                // When the total is non-zero, one tip is added per unit in the list, including
                // units whose own ErrCnt is 0.
                foreach (QingBiao_Data_AnBiao vData in lstQingBiao_Data_AnBiao)
                {
                    rst.TipMessages.Add(vData.DanWeiGCName + "单位数据核对结果共" + vData.ErrCnt.ToString() + "处，修改后再执行导出。");
                }
            }

        }


        #region

        /// <summary>
        /// Like the other WriteDataTable helpers, this appends to whatever rows the table already
        /// holds. The table must already define every column named here, or the DataRow indexer
        /// throws.
        /// </summary>
        private void WriteDataTableFromCheckFormRight(List<QD_Data_Errors> vQD_Data_Errors, DataTable dataTable)
        {
            foreach (QD_Data_Errors item in vQD_Data_Errors)
            {
                DataRow dr = dataTable.NewRow();

                dr["DanWeiGCNo"] = item.DanWeiGCNo;
                dr["DanWeiGCName"] = item.DanWeiGCName;
                dr["Bh"] = item.Bh;
                dr["Mc"] = item.Mc;
                dr["Summary"] = item.Summary;
                dr["StrError"] = item.StrError;
                dr["StrRight"] = item.StrRight;

                dataTable.Rows.Add(dr);
            }
        }
        #endregion

        #region

        /// <summary>
        /// One row per accord-check entry, carrying the bill number, name, error type, and the
        /// wrong and right contents.
        /// </summary>
        private void WriteDataTableFromQingDanAccordCheck(List<QingBiao_Date_QingDanAccordCheck> vQingBiao_Date_QingDanAccordChecks, DataTable dataTable)
        {


            foreach (QingBiao_Date_QingDanAccordCheck vQingBiao_Date_QingDanAccordCheck in vQingBiao_Date_QingDanAccordChecks)
            {
                DataRow dr = dataTable.NewRow();

                dr["DanWeiGCNo"] = vQingBiao_Date_QingDanAccordCheck.DanWeiGCNo;
                dr["DanWeiGCName"] = vQingBiao_Date_QingDanAccordCheck.DanWeiGCName;

                dr["QingDanNO"] = vQingBiao_Date_QingDanAccordCheck.QingDanNO;
                dr["QingDanName"] = vQingBiao_Date_QingDanAccordCheck.QingDanName;
                dr["ErrorType"] = vQingBiao_Date_QingDanAccordCheck.ErrorType;
                dr["ErrorContent"] = vQingBiao_Date_QingDanAccordCheck.ErrorContent;
                dr["RightContent"] = vQingBiao_Date_QingDanAccordCheck.RightContent;

                dataTable.Rows.Add(dr);
            }

        }
        #endregion



        #region
        /// <summary>
        /// Copies bill items into the table, with quantity stored as text.
        /// </summary>
        private void WriteDataTableFromQingDan(List<QD_TB_QingDan> vQD_TB_QingDans, DataTable dataTable)
        {

            foreach (QD_TB_QingDan vQD_TB_QingDan in vQD_TB_QingDans)
            {
                DataRow dr = dataTable.NewRow();
                dr["DanWeiGCNo"] = vQD_TB_QingDan.DanWeiGCNo;
                dr["DanWeiGCName"] = vQD_TB_QingDan.DanWeiGCName;
                dr["Bh"] = vQD_TB_QingDan.Bh;
                dr["Mc"] = vQD_TB_QingDan.Mc;
                // The quantity is converted to a string first, so the table keeps text.
                dr["Sl"] = Convert.ToString(vQD_TB_QingDan.Sl);
                dr["Dw"] = vQD_TB_QingDan.Dw;
                dr["Dj"] = vQD_TB_QingDan.Dj;
                // Items whose Bh is exactly "B26" always get quantity "0", overriding the
                // converted value.
                if (vQD_TB_QingDan.Bh == "B26")
                {
                    dr["Sl"] = "0";
                }
                dataTable.Rows.Add(dr);
            }
        }

        #endregion


        #region

        /// <summary>
        /// Values are assigned as they are, with no conversion, so the column types must accept the
        /// property types.
        /// </summary>
        private void WriteDataTableFromExcelQD(List<QingBiao_Date_QingDanItem> vQingBiao_Date_QingDanItems, DataTable dataTable)
        {

            foreach (var item in vQingBiao_Date_QingDanItems)
            {
                DataRow dr = dataTable.NewRow();
                dr["DanWeiGCNo"] = item.DanWeiGCNo;
                dr["DanWeiGCName"] = item.DanWeiGCName;
                dr["QingDanNO"] = item.QingDanNO;
                dr["QingDanName"] = item.QingDanName;

                dr["Quantity"] = item.Quantity;
                dr["Unit"] = item.Unit;
                dr["ZongHeUnitPrice"] = item.ZongHeUnitPrice;
                dataTable.Rows.Add(dr);
            }

        }
        #endregion





        #region

        /// <summary>
        /// XH is copied along with the unit fields, so rows keep the sequence number of their
        /// source entry.
        /// </summary>
        private void WriteDataTableFromMeasureAccordCheck(List<QingBiao_Date_MeasureAccordCheck> vQingBiao_Date_MeasureAccordChecks, DataTable dataTable)
        {


            foreach (var item in vQingBiao_Date_MeasureAccordChecks)
            {
                DataRow dr = dataTable.NewRow();

                dr["XH"] = item.XH;
                dr["DanWeiGCNo"] = item.DanWeiGCNo;
                dr["DanWeiGCName"] = item.DanWeiGCName;
                dr["MeasureItemName"] = item.MeasureItemName;
                dr["ErrorType"] = item.ErrorType;
                dr["ErrorDescription"] = item.ErrorDescription;
                dr["ErrorContent"] = item.ErrorContent;
                dr["RightContent"] = item.RightContent;

                dataTable.Rows.Add(dr);
            }

        }
        #endregion


        #region

        /// <summary>
        /// 从excel导入工程量数据
        /// </summary>
        private void WriteDataTableFromMeasure(List<QD_CsXm_QingDan> vQD_CsXm_QingDans, DataTable dataTable)
        {
            foreach (var item in vQD_CsXm_QingDans)
            {
                DataRow dr = dataTable.NewRow();

                dr["DanWeiGCNo"] = item.DanWeiGCNo;
                dr["DanWeiGCName"] = item.DanWeiGCName;

                dr["lb"] = item.lb;
                dr["xh"] = item.xh;
                dr["mc"] = item.mc;
                // The lbz column receives fl converted to a string; the column name and property
                // name differ here.
                dr["lbz"] = Convert.ToString(item.fl);
                dr["Unit"] = item.Unit;
                dataTable.Rows.Add(dr);
            }
        }
        #endregion

        #region

        /// <summary>
        /// Unlike WriteDataTableFromMeasure, fl goes into an fl column unconverted and the amount
        /// je is also copied.
        /// </summary>
        private void WriteDataTableFromMeasureCheck(List<QingBiao_Date_MeasuresXMCheck> vQingBiao_Date_MeasuresXMChecks, DataTable dataTable)
        {


            foreach (var item in vQingBiao_Date_MeasuresXMChecks)
            {
                DataRow dr = dataTable.NewRow();

                dr["DanWeiGCNo"] = item.DanWeiGCNo;
                dr["DanWeiGCName"] = item.DanWeiGCName;
                dr["lb"] = item.lb;
                dr["xh"] = item.xh;
                dr["mc"] = item.mc;
                dr["fl"] = item.fl;
                dr["Unit"] = item.Unit;
                dr["je"] = item.je;

                dataTable.Rows.Add(dr);
            }

        }
        #endregion





        #region

        /// <summary>
        /// Fills the table from other-item accord checks, keeping the item number, name and the
        /// wrong and right contents.
        /// </summary>
        private void WriteDataTableFromQingDanOther(List<QingBiao_Date_OtherAccordCheck> vQingBiao_Date_QingDanAccordChecks, DataTable dataTable)
        {


            foreach (QingBiao_Date_OtherAccordCheck vQingBiao_Date_QingDanAccordCheck in vQingBiao_Date_QingDanAccordChecks)
            {
                DataRow dr = dataTable.NewRow();

                dr["DanWeiGCNo"] = vQingBiao_Date_QingDanAccordCheck.DanWeiGCNo;
                dr["DanWeiGCName"] = vQingBiao_Date_QingDanAccordCheck.DanWeiGCName;

                dr["XH"] = vQingBiao_Date_QingDanAccordCheck.XH;
                dr["ItemName"] = vQingBiao_Date_QingDanAccordCheck.ItemName;
                dr["ErrorType"] = vQingBiao_Date_QingDanAccordCheck.ErrorType;
                dr["ErrorDescription"] = vQingBiao_Date_QingDanAccordCheck.ErrorDescription;

                dr["ErrorContent"] = vQingBiao_Date_QingDanAccordCheck.ErrorContent;
                dr["RightContent"] = vQingBiao_Date_QingDanAccordCheck.RightContent;

                dataTable.Rows.Add(dr);
            }

        }
        #endregion




        /// <summary>
        /// Fills the given table in memory only. It reads different QD_Data_Errors fields (NumA,
        /// NumB, Bz2, Xh) than WriteDataTableFromCheckFormRight, so the table needs these columns.
        /// </summary>
        private void WriteDataTableToSQLite(List<QD_Data_Errors> vQD_Data_Errors, DataTable dataTable)
        {

            foreach (var item in vQD_Data_Errors)
            {
                DataRow dr = dataTable.NewRow();
                dr["DanWeiGCNo"] = item.DanWeiGCNo;
                dr["DanWeiGCName"] = item.DanWeiGCName;
                dr["NumA"] = item.NumA;
                dr["NumB"] = item.NumB;
                dr["Bz2"] = item.Bz2;
                dr["Xh"] = item.Xh;
                dr["Mc"] = item.Mc;


                dataTable.Rows.Add(dr);
            }
        }







        #region
        /// <summary>
        /// 计算检查错误表
        /// </summary>
        /// <param name="vQingBiao_Date_QuFeiChecks"></param>
        /// <param name="dataTable"></param>
        private void WriteDataTableFromRun_QuFeiCheck(List<QingBiao_Date_QuFeiCheck> vQingBiao_Date_QuFeiChecks, DataTable dataTable)
        {
            foreach (QingBiao_Date_QuFeiCheck item in vQingBiao_Date_QuFeiChecks)
            {
                DataRow dr = dataTable.NewRow();

                dr["DanWeiGCNo"] = item.DanWeiGCNo;
                dr["DanWeiGCName"] = item.DanWeiGCName;
                dr["QuFeiName"] = item.QuFeiName;
                dr["QuFeiJS"] = item.QuFeiJS;

                dr["FeiLv"] = item.FeiLv;
                dr["TouBiaoPriced"] = item.TouBiaoPriced;
                // The GuiDingFL column is filled from GuiDingFL_show, not from a property named
                // GuiDingFL.
                dr["GuiDingFL"] = item.GuiDingFL_show;
                dr["CalPrice"] = item.CalPrice;
               
                dataTable.Rows.Add(dr);
            }
        }
        #endregion




        #region
        /// <summary>
        /// 计算检查错误表
        /// </summary>
        /// <param name="vlstCheckMath"></param>
        /// <param name="dataTable"></param>
        private void WriteDataTableFromCheckMath(List<QingBiao_Date_MathErrors> vlstCheckMath, DataTable dataTable)
        {
            foreach (var item in vlstCheckMath)
            {
                DataRow dr = dataTable.NewRow();

                dr["DanWeiGCNo"] = item.DanWeiGCNo;
                dr["DanWeiGCName"] = item.DanWeiGCName;
                dr["Formula"] = item.Formula;
                // The CheckType column is filled from the TSXX property.
                dr["CheckType"] = item.TSXX;

                dataTable.Rows.Add(dr);
            }
        }
        #endregion


    }
}
