using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Alvorio.CommonUI.Forms;
using Alvorio.QB.QingBiaoModel;
using NPOI.SS.Util;
using NPOI.HSSF.UserModel;
using System.IO;

namespace Alvorio.QB.QingBiaoBizlogic
{
    public partial class ImportExcel
    {
        private DataSet ds;
        private DataTable dtExcel;
        private DataRow dr;

        private List<QingBiao_Set_DQCheckInfoMx> importDQCheckInfoMx { get; set; }

        /// <summary>
        /// 报价格式清单导出核心代码
        /// </summary>
        public void ImportAll(string FilePath, int type=0)
        {
            try
            {
                dtExcel.TableName = "报价格式清单汇总";
                dtExcel.Columns.Add("序号", typeof(string));
                dtExcel.Columns.Add("数量", typeof(int));

                if (isGZQDExcel())
                {
                    importDQCheckInfoMx = ((QingBiao_Set)QingBiao.qBiao.curObject).showDQCheckInfo.Where(f => f.IsCheck && f.exportGroup == "QDBBTJCBaoJiaQingDanGeShi").ToList();
                    ds.Tables.Add(Sheet_qbjghz());
                    GetQBJGExcel();
                    GetTBTZExcel();
                    if (isBFHBJExcel())
                    {
                        ds.Tables.Add(GetBFHBJExcel());
                    }
                    if (KJtypeToExcel())
                    {
                        GetKzjbjExcel();
                    }
                    GetYJTXExcel();
                }
                if (isQDBBTJ())
                {
                    GetABYHExcel();
                }

                if (File.Exists(FilePath) && IsFileInUse(FilePath))
                {
                    MessageForm mf = new MessageForm("文件正在被使用，请关闭后重试！", 2);
                    mf.ShowDialog();
                    return;
                }
                ExportToExcel(ds, FilePath);
                if (type == 0) //格式导出
                {
                    MessageForm mf = new MessageForm("导出成功！", 1);
                    mf.ShowDialog();
                    OpenFileDirectory(Path.GetDirectoryName(FilePath));
                }
            }
            catch (Exception ep)
            {
                Log.Write("报价格式清单导出核心代码导出错误:" + ep.Message + Environment.NewLine + ep.InnerException);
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
            return dtExcel;
        }
        /// <summary>
        /// sheet"报价格式清单汇总"
        /// </summary>
        /// <returns></returns>
        public DataTable Sheet_qbjghz()
        {
            if (isGZQDExcel())
            {
                importDQCheckInfoMx.ForEach(f => {
                    f.rowCfg_value.datable = dtExcel;
                    ValueGetHelper p = new ValueGetHelper(f.rowCfg_value);
                    Ss_MergeBJModel Ss_MergeModel = new Ss_MergeBJModel();
                    CallBackModel model = QD_MergeModel_helper.GetBJtableValue(p.GetPFkPValue(), Ss_MergeModel);
                    dr["序号"] = Path.GetFileName(DataConvertXml.Current.FilePath);
                    dr[f.rowCfg_value.Name + "\n" + f.rowCfg_value.Value] = model.Message;
                    ExcelAddNewRow(dtExcel, dr);
                   
                });
            }
            if (isQDBBTJ())
            {
                dr = dtExcel.NewRow();
                dr["序号"] = "报价单位基本信息";
                dr["数量"] = ((QingBiao_Date)((QingBiao_Set)QingBiao.qBiao.curObject).calculationMethod.zbDate).bjInfoSeverBatch.Count.ToString();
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
            try
            {
                if (isGZQDExcel())
                {
                    importDQCheckInfoMx.ForEach(f =>
                    {
                        f.rowCfg_value.datable = dtExcel;
                        ValueGetHelper p = new ValueGetHelper(f.rowCfg_value);
                        Ss_MergeBJModel Ss_MergeModel = new Ss_MergeBJModel();
                        string value = "";
                        List<string> messageList = new List<string>();
                        Enumerable.Range(0, Varstrings.QBAInfoQBIDS.Count).ToList().ForEach(i =>
                        {
                            if (isSpecialField(f.rowCfg_value.type))
                            {
                                CallBackModel model = QD_MergeModel_helper.GetBJtableValue(p.GetPFkPValue(i), Ss_MergeModel);
                                value += "\r\n" + model.Message;
                            }
                            else
                            {
                                CallBackModel model = QD_MergeModel_helper.GetBJtableValue(p.GetPValue(i), Ss_MergeModel);
                                foreach (DataRow row in model.drs)
                                {
                                    if (row["deleted"].ToString() == "1")
                                        messageList.Add("供应商" + new Varstrings().SupplierNames[Varstrings.QBAInfoQBIDS[i]] + row["name"].ToString() + "的报价已退出");
                                }
                                value += "\r\n" + model.OldMessage;
                            }
                        });
                        dr["序号"] = Path.GetFileName(DataConvertXml.Current.FilePath);
                        dr[f.rowCfg_value.Name + "\n" + f.rowCfg_value.Value] = value;
                        ExcelAddNewRow(dtExcel, dr);
                        CommonFileList.ExIssueNameList.AddRange(messageList);//取消报价通知
                    });
                }
            }
            catch (Exception ep)
            {
                Log.Write("导出报价格式清单到Excel失败" + ep.Message + Environment.NewLine + ep.InnerException);
            }
        }
        /// <summary>
        /// 企标控制检查汇总表
        /// </summary>
        /// <returns></returns>
        public DataTable Sheet_qdfhxjc()
        {
            var dt = new DataTable();
            dt.TableName = "清单符合性检查汇总";
            dt.Columns.Add("序号", typeof(string));
            dt.Columns.Add("当前时间", typeof(string));
            dt.Columns.Add("驳回错误/警告类型", typeof(string));
            dt.Columns.Add("清单名称", typeof(string));
            dt.Columns.Add("检查项", typeof(string));
            dt.Columns.Add("检查结果", typeof(string));
            dt.Columns.Add("说明", typeof(string));
            if (isQDDataErrorExport())
            {
                for (var j = 0; j < ((QingBiao_Date)((QingBiao_Set)QingBiao.qBiao.curObject).calculationMethod.zbDate).DicQDDataErrors["code"].Count; j++)
                {
                    var dr = dt.NewRow();
                    dr["序号"] = Convert.ToString(((QingBiao_Date)((QingBiao_Set)QingBiao.qBiao.curObject).calculationMethod.zbDate).DicQDDataErrors["code"][j].Index);
                    dr["当前时间"] = Convert.ToString(((QingBiao_Date)((QingBiao_Set)QingBiao.qBiao.curObject).calculationMethod.zbDate).DicQDDataErrors["code"][j].Time);
                    dr["驳回错误/警告类型"] = Convert.ToString(((QingBiao_Date)((QingBiao_Set)QingBiao.qBiao.curObject).calculationMethod.zbDate).DicQDDataErrors["code"][j].ErrorType);
                    dr["清单名称"] = Convert.ToString(((QingBiao_Date)((QingBiao_Set)QingBiao.qBiao.curObject).calculationMethod.zbDate).DicQDDataErrors["code"][j].QingDanName);
                    dr["检查项"] = Convert.ToString(((QingBiao_Date)((QingBiao_Set)QingBiao.qBiao.curObject).calculationMethod.zbDate).DicQDDataErrors["code"][j].CheckItem);
                    dr["检查结果"] = Convert.ToString(((QingBiao_Date)((QingBiao_Set)QingBiao.qBiao.curObject).calculationMethod.zbDate).DicQDDataErrors["code"][j].CheckResult);
                    dr["说明"] = Convert.ToString(((QingBiao_Date)((QingBiao_Set)QingBiao.qBiao.curObject).calculationMethod.zbDate).DicQDDataErrors["code"][j].Remark);
                    dt.Rows.Add(dr);
                }
            }
            else
            {
                for (var i = 0; i < ((QingBiao_Date)((QingBiao_Set)QingBiao.qBiao.curObject).calculationMethod.zbDate).listQingDanAccordCheck.Count; i++)
                {
                    var dr = dt.NewRow();
                    dr["序号"] = Convert.ToString(((QingBiao_Date)((QingBiao_Set)QingBiao.qBiao.curObject).calculationMethod.zbDate).listQingDanAccordCheck[i].Index);
                    dr["当前时间"] = Convert.ToString(((QingBiao_Date)((QingBiao_Set)QingBiao.qBiao.curObject).calculationMethod.zbDate).listQingDanAccordCheck[i].Time);
                    dr["驳回错误/警告类型"] = Convert.ToString(((QingBiao_Date)((QingBiao_Set)QingBiao.qBiao.curObject).calculationMethod.zbDate).listQingDanAccordCheck[i].ErrorType);
                    dr["清单名称"] = Convert.ToString(((QingBiao_Date)((QingBiao_Set)QingBiao.qBiao.curObject).calculationMethod.zbDate).listQingDanAccordCheck[i].QingDanName);
                    dr["检查项"] = Convert.ToString(((QingBiao_Date)((QingBiao_Set)QingBiao.qBiao.curObject).calculationMethod.zbDate).listQingDanAccordCheck[i].CheckItem);
                    dr["检查结果"] = Convert.ToString(((QingBiao_Date)((QingBiao_Set)QingBiao.qBiao.curObject).calculationMethod.zbDate).listQingDanAccordCheck[i].CheckResult);
                    dr["说明"] = Convert.ToString(((QingBiao_Date)((QingBiao_Set)QingBiao.qBiao.curObject).calculationMethod.zbDate).listQingDanAccordCheck[i].Remark);
                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }
    }

}
