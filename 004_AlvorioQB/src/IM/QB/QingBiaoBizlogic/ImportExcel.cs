using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Alvorio.QB.QingBiaoModel;
using Alvorio.ZTBIntelligentEvaluation;

using Alvorio.KF11b.Bizlogic;
using System.Data.SQLite;
using System.IO.Compression;
using Alvorio.QB.CommonTools;

using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace Alvorio.QB.QingBiaoBizlogic
{
    public partial class ImportExcel
    {
        public DataTable Sheet_qddjwlylb()
        {
            DataTable dt = new DataTable();
            dt.TableName = "qddjwlylb";

            dt.Columns.Add("契约思想（契约精神）", typeof(string));
            dt.Columns.Add("信用等级", typeof(string));
            dt.Columns.Add("信用证书编号", typeof(string));
            dt.Columns.Add("资信类别：信用等级、优良经验/明细数", typeof(string));
            dt.Columns.Add("认定时间：年/月", typeof(string));
            dt.Columns.Add("序号（排序号）", typeof(string));
            dt.Columns.Add("文明工地", typeof(string));

            #region 列值
            if (Convert.ToBoolean(ExportFlag))
            {
                for (int j = 0; j < QingBiao_Date.Current.listQDTBQingDan.Count; j++)
                {
                    DataRow dr = dt.NewRow();
                    dr["契约思想（契约精神）"] = Convert.ToString(QingBiao_Date.Current.listQDTBQingDan[j].KIContractThinkingID);
                    dr["信用等级"] = Convert.ToString(QingBiao_Date.Current.listQDTBQingDan[j].NychengxindengjiID);
                    dr["信用证书编号"] = Convert.ToString(QingBiao_Date.Current.listQDTBQingDan[j].NychengxindengjismrzID);
                    dr["资信类别：信用等级、优良经验/明细数"] = Convert.ToString(QingBiao_Date.Current.listQDTBQingDan[j].ZhongtizixinleibieID);
                    dr["认定时间：年/月"] = Convert.ToString(QingBiao_Date.Current.listQDTBQingDan[j].NychengxindengjisjID);
                    dr["序号（排序号）"] = Convert.ToString(QingBiao_Date.Current.listQDTBQingDan[j].QingdandiscID);
                    dr["文明工地"] = Convert.ToString(QingBiao_Date.Current.listQDTBQingDan[j].QingdantongxingdjID);
                    dt.Rows.Add(dr);
                }
            }
            else
            {
                for (int o = 0; o < QingBiao_Date.Current.listQingDanItem.Count; o++)
                {
                    DataRow dr = dt.NewRow();
                    dr["契约思想（契约精神）"] = Convert.ToString(QingBiao_Date.Current.listQingDanItem[o].ID);
                    dr["信用等级"] = Convert.ToString(QingBiao_Date.Current.listQingDanItem[o].Name);
                    dr["信用证书编号"] = Convert.ToString(QingBiao_Date.Current.listQingDanItem[o].Code);
                    dr["资信类别：信用等级、优良经验/明细数"] = Convert.ToString(QingBiao_Date.Current.listQingDanItem[o].Unit);
                    dr["认定时间：年/月"] = Convert.ToString(QingBiao_Date.Current.listQingDanItem[o].Amount);
                    dr["序号（排序号）"] = Convert.ToString(QingBiao_Date.Current.listQingDanItem[o].Sort);
                    dr["文明工地"] = Convert.ToString(QingBiao_Date.Current.listQingDanItem[o].Remark);
                    dt.Rows.Add(dr);
                }
            }
            #endregion

            return dt;
        }

        public DataTable Sheet_csxmfhxjc()
        {
            DataTable dt = new DataTable();
            dt.TableName = "csxmfhxjc";

            dt.Columns.Add("序号", typeof(string));
            dt.Columns.Add("名称", typeof(string));
            dt.Columns.Add("项目编号", typeof(string));
            dt.Columns.Add("工程所在市州", typeof(string));
            dt.Columns.Add("项目所属行业", typeof(string));
            dt.Columns.Add("项目负责人", typeof(string));
            dt.Columns.Add("层", typeof(string));
            dt.Columns.Add("验证意见", typeof(string));

            if (Convert.ToBoolean(ExportFlag))
            {
                for (int j = 0; j < QingBiao_Date.Current.DicQDDataErrors["数据"].Count; j++)
                {
                    DataRow dr = dt.NewRow();
                    dr["序号"] = Convert.ToString(QingBiao_Date.Current.DicQDDataErrors["数据"][j].XuHao);
                    dr["名称"] = Convert.ToString(QingBiao_Date.Current.DicQDDataErrors["数据"][j].MingCheng);
                    dr["项目编号"] = Convert.ToString(QingBiao_Date.Current.DicQDDataErrors["数据"][j].shebeiNO);
                    dr["工程所在市州"] = Convert.ToString(QingBiao_Date.Current.DicQDDataErrors["数据"][j].ShiZhou);
                    dr["项目所属行业"] = Convert.ToString(QingBiao_Date.Current.DicQDDataErrors["数据"][j].HangYe);
                    dr["项目负责人"] = Convert.ToString(QingBiao_Date.Current.DicQDDataErrors["数据"][j].FuZeRen);
                    dr["层"] = Convert.ToString(QingBiao_Date.Current.DicQDDataErrors["数据"][j].Ceng);
                    dr["验证意见"] = Convert.ToString(QingBiao_Date.Current.DicQDDataErrors["数据"][j].YanZhengYiJian);
                    dt.Rows.Add(dr);
                }
            }
            else
            {
                for (int i = 0; i < QingBiao_Date.Current.listMeasureAccordCheck.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    dr["序号"] = Convert.ToString(QingBiao_Date.Current.listMeasureAccordCheck[i].XuHao);
                    dr["名称"] = Convert.ToString(QingBiao_Date.Current.listMeasureAccordCheck[i].MingCheng);
                    dr["项目编号"] = Convert.ToString(QingBiao_Date.Current.listMeasureAccordCheck[i].shebeiNO);
                    dr["工程所在市州"] = Convert.ToString(QingBiao_Date.Current.listMeasureAccordCheck[i].ShiZhou);
                    dr["项目所属行业"] = Convert.ToString(QingBiao_Date.Current.listMeasureAccordCheck[i].HangYe);
                    dr["项目负责人"] = Convert.ToString(QingBiao_Date.Current.listMeasureAccordCheck[i].FuZeRen);
                    dr["层"] = Convert.ToString(QingBiao_Date.Current.listMeasureAccordCheck[i].Ceng);
                    dr["验证意见"] = Convert.ToString(QingBiao_Date.Current.listMeasureAccordCheck[i].YanZhengYiJian);
                    dt.Rows.Add(dr);
                }
            }

            return dt;
        }


    }
}
