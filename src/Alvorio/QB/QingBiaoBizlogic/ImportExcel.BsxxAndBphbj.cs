/*
 * Builds two DataTables from the shared GlobalQingBiao state. The first lays out submission
 * details as label/value cells on a fixed seven-column grid. The second lists unbalanced-quote
 * figures as name/value rows. Both methods only read GlobalQingBiao.gDate, and the first also
 * reads gMyProject, so that state must be loaded before either is called.
 */
using System;
using System.Linq;
using System.Data;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using Alvorio.QB.QingBiaoModel;
using Alvorio.ZTBIntelligentEvaluation.Common;
namespace Alvorio.QB.QingBiaoBizlogic {
    public partial class ImportExcel {

        /// <summary>
        /// Cells are placed by position. Each label sits in column 0 or 2, and its value goes in
        /// the next column, so a row holds up to two pairs. Only the per-unit header and unit rows
        /// reach column 4, and columns 5 and 6 stay empty. The empty rows added between sections
        /// act as spacers.
        /// </summary>
        private DataTable Excel_Bsxx() {
            DataTable dataTable = new DataTable();

            // Seven untyped columns named 列0 to 列6 let every row write cells by index, whatever
            // the section.
            for (int j = 0; j < 7; j++) {
                dataTable.Columns.Add("列" + j);
            }

            DataRow dr = dataTable.NewRow();
            dr[0] = "项目名称";
            // Each bid-feature value comes from the first list entry only. An empty list or a null
            // or empty field gives "" instead of an exception, and the row is still added. For
            // example, with no entries, both this row's cells hold "".
            dr[1] = GlobalQingBiao.gDate.listBidFeature.Count < 1 || string.IsNullOrEmpty(GlobalQingBiao.gDate.listBidFeature[0].PrjName) ? "" : GlobalQingBiao.gDate.listBidFeature[0].PrjName;
            dataTable.Rows.Add(dr);

            dr = dataTable.NewRow();
            dr[0] = "标段编号";
            dr[1] = GlobalQingBiao.gDate.listBidFeature.Count < 1 || string.IsNullOrEmpty(GlobalQingBiao.gDate.listBidFeature[0].BiaoDuanNo) ? "" : GlobalQingBiao.gDate.listBidFeature[0].BiaoDuanNo;
            dr[2] = "标段名称";
            dr[3] = GlobalQingBiao.gDate.listBidFeature.Count < 1 || string.IsNullOrEmpty(GlobalQingBiao.gDate.listBidFeature[0].BiaoDuanName) ? "" : GlobalQingBiao.gDate.listBidFeature[0].BiaoDuanName;
            dataTable.Rows.Add(dr);

            dr = dataTable.NewRow();
            dr[0] = "招标人";
            dr[1] = GlobalQingBiao.gDate.listBidFeature.Count < 1 || string.IsNullOrEmpty(GlobalQingBiao.gDate.listBidFeature[0].JianSheDanWei) ? "" : GlobalQingBiao.gDate.listBidFeature[0].JianSheDanWei;
            dataTable.Rows.Add(dr);

            dr = dataTable.NewRow();
            dr[0] = "招标代理";
            dr[1] = GlobalQingBiao.gDate.listBidFeature.Count < 1 || string.IsNullOrEmpty(GlobalQingBiao.gDate.listBidFeature[0].DaiLiName) ? "" : GlobalQingBiao.gDate.listBidFeature[0].DaiLiName;
            dataTable.Rows.Add(dr);

            dr = dataTable.NewRow();
            dr[0] = "投标单位";
            dr[1] = GlobalQingBiao.gDate.listBidFeature.Count < 1 || string.IsNullOrEmpty(GlobalQingBiao.gDate.listBidFeature[0].DanWeiName) ? "" : GlobalQingBiao.gDate.listBidFeature[0].DanWeiName;
            dr[2] = "制作MAC地址";
            dr[3] = GlobalQingBiao.gDate.listBidFeature.Count < 1 || string.IsNullOrEmpty(GlobalQingBiao.gDate.listBidFeature[0].TBMakeMacAddress) ? "" : GlobalQingBiao.gDate.listBidFeature[0].TBMakeMacAddress;
            dataTable.Rows.Add(dr);

            dr = dataTable.NewRow();
            dr[0] = "投标日期";
            dr[1] = GlobalQingBiao.gDate.listBidFeature.Count < 1 || string.IsNullOrEmpty(GlobalQingBiao.gDate.listBidFeature[0].EndBiaoShuDate) ? "" : GlobalQingBiao.gDate.listBidFeature[0].EndBiaoShuDate;
            dr[2] = "开标日期";
            // Unlike the other dates, this one comes from gMyProject. Only a null project is
            // mapped to "".
            dr[3] = GlobalQingBiao.gMyProject == null ? "" : GlobalQingBiao.gMyProject.KaiBiaoDate;
            dataTable.Rows.Add(dr);

            dr = dataTable.NewRow();
            dataTable.Rows.Add(dr);

            dr = dataTable.NewRow();
            dr[0] = "清单信息";
            dataTable.Rows.Add(dr);

            dr = dataTable.NewRow();
            dr[0] = "项目名称";
            // These fields are read without checking gTbtz_Qdxx itself. Only null or empty strings
            // are turned into "".
            dr[1] = string.IsNullOrEmpty(GlobalQingBiao.gDate.gTbtz_Qdxx.qdxmmc) ? "" : GlobalQingBiao.gDate.gTbtz_Qdxx.qdxmmc;
            dr[2] = "标段编码";
            dr[3] = string.IsNullOrEmpty(GlobalQingBiao.gDate.gTbtz_Qdxx.qdbdbm) ? "" : GlobalQingBiao.gDate.gTbtz_Qdxx.qdbdbm;
            dataTable.Rows.Add(dr);

            dr = dataTable.NewRow();
            dr[0] = "投标总价";
            dr[1] = string.IsNullOrEmpty(GlobalQingBiao.gDate.gTbtz_Qdxx.qdtbzj) ? "" : GlobalQingBiao.gDate.gTbtz_Qdxx.qdtbzj;
            dr[2] = "投标单位";
            dr[3] = string.IsNullOrEmpty(GlobalQingBiao.gDate.gTbtz_Qdxx.qdtbdw) ? "" : GlobalQingBiao.gDate.gTbtz_Qdxx.qdtbdw;
            dataTable.Rows.Add(dr);

            dr = dataTable.NewRow();
            dataTable.Rows.Add(dr);

            // This header fixes the column order that every unit row below repeats: number, name,
            // lock number, MAC, CPU serial.
            dr = dataTable.NewRow();
            dr[0] = "单位工程编号";
            dr[1] = "单位工程";
            dr[2] = "清单加密锁号";
            dr[3] = "机器MAC地址";
            dr[4] = "CPU序列号";
            dataTable.Rows.Add(dr);

            // Adds one row per unit-project message, in list order. An empty list leaves the
            // header with nothing beneath it.
            for (int i = 0; i < GlobalQingBiao.gDate.gTbtz_Qdxx.listTbTz_QingDanMessage.Count; i++)
            {
                dr = dataTable.NewRow();

                dr[0] = GlobalQingBiao.gDate.gTbtz_Qdxx.listTbTz_QingDanMessage[i].DwgcNo;

                dr[1] = GlobalQingBiao.gDate.gTbtz_Qdxx.listTbTz_QingDanMessage[i].Dwgc;

                dr[2] = GlobalQingBiao.gDate.gTbtz_Qdxx.listTbTz_QingDanMessage[i].Qdjmssh;

                dr[3] = GlobalQingBiao.gDate.gTbtz_Qdxx.listTbTz_QingDanMessage[i].MachineMac;

                dr[4] = GlobalQingBiao.gDate.gTbtz_Qdxx.listTbTz_QingDanMessage[i].Cpuxlh;

                dataTable.Rows.Add(dr);
            }

            dataTable.TableName = "报送信息";

            return dataTable;
        }

