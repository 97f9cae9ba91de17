using System;
using System.Data;
using System.IO;
using System.Xml;
using Alvorio.ZTBIntelligentEvaluation.Common;
using Alvorio.ZTBIntelligentEvaluation.DataBase;
using Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity;
using Alvorio.ZTBIntelligentEvaluation.Entity;

namespace Alvorio.ZTBIntelligentEvaluation.Evaluation.ZTBImport
{
    public partial class ZTBFileImport
    {
        /// <summary>
        /// 机构GUID（当前单位）
        /// </summary>
        protected string JGGUID
        {
            get { return m_sDanWeiGuid; }
        }

        protected static bool NotHasValue(string p_sValue)
        {
            return string.IsNullOrWhiteSpace(p_sValue);
        }

        /// <summary>
        /// 程序目录下的相对路径（以 . 开头）
        /// </summary>
        protected static string GetRelativePath(string p_sFilePath)
        {
            return "." + p_sFilePath.Substring(PingBiao.Common.StaticMethod.Attachment.GetAttachDir().Length);
        }

        /// <summary>
        /// 评标的数据库
        /// </summary>
        protected DBOperateBase GetDataBase(ZTBIntelEvalHelper p_ziEvalHelper)
        {
            return p_ziEvalHelper.DBOperater;
        }

        /// <summary>
        /// 评分点的节点编号：本标段已有的评分点数加一
        /// </summary>
        protected virtual string GetPFDNodeNum(PingBiao_PFD p_PFD)
        {
            return (ziEvalHelper.DBOperater.ExecuteToInt("select count(*) from PingBiao_PFD where LinkBDInfo='" + m_sBiaoDuanGuid + "'") + 1).ToString();
        }

        /// <summary>
        /// 按节点的同名属性生成参数并插入一行
        /// </summary>
        protected void InsertRow(string p_sTableName, XmlNode p_Node, params string[] p_sColumns)
        {
            IDataParameter[] parameters = new IDataParameter[p_sColumns.Length];
            for (int i = 0; i < p_sColumns.Length; i++)
            {
                parameters[i] = ziEvalHelper.DBOperate.CreateParameter(p_sColumns[i], DbType.String, CommonFunctions.GetAttributeName(p_Node, p_sColumns[i]));
            }
            ziEvalHelper.DBOperate.ExecuteSql("insert into " + p_sTableName + " (" + string.Join(",", p_sColumns) + ") values (@" + string.Join(",@", p_sColumns) + ")", parameters);
        }

        #region 导入招标文件内容
        /// <summary>
        /// 导入招标文件内容：招标文件存入标段目录，导入工程信息、评分点，技术标中的文件写入标段目录并登记
        /// </summary>
        /// <param name="p_sEco_ZbFilePath">商务标文件</param>
        /// <param name="p_sTech_ZbFilePath">技术标文件</param>
        protected virtual void ImportZBFileContent(string p_sEco_ZbFilePath, string p_sTech_ZbFilePath)
        {
            //招标文件（评审读取标段目录下的 tender.xml）
            File.Copy(p_sEco_ZbFilePath, m_sRootDirPath + "/tender.xml", true);

            XmlDocument ecoDoc = new XmlDocument();
            ecoDoc.XmlResolver = null;
            ecoDoc.Load(p_sEco_ZbFilePath);

            //工程信息
            XmlNode gcNode = ecoDoc.SelectSingleNode("//GongChengXinXi");
            if (gcNode != null)
            {
                InsertRow("SBM_GongChengXinXi", gcNode, "JianSheDanWei", "BiaoDuanName", "BiaoDuanNo", "DaiLiName", "PrjName");
            }

            //评分点
            foreach (XmlNode pfdNode in ecoDoc.SelectNodes("//PFD"))
            {
                PingBiao_PFD pfd = new PingBiao_PFD();
                pfd.RowGuid = GuidHelper.NewGuid().ToString();
                pfd.PFDGuid = pfd.RowGuid;
                pfd.BiaoDuanGuid = m_sBiaoDuanGuid;
                pfd.PFDType = Convert.ToInt32(CommonFunctions.GetAttributeName(pfdNode, "PFDType", "0"));
                pfd.XH = CommonFunctions.GetAttributeName(pfdNode, "XH");
                pfd.PFDName = CommonFunctions.GetAttributeName(pfdNode, "PFDName");
                pfd.PFDReMark = CommonFunctions.GetAttributeName(pfdNode, "PFDReMark");
                pfd.PFDMapUrl = CommonFunctions.GetAttributeName(pfdNode, "PFDMapUrl");
                pfd.Insert(ziEvalHelper.DBOperater);
            }

            //技术标文件（base64）
            XmlDocument techDoc = new XmlDocument();
            techDoc.XmlResolver = null;
            techDoc.Load(p_sTech_ZbFilePath);
            string sFileDir = m_sRootDirPath + "/ZBFile";
            foreach (XmlNode fileNode in techDoc.SelectNodes("doc/JiShuBiao/File"))
            {
                Directory.CreateDirectory(sFileDir);
                string sFilePath = sFileDir + "/" + Path.GetFileName(CommonFunctions.GetAttributeName(fileNode, "FileName"));
                File.WriteAllBytes(sFilePath, Convert.FromBase64String(fileNode.InnerText));

                PingBiao_ZB_TechFile techFile = new PingBiao_ZB_TechFile();
                techFile.RowGuid = GuidHelper.NewGuid().ToString();
                techFile.BiaoDuanGuid = m_sBiaoDuanGuid;
                techFile.FileCatalog = CommonFunctions.GetAttributeName(fileNode, "FileCatalog");
                techFile.FileName = Path.GetFileName(sFilePath);
                techFile.FilePath = GetRelativePath(sFilePath);
                techFile.Status = CommonFunctions.GetAttributeName(fileNode, "Status", "1");
                techFile.Insert(ziEvalHelper.DBOperater);
            }
        }
        #endregion

