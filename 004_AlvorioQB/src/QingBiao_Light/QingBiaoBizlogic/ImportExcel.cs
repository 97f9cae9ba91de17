using System;
using System.Linq;
using System.Data;
using AlvorioS.Sql;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using AlvorioRLM.Common;
using Alvorio_RuntimeLogManagement.Bizlogic;
using Alvorio_RuntimeLogManagement;
using AlvorioRLM.BizLogic;
using Alvorio.QB.QingBiaoModel;
namespace Alvorio.QB.QingBiaoBizlogic {
    public partial class ImportExcel {

        private DataTable Excel_Bsxx() {
            DataTable dataTable = new DataTable();

            for (int j = 0; j < 7; j++) {
                dataTable.Columns.Add("列" + j);
            }

            DataRow dr = dataTable.NewRow();
            dr[0] = "项目名称";
            dr[1] = Current.listBidFeature.Count < 1 || string.IsNullOrEmpty(Current.listBidFeature[0].projectname) ? "" : Current.listBidFeature[0].projectname;
            dataTable.Rows.Add(dr);

            dr = dataTable.NewRow();
            dr[0] = "项目编号";
            dr[1] = Current.listBidFeature.Count < 1 || string.IsNullOrEmpty(Current.listBidFeature[0].projectno) ? "" : Current.listBidFeature[0].projectno;
            dr[2] = "通知单号";
            dr[3] = Current.listBidFeature.Count < 1 || string.IsNullOrEmpty(Current.listBidFeature[0].tzdh) ? "" : Current.listBidFeature[0].tzdh;
            dataTable.Rows.Add(dr);

            dr = dataTable.NewRow();
            dr[0] = "招标人";
            dr[1] = Current.listBidFeature.Count < 1 || string.IsNullOrEmpty(Current.listBidFeature[0].tenderer) ? "" : Current.listBidFeature[0].tenderer;
            dataTable.Rows.Add(dr);

            dr = dataTable.NewRow();
            dr[0] = "招标代理";
            dr[1] = Current.listBidFeature.Count < 1 || string.IsNullOrEmpty(Current.listBidFeature[0].agency) ? "" : Current.listBidFeature[0].agency;
            dataTable.Rows.Add(dr);

            dr = dataTable.NewRow();
            dr[0] = "项目经理";
            dr[1] = Current.listBidFeature.Count < 1 || string.IsNullOrEmpty(Current.listBidFeature[0].projectmanager) ? "" : Current.listBidFeature[0].projectmanager;
            dr[2] = "联系电话";
            dr[3] = Current.listBidFeature.Count < 1 || string.IsNullOrEmpty(Current.listBidFeature[0].contactphone) ? "" : Current.listBidFeature[0].contactphone;
            dataTable.Rows.Add(dr);

            dr = dataTable.NewRow();
            dr[0] = "投标日期";
            dr[1] = Current.listBidFeature.Count < 1 || string.IsNullOrEmpty(Current.listBidFeature[0].biddate) ? "" : Current.listBidFeature[0].biddate;
            dr[2] = "开标日期";
            dr[3] = Current.listBidFeature.Count < 1 || string.IsNullOrEmpty(Current.listBidFeature[0].openbiddate) ? "" : Current.listBidFeature[0].openbiddate;
            dataTable.Rows.Add(dr);

            dr = dataTable.NewRow();
            dataTable.Rows.Add(dr);

            dr = dataTable.NewRow();
            dr[0] = "清单信息";
            dataTable.Rows.Add(dr);

            dr = dataTable.NewRow();
            dr[0] = "清单名称";
            dr[1] = string.IsNullOrEmpty(Current.qdmc) ? "" : Current.qdmc;
            dr[2] = "清单编号";
            dr[3] = string.IsNullOrEmpty(Current.qdbh) ? "" : Current.qdbh;
            dataTable.Rows.Add(dr);

            dr = dataTable.NewRow();
            dr[0] = "清单总价";
            dr[1] = string.IsNullOrEmpty(Current.qdzj) ? "" : Current.qdzj;
            dr[2] = "编制日期";
            dr[3] = string.IsNullOrEmpty(Current.bzrq) ? "" : Current.bzrq;
            dataTable.Rows.Add(dr);

            dr = dataTable.NewRow();
            dataTable.Rows.Add(dr);

            dr = dataTable.NewRow();
            dr[0] = "人员名称";
            dr[1] = "名称";
            dr[2] = "内容";
            dr[3] = "金额";
            dr[4] = "备注";
            dataTable.Rows.Add(dr);

            for (int i = 0; i < Current.listTbTz_QingDanMessage.Count; i++)
            {
                dr = dataTable.NewRow();

                dr[0] = Current.listTbTz_QingDanMessage[i].wgrymc;

                dr[1] = Current.listTbTz_QingDanMessage[i].mc;

                dr[2] = Current.listTbTz_QingDanMessage[i].nr;

                dr[3] = Current.listTbTz_QingDanMessage[i].je;

                dr[4] = Current.listTbTz_QingDanMessage[i].bz;

                dataTable.Rows.Add(dr);
            }

            dataTable.TableName = "报送信息";

            return dataTable;
        }