        /// <summary>
        /// 获取不平衡报价Excel数据
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetBFHBJExcel() {
            // Any exception in building the table, for example a null BphBjInfo, is caught, logged
            // with its message and stack trace, and turned into an empty DataTable with no columns
            // or name. Callers therefore get a table rather than an exception.
            try {
                DataTable dataTable = new DataTable();
                dataTable.TableName = "不平衡报价";
                dataTable.Columns.Add("项目");
                dataTable.Columns.Add("数值");
                // A null bph makes the first Rows.Add throw, which sends control to the catch
                // block.
                BphInfo bph = GlobalQingBiao.gDate.BphBjInfo;
                // Rows.Add with two values fills 项目 and then 数值. This gives seven fixed rows in
                // this order, and each value is stored as given.
                dataTable.Rows.Add("分部分项报价", bph.FBFXBJ);
                dataTable.Rows.Add("分部分项比例", bph.FBFXRatio);
                dataTable.Rows.Add("措施项目报价", bph.CSXMBJ);
                dataTable.Rows.Add("措施项目比例", bph.CSXMRatio);
                dataTable.Rows.Add("偏高比例", bph.HightRatio);
                dataTable.Rows.Add("不平衡报价", bph.BphBJPrice);
                dataTable.Rows.Add("不平衡报价比例", bph.BphBJRatio);

                return dataTable;
            }
            catch (Exception ex) {
                Log.Write2LogFiles("参数信息Excel_Bsxx" + ex.Message + Environment.NewLine + ex.StackTrace);
                return new DataTable();
            }
        }
    }
}