        #region 导入技术文件与标书文件
        /// <summary>
        /// 导入技术文件与标书文件：技术文件（投标人信息、各表）；标书中的投标文件制作信息与各表的PDF（以表GUID为名）
        /// </summary>
        /// <param name="p_sTech_TbFilePath">技术文件</param>
        /// <param name="p_sBiaoShuDirPath">标书文件所在目录</param>
        protected virtual void ImportTechAndBiaoShuFile(string p_sTech_TbFilePath, string p_sBiaoShuDirPath)
        {
            if (File.Exists(p_sTech_TbFilePath))
            {
                ImportTechFile(p_sTech_TbFilePath, p_sBiaoShuDirPath);
            }
            if (NotHasValue(p_sBiaoShuDirPath) || !Directory.Exists(p_sBiaoShuDirPath))
            {
                return;
            }

            //投标文件制作信息（内报特征）
            string sReportFile = FileHelper.GetCombineFilePath(p_sBiaoShuDirPath, "ReportFile.xml");
            if (File.Exists(sReportFile))
            {
                XmlDocument reportDoc = new XmlDocument();
                reportDoc.XmlResolver = null;
                reportDoc.Load(sReportFile);
                XmlNode reportNode = reportDoc.SelectSingleNode("//Report");
                if (reportNode != null)
                {
                    InsertRow("PingBiao_Report", reportNode, "DanweiGuid", "DanWeiName", "EndBiaoShuDate", "TBMakeMacAddress", "CreateGuid");
                }
            }

            //各表的PDF存入标段目录并登记路径
            string sFileDir = m_sRootDirPath + "/TBFile/" + m_sDanWeiGuid;
            foreach (PingBiao_TB_TechFile techFile in PingBiao_TB_TechFile.QueryList(ziEvalHelper.DBOperate, " and (FilePath is null or FilePath = '')",
                new DBCmdParameter(ConstNameList.FIELDNAME_BiaoDuanGuid, DbType.String, m_sBiaoDuanGuid),
                new DBCmdParameter(ConstNameList.FIELDNAME_DanWeiGuid, DbType.String, m_sDanWeiGuid)))
            {
                string sSourcePath = FileHelper.GetCombineFilePath(p_sBiaoShuDirPath, techFile.FileName + ".pdf");
                if (NotHasValue(techFile.FileName) || !File.Exists(sSourcePath))
                {
                    continue;
                }
                Directory.CreateDirectory(sFileDir);
                string sFilePath = sFileDir + "/" + Path.GetFileName(techFile.FileName) + ".pdf";
                File.Copy(sSourcePath, sFilePath, true);
                techFile.FilePath = GetRelativePath(sFilePath);
                techFile.Update(ziEvalHelper.DBOperate);
            }
        }
        #endregion

        #region 分离标段文件
        /// <summary>
        /// 从标段文件 StandardSheet 节点下还原标准表与普通表（base64）到目录，读到 StandardSheet 的结束标记为止
        /// </summary>
        /// <param name="p_sDirPath">还原到的目录</param>
        /// <param name="p_sStandardSheetName">标准表文件名</param>
        /// <param name="p_sNormalSheetName">普通表（回标文件包）文件名</param>
        /// <param name="xtr">位于 StandardSheet 节点内的读取对象</param>
        protected virtual void SeparateBDFile_New(string p_sDirPath, out string p_sStandardSheetName, out string p_sNormalSheetName, XmlTextReader xtr)
        {
            p_sStandardSheetName = "";
            p_sNormalSheetName = "";
            do
            {
                if (xtr.NodeType == XmlNodeType.Element && (xtr.Name == "StandardSheetFile" || xtr.Name == "NormalSheetFile"))
                {
                    string sElementName = xtr.Name;
                    string sFileName = Path.GetFileName(xtr.GetAttribute("FileName"));
                    xtr.Read();
                    RestoreFileFromXtr(FileHelper.GetCombineFilePath(p_sDirPath, sFileName), xtr);
                    if (sElementName == "StandardSheetFile")
                        p_sStandardSheetName = sFileName;
                    else
                        p_sNormalSheetName = sFileName;
                }
            }
            while (!(xtr.NodeType == XmlNodeType.EndElement && xtr.Name == "StandardSheet") && xtr.Read());
        }
        #endregion
    }
}
