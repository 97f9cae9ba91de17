/*
 * Imports a tender package file. The file is XML whose data element holds a base64-encoded zip.
 * The zip is written to a Temp folder under a per-unit, per-section root and extracted, and its
 * tender.xml is split into an Eco XML and a Tech XML, which are passed to ImportZBFileContent.
 * Afterwards, scoring attributes from the Eco file's doc/info element are copied onto the matching
 * PingBiao_BiaoDuan record. ResolveZBFile must run before SeparateZBFile, because the split reads
 * the extracted tender.xml.
 */
using System;

using System.IO;
using System.Data;
using System.Xml;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity;
using Alvorio.ZTBIntelligentEvaluation.Common;


namespace Alvorio.ZTBIntelligentEvaluation.Evaluation.ZTBImport
{
    public partial class ZTBFileImport
    {
        /// <summary>
        /// Source of the section and unit values used here, and of the DBOperater used for the
        /// section query and update.
        /// </summary>
        protected ZTBIntelEvalHelper ziEvalHelper;

        protected string m_sRootDirPath;
        protected string m_sBiaoDuanGuid;

        protected string m_sDanWeiGuid;
        protected string m_sDanWeiName;

        public ZTBFileImport(ZTBIntelEvalHelper p_ztbIntelEvalHelper)
        {
            this.ziEvalHelper = p_ztbIntelEvalHelper;

            this.m_sBiaoDuanGuid = this.ziEvalHelper.BiaoDuan.Value;

            this.m_sDanWeiGuid = this.ziEvalHelper.DanWei.Value;

            m_sDanWeiName = this.ziEvalHelper.DanWei.Text;

            // For example, unit guid D1 and section guid B1 give
            // GetAttachDir()/ElementName_ZBDoc/D1/B1, so each unit and section pair gets its own
            // folder.
            m_sRootDirPath = PingBiao.Common.StaticMethod.Attachment.GetAttachDir() + "/"
                + PBXmlElementName.ElementName_ZBDoc + "/"
                + m_sDanWeiGuid + "/" + m_sBiaoDuanGuid;
        }

        public virtual void ImportZBFile(string p_sZBFilePath)
        {
            string sTempDirPath;
            // A missing package throws before any directory is touched. Otherwise Temp is deleted
            // and recreated, so files from an earlier import cannot be mistaken for this one's
            // output.
            if (File.Exists(p_sZBFilePath))
            {
                sTempDirPath = m_sRootDirPath + "/Temp";
                if (Directory.Exists(sTempDirPath))
                    Directory.Delete(sTempDirPath, true);
                Directory.CreateDirectory(sTempDirPath);
            }
            else
                throw new Exception("ZTBFile " + p_sZBFilePath + "  is empty！");

            // The returned path points at unzip/tender.xml. ResolveZBFile does not check it, so
            // the existence test here is what catches a zip without that entry.
            string sZDFilePath = ResolveZBFile(p_sZBFilePath, sTempDirPath);
            if (!File.Exists(sZDFilePath))
                throw new Exception("解析招标文件失败：" + sZDFilePath);

            string sEco_ZbFilePath;
            string sTech_ZbFilePath;

            this.SeparateZBFile(sZDFilePath, sTempDirPath, out sEco_ZbFilePath, out sTech_ZbFilePath);
            // Content is imported before the section record is updated, so the score fields are
            // written only after ImportZBFileContent returns without throwing.
            this.ImportZBFileContent(sEco_ZbFilePath, sTech_ZbFilePath);
            if (File.Exists(sEco_ZbFilePath))
            {
                XmlDocument xmlTZDoc = new XmlDocument();
                xmlTZDoc.XmlResolver = null;
                xmlTZDoc.Load(sEco_ZbFilePath);
                // Any exception in this block is swallowed, including a missing attribute (an
                // indexer returning null) or a failed query. Fields assigned before the failure
                // are not saved, because Update is then never reached.
                try
                {
                    // Only the first doc/info element is read.
                    XmlNode xmlNodeInfo = xmlTZDoc.SelectNodes("doc/info").Item(0);
                    if (xmlNodeInfo != null)
                    {
                        DBCmdParameter[] cmdParameterArray = new DBCmdParameter[] { 
                            new DBCmdParameter("BiaoDuanGuid", DbType.String, ziEvalHelper.BiaoDuan.Value)
                        };
                        PingBiao_BiaoDuan biaoDuan = PingBiao_BiaoDuan.QueryOne(ziEvalHelper.DBOperater, "", cmdParameterArray);
                        biaoDuan.ReviewMethod = xmlNodeInfo.Attributes["ReviewMethod"].Value;
                        biaoDuan.TechnicalScore = xmlNodeInfo.Attributes["TechnicalScore"].Value;
                        biaoDuan.CommercialScore = xmlNodeInfo.Attributes["CommercialScore"].Value;
                        biaoDuan.QualificationScore = xmlNodeInfo.Attributes["QualificationScore"].Value;
                        biaoDuan.BidderCount = xmlNodeInfo.Attributes["BidderCount"].Value;
                        biaoDuan.Update(ziEvalHelper.DBOperater);
                    }
                }
                catch
                {
                }
            }
        }

        protected virtual string ResolveZBFile(string p_sZBFilePath, string TempPath)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(p_sZBFilePath);

            //将二进制数据写到文件
            XmlNode zbNode = xmlDoc.DocumentElement.SelectSingleNode("/doc/data");
            // Falls back to a data child of the root when the absolute path /doc/data finds
            // nothing, for example when the root element has another name.
            if (zbNode == null)
                zbNode = xmlDoc.DocumentElement.SelectSingleNode("data");

