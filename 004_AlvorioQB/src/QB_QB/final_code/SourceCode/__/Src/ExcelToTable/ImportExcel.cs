using Alvorio.CommonUI.Forms;
using Alvorio.QB.QingBiaoModel;
using System;
using System.Data;
using System.Windows.Forms;

namespace Alvorio.QB.QingBiaoBizlogic
{
    public partial class ImportExcel
    {
        /// <summary>
        /// 创建承诺书 验证表
        /// </summary>
        /// <returns></returns>
        public DataTable  Sheet_xmjlzj()
        {
            DataTable checkDataTable = null;
 
            checkDataTable = new DataTable();


            checkDataTable.Columns.Add("填报说明", typeof(string));
            checkDataTable.Columns.Add("厄恩承诺人", typeof(string));
            checkDataTable.Columns.Add("厄恩承诺人职务", typeof(string));
            checkDataTable.Columns.Add("承诺人证书抵押部门", typeof(string));
            checkDataTable.Columns.Add("投标人名称", typeof(string));

            checkDataTable.Columns.Add("法定代表人", typeof(string));
            checkDataTable.Columns.Add("职务", typeof(string));
            checkDataTable.Columns.Add("证书抵押部门", typeof(string));
            checkDataTable.Columns.Add("项目经理姓名", typeof(string));
            checkDataTable.Columns.Add("执业注册证书号", typeof(string));

            checkDataTable.Columns.Add("执业注册证书有效期", typeof(string));
            checkDataTable.Columns.Add("职称", typeof(string));
            checkDataTable.Columns.Add("项目名称", typeof(string));
            checkDataTable.Columns.Add("标段", typeof(string));
            checkDataTable.Columns.Add("标段名称", typeof(string));

            checkDataTable.Columns.Add("工期", typeof(string));
            checkDataTable.Columns.Add("建设地点", typeof(string));
            checkDataTable.Columns.Add("承包范围", typeof(string));
            checkDataTable.Columns.Add("承诺时间", typeof(string));
            for (int i = 0; i < ((QingBiao_Date)QingBiaoContext.commonContext.dateCollection).listPMProject.Count; i++)
            {
                DataRow checkDataRow = checkDataTable.NewRow();//添加新行

                checkDataRow["填报说明"] = TypeCast.ObjToString(((QingBiao_Date)QingBiaoContext.commonContext.dateCollection).projectInfo.workDay);
                checkDataRow["厄恩承诺人"] = TypeCast.ObjToString(((QingBiao_Date)QingBiaoContext.commonContext.dateCollection).bidderInfo.bidderCommitPerson);
                checkDataRow["厄恩承诺人职务"] = TypeCast.ObjToString(((QingBiao_Date)QingBiaoContext.commonContext.dateCollection).bidderInfo.bidderCommitPost);
                checkDataRow["承诺人证书抵押部门"] = TypeCast.ObjToString(((QingBiao_Date)QingBiaoContext.commonContext.dateCollection).pledgeCertificate[i].CertCommitPerson);
                checkDataRow["投标人名称"] = TypeCast.ObjToString(((QingBiao_Date)QingBiaoContext.commonContext.dateCollection).bidderInfo.bidderName);

                checkDataRow["法定代表人"] = TypeCast.ObjToString(((QingBiao_Date)QingBiaoContext.commonContext.dateCollection).bidderInfo.bidderLegalRepresentative);
                checkDataRow["职务"] = TypeCast.ObjToString(((QingBiao_Date)QingBiaoContext.commonContext.dateCollection).bidderInfo.bidderPost);
                checkDataRow["证书抵押部门"] = TypeCast.ObjToString(((QingBiao_Date)QingBiaoContext.commonContext.dateCollection).pledgeCertificate[i].CertCommitPost);
                checkDataRow["项目经理姓名"] = TypeCast.ObjToString(((QingBiao_Date)QingBiaoContext.commonContext.dateCollection).pmInfo.pmName);
                checkDataRow["执业注册证书号"] = TypeCast.ObjToString(((QingBiao_Date)QingBiaoContext.commonContext.dateCollection).pmInfo.pmNumber);

                checkDataRow["执业注册证书有效期"] = TypeCast.ObjToString(((QingBiao_Date)QingBiaoContext.commonContext.dateCollection).pmInfo.pmMandDate);
                checkDataRow["职称"] = TypeCast.ObjToString(((QingBiao_Date)QingBiaoContext.commonContext.dateCollection).pmInfo.pmTitle);
                checkDataRow["项目名称"] = TypeCast.ObjToString(((QingBiao_Date)QingBiaoContext.commonContext.dateCollection).listPMProject[i].projectName);
                checkDataRow["标段"] = TypeCast.ObjToString(((QingBiao_Date)QingBiaoContext.commonContext.dateCollection).projectInfo.bidding);
                checkDataRow["标段名称"] = TypeCast.ObjToString(((QingBiao_Date)QingBiaoContext.commonContext.dateCollection).projectInfo.biddingName);

                checkDataRow["工期"] = TypeCast.ObjToString(((QingBiao_Date)QingBiaoContext.commonContext.dateCollection).projectInfo.workDay);
                checkDataRow["建设地点"] = TypeCast.ObjToString(((QingBiao_Date)QingBiaoContext.commonContext.dateCollection).projectInfo.workLocation);
                checkDataRow["承包范围"] = TypeCast.ObjToString(((QingBiao_Date)QingBiaoContext.commonContext.dateCollection).projectInfo.workScope);
                checkDataRow["承诺时间"] = TypeCast.ObjToString(((QingBiao_Date)QingBiaoContext.commonContext.dateCollection).projectInfo.projectUndertakeDate);

                checkDataTable.Rows.Add(checkDataRow);//添加新行
            }
            return checkDataTable;
        }

