using System;
using System.Data;
using System.Linq;
using Alvorio.QB.QingBiaoModel;

namespace Alvorio.QB.QingBiaoBizlogic
{
    public partial class ImportExcel
    {
        private void GetKzjbjExcel()
        {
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
            DataTable gen = new DataTable();
            gen.Columns.Add("项目编码");
            gen.Columns.Add("项目名称");
            DataRow dataRow = gen.NewRow();
            dataRow[0] = "投标序列";
            dataRow[1] = ((QingBiao_Date)this.GetContext()).listKzjBj_TbZj[0];
            gen.Rows.Add(dataRow);
            DataRow dataRow2 = gen.NewRow();
            dataRow2[0] = "报价";
            dataRow2[1] = ((QingBiao_Date)this.GetContext()).listKzjBj_TbZj[1];
            gen.Rows.Add(dataRow2);
            DataRow dataRow3 = gen.NewRow();
            dataRow3[0] = "报价轮次";
            if (((QingBiao_Date)this.GetContext()).listKzjBj_TbZj.Count() > 2)
            {
                dataRow3[1] = ((QingBiao_Date)this.GetContext()).listKzjBj_TbZj[2];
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
            gen.Columns.Add("项目成员编号", typeof(int));
            gen.Columns.Add("项目成员姓名", typeof(string));
            gen.Columns.Add("专业", typeof(string));
            gen.Columns.Add("序列编号", typeof(string));
            gen.Columns.Add("序列名称", typeof(string));
            gen.Columns.Add("报价费率(%)", typeof(double));
            gen.Columns.Add("限价下降比例(%)", typeof(double));
            gen.Columns.Add("进入清单(是否参与计分)", typeof(string));

            if (((QingBiao_Date)this.GetContext()).listKzjBj_TbDjSx != null)
            {
                for (int j = 0; j < ((QingBiao_Date)this.GetContext()).listKzjBj_TbDjSx.Count; j++)
                {
                    DataRow dataRow = gen.NewRow();
                    dataRow["项目成员编号"] = Convert.ToInt32(((QingBiao_Date)this.GetContext()).listKzjBj_TbDjSx[j].Rcbh);
                    dataRow["项目成员姓名"] = Convert.ToString(((QingBiao_Date)this.GetContext()).listKzjBj_TbDjSx[j].Rcmc);
                    dataRow["专业"] = Convert.ToString(((QingBiao_Date)this.GetContext()).listKzjBj_TbDjSx[j].Zymc);
                    dataRow["序列编号"] = Convert.ToString(((QingBiao_Date)this.GetContext()).listKzjBj_TbDjSx[j].Xzbh);
                    dataRow["序列名称"] = Convert.ToString(((QingBiao_Date)this.GetContext()).listKzjBj_TbDjSx[j].Xzmc);
                    dataRow["报价费率(%)"] = string.IsNullOrEmpty(Convert.ToString(((QingBiao_Date)this.GetContext()).listKzjBj_TbDjSx[j].Bjfl)) ? "0" : Convert.ToString(((QingBiao_Date)this.GetContext()).listKzjBj_TbDjSx[j].Bjfl);
                    dataRow["限价下降比例(%)"] = string.IsNullOrEmpty(Convert.ToString(((QingBiao_Date)this.GetContext()).listKzjBj_TbDjSx[j].Xjxjbl)) ? "0" : Convert.ToString(((QingBiao_Date)this.GetContext()).listKzjBj_TbDjSx[j].Xjxjbl);
                    dataRow["进入清单(是否参与计分)"] = Convert.ToString(((QingBiao_Date)this.GetContext()).listKzjBj_TbDjSx[j].Sfxjql);
                    gen.Rows.Add(dataRow);
                }
            }
            else
            {
                for (int i = 0; i < ((QingBiao_Date)this.GetContext()).listKzjBj_TbDj.Count; i++)
                {
                    DataRow dataRow2 = gen.NewRow();
                    dataRow2["项目成员编号"] = Convert.ToInt32(((QingBiao_Date)this.GetContext()).listKzjBj_TbDj[i].Rcbh);
                    dataRow2["项目成员姓名"] = Convert.ToString(((QingBiao_Date)this.GetContext()).listKzjBj_TbDj[i].Rcmc);
                    dataRow2["专业"] = Convert.ToString(((QingBiao_Date)this.GetContext()).listKzjBj_TbDj[i].Zymc);
                    dataRow2["序列编号"] = Convert.ToString(((QingBiao_Date)this.GetContext()).listKzjBj_TbDj[i].Xzbh);
                    dataRow2["序列名称"] = Convert.ToString(((QingBiao_Date)this.GetContext()).listKzjBj_TbDj[i].Xzmc);
                    dataRow2["报价费率(%)"] = string.IsNullOrEmpty(Convert.ToString(((QingBiao_Date)this.GetContext()).listKzjBj_TbDj[i].Bjfl)) ? "0" : Convert.ToString(((QingBiao_Date)this.GetContext()).listKzjBj_TbDj[i].Bjfl);
                    dataRow2["限价下降比例(%)"] = string.IsNullOrEmpty(Convert.ToString(((QingBiao_Date)this.GetContext()).listKzjBj_TbDj[i].Xjxjbl)) ? "0" : Convert.ToString(((QingBiao_Date)this.GetContext()).listKzjBj_TbDj[i].Xjxjbl);
                    dataRow2["进入清单(是否参与计分)"] = Convert.ToString(((QingBiao_Date)this.GetContext()).listKzjBj_TbDj[i].Sfxjql);
                    gen.Rows.Add(dataRow2);
                }
            }

            gen.TableName = "投标报价";
            return gen;
        }
    }
}
