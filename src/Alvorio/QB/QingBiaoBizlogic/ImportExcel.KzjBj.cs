/*
 * Builds the tables of a bid-versus-control-price comparison export and adds them to the shared
 * DataSet ds. Both table builders shown here read only from the lists on GlobalQingBiao.gDate, so
 * those lists must be filled before GetKzjbjExcel runs. Each finished table is tagged with a
 * TableName. The tables are appended to ds in a fixed order: bid summary, bid unit prices, then
 * two further tables.
 */
using System;
using System.Data;
using System.Linq;
using Alvorio.QB.QingBiaoModel;

namespace Alvorio.QB.QingBiaoBizlogic
{
    public partial class ImportExcel
    {
        /// <summary>
        /// Adds the four generated tables to ds in this order. Calling it twice adds them again, so
        /// ds holds duplicates.
        /// </summary>
        private void GetKzjbjExcel()
        {
            // This empty table is replaced at once by the first generated table and is never added
            // itself.
            DataTable dataTable = new DataTable();

            dataTable = GenExcelTable_TbZj();
            ds.Tables.Add(dataTable);
            dataTable = GenExcelTable_TbDj();
            ds.Tables.Add(dataTable);
            dataTable = GenExcelTable_Rcj();
            ds.Tables.Add(dataTable);
            dataTable = GenExcelTable_CsfHj();
            ds.Tables.Add(dataTable);
        }

        /// <summary>
        /// 投标报价汇总
        /// </summary>
        private DataTable GenExcelTable_TbZj()
        {
            // Both columns are created without a type, so the DataTable gives them string type.
            DataTable gen = new DataTable();
            gen.Columns.Add("项目");
            gen.Columns.Add("数值");
            DataRow dataRow = gen.NewRow();
            dataRow[0] = "投标总价";
            // The list must hold at least two entries, because indexes 0 and 1 are read without a
            // count check.
            dataRow[1] = GlobalQingBiao.gDate.listKzjBj_TbZj[0];
            gen.Rows.Add(dataRow);
            DataRow dataRow2 = gen.NewRow();
            dataRow2[0] = "控制总价";
            dataRow2[1] = GlobalQingBiao.gDate.listKzjBj_TbZj[1];
            gen.Rows.Add(dataRow2);
            DataRow dataRow3 = gen.NewRow();
            dataRow3[0] = "下浮率";
            // The third entry is optional. With only two entries, the 下浮率 row is still added, but
            // its value cell stays DBNull.
            if (GlobalQingBiao.gDate.listKzjBj_TbZj.Count() > 2)
            {
                dataRow3[1] = GlobalQingBiao.gDate.listKzjBj_TbZj[2];
            }

            gen.Rows.Add(dataRow3);
            gen.TableName = "投标报价汇总";
            return gen;
        }