        /// <summary>
        /// 生成投标函 Excel
        /// </summary>
        public void GetTBTZExcel()
        {
            try
            {
                DataTable dt_bsxx;
                DataTable dt_qdxx;

                if (QingBiaoContext.buildInstance().bizlogic.IsSingaporeProject())
                {
                    dt_bsxx = Excel_Bsxx();

                    this.ds.Tables.Add(dt_bsxx);
                    return;
                }

                if (((QingBiao_Data_TbTz_Qdxx)QingBiaoContext.commonContext.dateCollection).listTbTz_QingDanMessage != null && ((QingBiao_Data_TbTz_Qdxx)QingBiaoContext.commonContext.dateCollection).listTbTz_QingDanMessage.Count > 0)
                {
                    dt_qdxx = Excel_Qdxx();

                    this.ds.Tables.Add(dt_qdxx);
                }
            }
            catch (Exception ex)
            {
                QingBiaoContext.buildInstance().bizlogic.QBWriteLogExt("GetTBTZExcel方法出错：" + ex.StackTrace, "ecf-Excel", ex.Message);
                new MessageForm("获取投标函信息出错。详细信息请查看日志文件！", 2).ShowDialog();
            }
        }
        
        /// <summary>
        /// 投标函清单
        /// </summary>
        /// <returns></returns>
        private DataTable Excel_Qdxx()
        {
            // 表格基础信息
            DataTable checkDataTable = null;

            //新建dataTable即一个新建表格
            checkDataTable = new DataTable();

            checkDataTable.Columns.Add("项目经理姓名", typeof(string));
            checkDataTable.Columns.Add("执业注册证书号", typeof(string));
            checkDataTable.Columns.Add("执业注册证书有效期", typeof(string));
            checkDataTable.Columns.Add("项目名称", typeof(string));
            checkDataTable.Columns.Add("项目所在地", typeof(string));

            checkDataTable.Columns.Add("标段", typeof(string));
            checkDataTable.Columns.Add("标段名称", typeof(string));
            checkDataTable.Columns.Add("建设性质", typeof(string));
            checkDataTable.Columns.Add("投标人名称", typeof(string));
            checkDataTable.Columns.Add("承包范围", typeof(string));

            checkDataTable.Columns.Add("工期", typeof(string));
            checkDataTable.Columns.Add("建设地点", typeof(string));
            checkDataTable.Columns.Add("招标人名称", typeof(string));
            checkDataTable.Columns.Add("项目预算", typeof(string));

            if (((QingBiao_Data_TbTz_Qdxx)QingBiaoContext.commonContext.dateCollection).listTbTz_QingDanMessage != null)
            {
                for (int i = 0; i < ((QingBiao_Data_TbTz_Qdxx)QingBiaoContext.commonContext.dateCollection).listTbTz_QingDanMessage.Count; i++)
                {
                    DataRow checkDataRow = checkDataTable.NewRow();//添加新行

                    checkDataRow["项目经理姓名"] = TypeCast.ObjToString(((QingBiao_Data_TbTz_Qdxx)QingBiaoContext.commonContext.dateCollection).listTbTz_QingDanMessage[i].pm_name);
                    checkDataRow["执业注册证书号"] = TypeCast.ObjToString(((QingBiao_Data_TbTz_Qdxx)QingBiaoContext.commonContext.dateCollection).listTbTz_QingDanMessage[i].dj_number);
                    checkDataRow["执业注册证书有效期"] = TypeCast.ObjToString(((QingBiao_Data_TbTz_Qdxx)QingBiaoContext.commonContext.dateCollection).listTbTz_QingDanMessage[i].dj_valid_date);
                    checkDataRow["项目名称"] = TypeCast.ObjToString(((QingBiao_Data_TbTz_Qdxx)QingBiaoContext.commonContext.dateCollection).listTbTz_QingDanMessage[i].pro_name);
                    checkDataRow["项目所在地"] = TypeCast.ObjToString(((QingBiao_Data_TbTz_Qdxx)QingBiaoContext.commonContext.dateCollection).listTbTz_QingDanMessage[i].pro_localtion);

                    checkDataRow["标段"] = TypeCast.ObjToString(((QingBiao_Data_TbTz_Qdxx)QingBiaoContext.commonContext.dateCollection).listTbTz_QingDanMessage[i].biding);
                    checkDataRow["标段名称"] = TypeCast.ObjToString(((QingBiao_Data_TbTz_Qdxx)QingBiaoContext.commonContext.dateCollection).listTbTz_QingDanMessage[i].biding_name);
                    checkDataRow["建设性质"] = TypeCast.ObjToString(((QingBiao_Data_TbTz_Qdxx)QingBiaoContext.commonContext.dateCollection).listTbTz_QingDanMessage[i].build_property);
                    checkDataRow["投标人名称"] = TypeCast.ObjToString(((QingBiao_Data_TbTz_Qdxx)QingBiaoContext.commonContext.dateCollection).listTbTz_QingDanMessage[i].bidder_name);
                    checkDataRow["承包范围"] = TypeCast.ObjToString(((QingBiao_Data_TbTz_Qdxx)QingBiaoContext.commonContext.dateCollection).listTbTz_QingDanMessage[i].work_package);

                    checkDataRow["工期"] = TypeCast.ObjToString(((QingBiao_Data_TbTz_Qdxx)QingBiaoContext.commonContext.dateCollection).listTbTz_QingDanMessage[i].cost_work_day);
                    checkDataRow["建设地点"] = TypeCast.ObjToString(((QingBiao_Data_TbTz_Qdxx)QingBiaoContext.commonContext.dateCollection).listTbTz_QingDanMessage[i].build_locastion);
                    checkDataRow["招标人名称"] = TypeCast.ObjToString(((QingBiao_Data_TbTz_Qdxx)QingBiaoContext.commonContext.dateCollection).listTbTz_QingDanMessage[i].employer_name);
                    checkDataRow["项目预算"] = TypeCast.ObjToString(((QingBiao_Data_TbTz_Qdxx)QingBiaoContext.commonContext.dateCollection).listTbTz_QingDanMessage[i].project_budge);

                    checkDataTable.Rows.Add(checkDataRow);//添加新行
                }
            }
            return checkDataTable;
        }
    }
}