            if (zbNode == null)
                throw new Exception("xml没有文件内容!");

            string sZDFilePath = TempPath + "/temp.zip";

            // Throws FormatException if the node text is not valid base64, before any file is
            // written.
            byte[] bFile = Convert.FromBase64String(zbNode.InnerText);

            FileStream fs = null;
            BinaryWriter bw = null;

            try
            {
                //判断目录下是否存在同名文件
                if (File.Exists(sZDFilePath))
                    File.Delete(sZDFilePath);

                fs = new FileStream(sZDFilePath, FileMode.OpenOrCreate, FileAccess.Write);
                bw = new BinaryWriter(fs);
                bw.Write(bFile);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // The writer and the stream are both closed, even when the write fails, so the zip
                // is not left locked for the extraction below.
                if (null != bw)
                    bw.Close();
                if (null != fs)
                    fs.Close();
            }

            //解压
            TempPath = TempPath + "/unzip";
            // The extraction folder is cleared first, so its contents come only from this zip.
            if (Directory.Exists(TempPath))
                Directory.Delete(TempPath, true);
            Common.ZipFile.UnZipFile(sZDFilePath, TempPath, "");
            
            return TempPath + "/tender.xml";
        }

        /// <summary>
        /// Sets both out paths on every path that does not throw. The Eco path is either a file
        /// named by the package, a generated eco.xml, or tender.xml itself.
        /// </summary>
        protected virtual void SeparateZBFile(string p_sAttachFilePath, string p_sTempPath,
            out string p_sEco_ZbFilePath, out string p_sTech_ZbFilePath)
        {
            //加载招标文件
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(p_sAttachFilePath);

            if (xmlDoc.SelectSingleNode("doc/ShangWu") != null)
            {
                //生成商务标xml
                p_sEco_ZbFilePath = "";

                XmlDocument xmlTZDoc = new XmlDocument();
                xmlTZDoc.XmlResolver = null;
                xmlTZDoc.Load(p_sAttachFilePath);

                // Only the first TongYong element whose Value is 通用 is considered; break stops the
                // search even when its path is rejected.
                foreach (XmlNode tempNode in xmlTZDoc.SelectNodes("doc/TongYong"))
                {
                    if (tempNode.Attributes["Value"].Value == "通用")
                    {
                        string sCandidatePath = p_sTempPath + "/" + tempNode.Attributes["FilePath"].Value;
                        // A FilePath such as ../../x.xml resolves outside Temp and is rejected,
                        // which leaves the Eco path empty.
                        if (IsPathUnderDir(p_sTempPath, sCandidatePath))
                            p_sEco_ZbFilePath = sCandidatePath;
                        break;
                    }
                }

                // File.Exists returns false for the empty string, so a missing, rejected or absent
                // file all lead to generating eco.xml.
                if (!File.Exists(p_sEco_ZbFilePath))
                {
                    //去掉技术标节点
                    XmlNodeList nodeList = xmlTZDoc.SelectSingleNode("doc/ShangWu").ChildNodes;
                    for (int i = 0; i < nodeList.Count; i++)
                    {
                        XmlNode tempNode = nodeList[i];
                        if (tempNode.Name == "JiShuBiao")
                        {
                            tempNode.ParentNode.RemoveChild(tempNode);
                            // ChildNodes is a live list, so removal shifts later nodes down. For
                            // children [A, JiShuBiao, JiShuBiao], removing index 1 moves the
                            // second JiShuBiao to index 1, and i-- makes the loop check that index
                            // again.
                            i--;
                        }
                    }

                    //保存
                    p_sEco_ZbFilePath = p_sTempPath + "/eco.xml";
                    if (File.Exists(p_sEco_ZbFilePath))
                        File.Delete(p_sEco_ZbFilePath);

                    xmlTZDoc.Save(p_sEco_ZbFilePath);
                }
            }
            else
            {
                // The whole tender.xml serves as the Eco file; xmlDoc was only needed for the
                // ShangWu test.
                xmlDoc.RemoveAll();
                p_sEco_ZbFilePath = p_sAttachFilePath;
            }

            //获取技术标内容生成xml
            XmlDocument xmlTemp = new XmlDocument();
            xmlTemp.XmlResolver = null;
            xmlTemp.Load(p_sAttachFilePath);

            //去掉商务标节点
            XmlNodeList tempNodeList = xmlTemp.SelectSingleNode("doc/JiShuBiao").ChildNodes;
            for (int i = 0; i < tempNodeList.Count; i++)
            {
                XmlNode tempNode = tempNodeList[i];
                if (tempNode.Name == "ShangWu")
                {
                    tempNode.ParentNode.RemoveChild(tempNode);
                    i--;
                }
            }

            //保存xml
            p_sTech_ZbFilePath = p_sTempPath + "/technical.xml";
            if (File.Exists(p_sTech_ZbFilePath))
                File.Delete(p_sTech_ZbFilePath);

            xmlTemp.Save(p_sTech_ZbFilePath);
        }

        /// <summary>
        /// Both paths are made absolute, which collapses .. segments, before the prefix test. Any
        /// exception, such as invalid path characters, yields false.
        /// </summary>
        private static bool IsPathUnderDir(string p_sBaseDir, string p_sPath)
        {
            try
            {
                // The trailing separator stops a sibling such as .../Temp2/a.xml from matching the
                // base .../Temp.
                string sBase = Path.GetFullPath(p_sBaseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                    + Path.DirectorySeparatorChar;
                string sFull = Path.GetFullPath(p_sPath);
                return sFull.StartsWith(sBase, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