        /// <summary>
        /// 投标报价
        /// </summary>
        private DataTable GenExcelTable_TbDj()
        {
            DataTable gen = new DataTable();
            gen.Columns.Add("序号", typeof(int));
            gen.Columns.Add("单位工程", typeof(string));
            gen.Columns.Add("项目编码", typeof(string));
            gen.Columns.Add("项目名称", typeof(string));
            gen.Columns.Add("项目特征", typeof(string));
            gen.Columns.Add("投标综合单价", typeof(double));
            gen.Columns.Add("控制价综合单价", typeof(double));
            gen.Columns.Add("偏差率", typeof(string));

            // Uses the listKzjBj_TbDjSx list when it is non-null and holds items. Otherwise it
            // falls back to listKzjBj_TbDj, which is not null-checked here.
            if (GlobalQingBiao.gDate.listKzjBj_TbDjSx != null && GlobalQingBiao.gDate.listKzjBj_TbDjSx.Count > 0)
            {
                for (int j = 0; j < GlobalQingBiao.gDate.listKzjBj_TbDjSx.Count; j++)
                {
                    DataRow dataRow = gen.NewRow();
                    // Convert.ToInt32 turns a null Row_ID into 0.
                    dataRow["序号"] = Convert.ToInt32(GlobalQingBiao.gDate.listKzjBj_TbDjSx[j].Row_ID);
                    dataRow["单位工程"] = Convert.ToString(GlobalQingBiao.gDate.listKzjBj_TbDjSx[j].DanWeiGCName);
                    dataRow["项目编码"] = Convert.ToString(GlobalQingBiao.gDate.listKzjBj_TbDjSx[j].QingDanNO);
                    dataRow["项目名称"] = Convert.ToString(GlobalQingBiao.gDate.listKzjBj_TbDjSx[j].QingDanName);
                    dataRow["项目特征"] = Convert.ToString(GlobalQingBiao.gDate.listKzjBj_TbDjSx[j].XiangMuTZ);
                    // A null or empty price becomes "0", which the double column stores as 0.0.
                    // For example, a null ZongHeUnitPrice gives an empty string from
                    // Convert.ToString, then "0", then 0.0.
                    dataRow["投标综合单价"] = string.IsNullOrEmpty(Convert.ToString(GlobalQingBiao.gDate.listKzjBj_TbDjSx[j].ZongHeUnitPrice)) ? "0" : Convert.ToString(GlobalQingBiao.gDate.listKzjBj_TbDjSx[j].ZongHeUnitPrice);
                    // The control-price column takes its value from ZongHeTotalPrice, with the
                    // same fallback to "0".
                    dataRow["控制价综合单价"] = string.IsNullOrEmpty(Convert.ToString(GlobalQingBiao.gDate.listKzjBj_TbDjSx[j].ZongHeTotalPrice)) ? "0" : Convert.ToString(GlobalQingBiao.gDate.listKzjBj_TbDjSx[j].ZongHeTotalPrice);
                    // The 偏差率 value is copied as display text, so the column is typed string
                    // rather than double.
                    dataRow["偏差率"] = Convert.ToString(GlobalQingBiao.gDate.listKzjBj_TbDjSx[j].ShowUnitPercent);
                    gen.Rows.Add(dataRow);
                }
            }
            else
            {
                // The else branch fills exactly the same eight columns as the branch above, but
                // reads from listKzjBj_TbDj.
                for (int i = 0; i < GlobalQingBiao.gDate.listKzjBj_TbDj.Count; i++)
                {
                    DataRow dataRow2 = gen.NewRow();
                    dataRow2["序号"] = Convert.ToInt32(GlobalQingBiao.gDate.listKzjBj_TbDj[i].Row_ID);
                    dataRow2["单位工程"] = Convert.ToString(GlobalQingBiao.gDate.listKzjBj_TbDj[i].DanWeiGCName);
                    dataRow2["项目编码"] = Convert.ToString(GlobalQingBiao.gDate.listKzjBj_TbDj[i].QingDanNO);
                    dataRow2["项目名称"] = Convert.ToString(GlobalQingBiao.gDate.listKzjBj_TbDj[i].QingDanName);
                    dataRow2["项目特征"] = Convert.ToString(GlobalQingBiao.gDate.listKzjBj_TbDj[i].XiangMuTZ);
                    dataRow2["投标综合单价"] = string.IsNullOrEmpty(Convert.ToString(GlobalQingBiao.gDate.listKzjBj_TbDj[i].ZongHeUnitPrice)) ? "0" : Convert.ToString(GlobalQingBiao.gDate.listKzjBj_TbDj[i].ZongHeUnitPrice);
                    dataRow2["控制价综合单价"] = string.IsNullOrEmpty(Convert.ToString(GlobalQingBiao.gDate.listKzjBj_TbDj[i].ZongHeTotalPrice)) ? "0" : Convert.ToString(GlobalQingBiao.gDate.listKzjBj_TbDj[i].ZongHeTotalPrice);
                    dataRow2["偏差率"] = Convert.ToString(GlobalQingBiao.gDate.listKzjBj_TbDj[i].ShowUnitPercent);
                    gen.Rows.Add(dataRow2);
                }
            }

            gen.TableName = "投标报价";
            return gen;
        }
    }
}
