/*
 * Builds two string-only DataTables from the shared GlobalQingBiao data: a list of bill items, and
 * the results of a check on measure items. Each method reads the GlobalQingBiao.gPro.IsNewQb flag
 * to choose between a newer set of collections and a legacy one. Both branches fill the same
 * columns, so callers get one layout either way. The global data in GlobalQingBiao.gDate must
 * already be filled before either method is called, because nothing here loads or checks it.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Alvorio.QB.QingBiaoModel;
using Alvorio.ZTBIntelligentEvaluation;

using System.Data.SQLite;
using System.IO.Compression;

using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace Alvorio.QB.QingBiaoBizlogic
{
    public partial class ImportExcel
    {
        /// <summary>
        /// Adds one row per element of the list chosen by IsNewQb, in list order. An empty list
        /// gives a table with all seven columns and no rows.
        /// </summary>
        public DataTable Sheet_qddjwlylb()
        {
            DataTable dt = new DataTable();
            dt.TableName = "工程量清单";

            // Every column is typed string, so numeric fields such as quantity and unit price are
            // stored as the text Convert.ToString produces for them rather than as numbers.
            dt.Columns.Add("单位工程编号", typeof(string));
            dt.Columns.Add("单位工程", typeof(string));
            dt.Columns.Add("项目编码", typeof(string));
            dt.Columns.Add("项目名称", typeof(string));
            dt.Columns.Add("工程量", typeof(string));
            dt.Columns.Add("单位", typeof(string));
            dt.Columns.Add("综合单价", typeof(string));

            #region 列值
            // The new-format branch maps Bh, Mc, Sl, Dw and Dj onto the same columns that the
            // legacy branch fills from QingDanNO, QingDanName, Quantity, Unit and ZongHeUnitPrice.
            if (GlobalQingBiao.gPro.IsNewQb)
            {
                for (int j = 0; j < GlobalQingBiao.gDate.listQDTBQingDan.Count; j++)
                {
                    DataRow dr = dt.NewRow();
                    dr["单位工程编号"] = Convert.ToString(GlobalQingBiao.gDate.listQDTBQingDan[j].DanWeiGCNo);
                    dr["单位工程"] = Convert.ToString(GlobalQingBiao.gDate.listQDTBQingDan[j].DanWeiGCName);
                    dr["项目编码"] = Convert.ToString(GlobalQingBiao.gDate.listQDTBQingDan[j].Bh);
                    dr["项目名称"] = Convert.ToString(GlobalQingBiao.gDate.listQDTBQingDan[j].Mc);
                    dr["工程量"] = Convert.ToString(GlobalQingBiao.gDate.listQDTBQingDan[j].Sl);
                    dr["单位"] = Convert.ToString(GlobalQingBiao.gDate.listQDTBQingDan[j].Dw);
                    dr["综合单价"] = Convert.ToString(GlobalQingBiao.gDate.listQDTBQingDan[j].Dj);
                    dt.Rows.Add(dr);
                }
            }
            else
            {
                // The legacy branch reads listQingDanItem instead and is used whenever IsNewQb is
                // false.
                for (int o = 0; o < GlobalQingBiao.gDate.listQingDanItem.Count; o++)
                {
                    DataRow dr = dt.NewRow();
                    dr["单位工程编号"] = Convert.ToString(GlobalQingBiao.gDate.listQingDanItem[o].DanWeiGCNo);
                    dr["单位工程"] = Convert.ToString(GlobalQingBiao.gDate.listQingDanItem[o].DanWeiGCName);
                    dr["项目编码"] = Convert.ToString(GlobalQingBiao.gDate.listQingDanItem[o].QingDanNO);
                    dr["项目名称"] = Convert.ToString(GlobalQingBiao.gDate.listQingDanItem[o].QingDanName);
                    dr["工程量"] = Convert.ToString(GlobalQingBiao.gDate.listQingDanItem[o].Quantity);
                    dr["单位"] = Convert.ToString(GlobalQingBiao.gDate.listQingDanItem[o].Unit);
                    dr["综合单价"] = Convert.ToString(GlobalQingBiao.gDate.listQingDanItem[o].ZongHeUnitPrice);
                    dt.Rows.Add(dr);
                }
            }
            #endregion

            return dt;
        }

        /// <summary>
        /// Builds the measure-item check table, with one row per recorded check result. It uses the
        /// same IsNewQb switch as Sheet_qddjwlylb, so both tables come from the same format's data.
        /// </summary>
        public DataTable Sheet_csxmfhxjc()
        {
            DataTable dt = new DataTable();
            dt.TableName = "措施项目符合性检查";

            dt.Columns.Add("序号", typeof(string));
            dt.Columns.Add("单位工程编号", typeof(string));
            dt.Columns.Add("单位工程", typeof(string));
            dt.Columns.Add("措施项目名称", typeof(string));
            dt.Columns.Add("错误类型", typeof(string));
            dt.Columns.Add("错误描述", typeof(string));
            dt.Columns.Add("实为", typeof(string));
            dt.Columns.Add("应为", typeof(string));

            if (GlobalQingBiao.gPro.IsNewQb)
            {
                // Only the entries stored under the "数据" key of DicQDDataErrors are exported.
                // Other keys in that collection are not read by this method.
                for (int j = 0; j < GlobalQingBiao.gDate.DicQDDataErrors["数据"].Count; j++)
                {
                    DataRow dr = dt.NewRow();
                    // The 序号 value is copied from each entry's own Xh rather than taken from the
                    // loop index, so row numbering follows the stored results, not their position
                    // in the list.
                    dr["序号"] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors["数据"][j].Xh);
                    dr["单位工程编号"] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors["数据"][j].DanWeiGCNo);
                    dr["单位工程"] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors["数据"][j].DanWeiGCName);
                    dr["措施项目名称"] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors["数据"][j].Mc);
                    dr["错误类型"] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors["数据"][j].CheckType);
                    dr["错误描述"] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors["数据"][j].Summary);
                    // StrError fills 实为 and StrRight fills 应为, so each row pairs the found value
                    // with the expected one.
                    dr["实为"] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors["数据"][j].StrError);
                    dr["应为"] = Convert.ToString(GlobalQingBiao.gDate.DicQDDataErrors["数据"][j].StrRight);
                    dt.Rows.Add(dr);
                }
            }
            else
            {
                // The legacy branch maps XH, MeasureItemName, ErrorType, ErrorDescription,
                // ErrorContent and RightContent of listMeasureAccordCheck onto the same eight
                // columns.
                for (int i = 0; i < GlobalQingBiao.gDate.listMeasureAccordCheck.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    dr["序号"] = Convert.ToString(GlobalQingBiao.gDate.listMeasureAccordCheck[i].XH);
                    dr["单位工程编号"] = Convert.ToString(GlobalQingBiao.gDate.listMeasureAccordCheck[i].DanWeiGCNo);
                    dr["单位工程"] = Convert.ToString(GlobalQingBiao.gDate.listMeasureAccordCheck[i].DanWeiGCName);
                    dr["措施项目名称"] = Convert.ToString(GlobalQingBiao.gDate.listMeasureAccordCheck[i].MeasureItemName);
                    dr["错误类型"] = Convert.ToString(GlobalQingBiao.gDate.listMeasureAccordCheck[i].ErrorType);
                    dr["错误描述"] = Convert.ToString(GlobalQingBiao.gDate.listMeasureAccordCheck[i].ErrorDescription);
                    dr["实为"] = Convert.ToString(GlobalQingBiao.gDate.listMeasureAccordCheck[i].ErrorContent);
                    dr["应为"] = Convert.ToString(GlobalQingBiao.gDate.listMeasureAccordCheck[i].RightContent);
                    dt.Rows.Add(dr);
                }
            }

            return dt;
        }


    }
}