        /// <summary>
        /// 获取备份恢复报价Excel数据
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetBFHBJExcel() {
            try {
                DataTable dataTable = new DataTable();
                dataTable.TableName = "备份恢复报价";
                dataTable.Columns.Add("标项");
                dataTable.Columns.Add("报价汇总表");
                dataTable.Columns.Add("总承包类型的第一批分供单位项目管理机构授权表");
                dataTable.Columns.Add("施丁总承包单位授权授权人项目经理/项目经理授权书（鲁建建发〔2024〕16号）授权附件");
                dataTable.Columns.Add("投标营业执照授权人名称");
                dataTable.Columns.Add("投标营业执照授权人身份证号(可忽略)");
                dataTable.Columns.Add("投标营业执照授权人身份证附件(可忽略)");
                DataRow dr = dataTable.NewRow();

                dr[0] = "基本信息";
                dr[1] = String.IsNullOrEmpty(Current.bfhbjfilename) ? "" : PubConstant.GetPostPath(Current.bfhbjfilename, "\\FileUpload\\UploadFile");
                dr[2] = "备份恢复投标价报价汇总表（以生成的报价汇总表为准，可在标函文件规范文件中下载）";
                dr[3] = String.IsNullOrEmpty(Current.tbyyzz_authorpath) ? "" : PubConstant.GetPostPath(Current.tbyyzz_authorpath, "\\FileUpload\\UploadFile");
                dataTable.Rows.Add(dr);

                dr = dataTable.NewRow();
                dr[0] = "投标营业执照基本信息";
                dr[1] = String.IsNullOrEmpty(Current.yyzzfilename) ? "" : PubConstant.GetPostPath(Current.yyzzfilename, "\\FileUpload\\UploadFile");
                dr[2] = "原件扫描件或照片";
                dr[3] = String.IsNullOrEmpty(Current.fddbrzmfilename) ? "" : PubConstant.GetPostPath(Current.fddbrzmfilename, "\\FileUpload\\UploadFile");
                dataTable.Rows.Add(dr);

                dr = dataTable.NewRow();
                dr[0] = "投标营业执照其他事项";
                dr[1] = String.IsNullOrEmpty(Current.frsfzzm) ? "" : PubConstant.GetPostPath(Current.frsfzzm, "\\FileUpload\\UploadFile");
                dr[2] = "投标人类型";
                dr[3] = String.IsNullOrEmpty(Current.isQymc) ? "" : PubConstant.GetPostPath(Current.isQymc, "\\FileUpload\\UploadFile");
                dr[4] = "企业版";
                dr[5] = String.IsNullOrEmpty(Current.fddbrzmfilename_qy) ? "" : PubConstant.GetPostPath(Current.fddbrzmfilename_qy, "\\FileUpload\\UploadFile");
                dataTable.Rows.Add(dr);

                return dataTable;
            }
            catch (Exception ex) {
                PubConstant.log("参数信息Excel_Bsxx", ex.Message + Environment.NewLine + ex.StackTrace, "");
                return new DataTable();
            }
        }
    }
}
