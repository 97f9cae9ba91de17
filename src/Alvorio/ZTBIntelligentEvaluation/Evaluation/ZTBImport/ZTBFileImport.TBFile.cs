/*
 * Splits a bid file into separate economic and technical XML files, and imports their contents
 * into the database for the section held in m_sBiaoDuanGuid. ImportTBFile first checks that the
 * file exists and recreates the WorkTemp folder under m_sRootDirPath. It then calls SeparateTBFile
 * to get the output paths and passes the technical and BiaoShu paths to ImportTechAndBiaoShuFile.
 * Finally it reloads the technical file to copy its GuangGaoFileGUID onto the current opening
 * record. InitReadPFDInfo maps one scoring-item node's attributes onto a PingBiao_PFD, and
 * ImportFeiBiaoReason replaces the section's rejection reasons with those read from a technical
 * file.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using Alvorio.ZTBIntelligentEvaluation.Common;
using Alvorio.ZTBIntelligentEvaluation.DataBase;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity;

namespace Alvorio.ZTBIntelligentEvaluation.Evaluation.ZTBImport
{
    public partial class ZTBFileImport
    {
        /// <summary>
        /// Builds a PingBiao_PFD from one XML node's attributes. Numeric fields pass "0"
        /// (DecimalDigits passes "2") as the third GetAttributeName argument, so the Convert calls
        /// get a parsable string when that text is used. A non-numeric attribute value makes
        /// Convert throw FormatException. The result is returned without being saved.
        /// </summary>
        protected virtual PingBiao_PFD InitReadPFDInfo(XmlNode node)
        {
            PingBiao_PFD pfdNodeAO = new PingBiao_PFD();
            pfdNodeAO.PFDGuid = EValueStore.Get().ToString();

            // PFDCode is computed after PFDGuid is assigned, because GetPFDNodeNum receives the
            // object being filled.
            pfdNodeAO.PFDCode = GetPFDNodeNum(pfdNodeAO);

            // Links the item to the current section, so m_sBiaoDuanGuid must be set before this is
            // called.
            pfdNodeAO.LinkBDInfo = m_sBiaoDuanGuid;
            pfdNodeAO.QPGz = CommonFunctions.GetAttributeName(node, "CriterionId", "");
            pfdNodeAO.ScoreType = CommonFunctions.GetAttributeName(node, "ScoreType", "");
            pfdNodeAO.SerialNum = Convert.ToInt32(CommonFunctions.GetAttributeName(node, "ScoreGroupNum", "0"));
            pfdNodeAO.ScoreMethod = Convert.ToInt32(CommonFunctions.GetAttributeName(node, "ScoreMethod", "0"));
            pfdNodeAO.Weight = Convert.ToDecimal(CommonFunctions.GetAttributeName(node, "Weight", "0"));
            pfdNodeAO.MaxScore = Convert.ToDecimal(CommonFunctions.GetAttributeName(node, "MaxScore", "0"));
            // The fallback text here is the attribute name itself, not an empty string.
            pfdNodeAO.AverageAsStrategy = CommonFunctions.GetAttributeName(node, "AverageAsStrategy", "AverageAsStrategy");
            pfdNodeAO.WinBidScope = CommonFunctions.GetAttributeName(node, "WinBidScope", "");
            pfdNodeAO.PFDMethod = CommonFunctions.GetAttributeName(node, "PFDMethod", "");
            pfdNodeAO.ScoreStandard = CommonFunctions.GetAttributeName(node, "ScoreStandard", "");
            pfdNodeAO.ScoreRange = CommonFunctions.GetAttributeName(node, "ScoreRange", "");
            pfdNodeAO.ParentGuid = CommonFunctions.GetAttributeName(node, "ParentGuid", "");
            pfdNodeAO.PFDLevel = Convert.ToInt32(CommonFunctions.GetAttributeName(node, "Level", "0"));
            // FZName wins when present and non-empty. For example, FZName="" with
            // ScoreItemName="Price" gives "Price", and a node with neither attribute gives "".
            if (node.Attributes["FZName"] != null && !string.IsNullOrEmpty(node.Attributes["FZName"].Value))
            {
                pfdNodeAO.PFDName = node.Attributes["FZName"].Value;
            }
            else
            {
                pfdNodeAO.PFDName = node.Attributes["ScoreItemName"] == null ? "" : node.Attributes["ScoreItemName"].Value;
            }
            pfdNodeAO.IsCalculate = CommonFunctions.GetAttributeName(node, "IsCalculate", "1");
            pfdNodeAO.DecimalDigits = Convert.ToInt32(CommonFunctions.GetAttributeName(node, "DecimalDigits", "2"));
            pfdNodeAO.ManagerBylaw = CommonFunctions.GetAttributeName(node, "ManagerBylaw", "");
            // The XML attribute is ChangeRate, while the property it fills is CheckChangeRate.
            pfdNodeAO.CheckChangeRate = CommonFunctions.GetAttributeName(node, "ChangeRate", "");

            return pfdNodeAO;
        }

        /// <summary>
        /// 初始化流废标项
        /// </summary>
        /// <param name="p_sTech_ZbFilePath"></param>
        protected virtual void ImportFeiBiaoReason(string p_sTech_ZbFilePath)
        {
            XmlDocument techDoc = new XmlDocument();
            // With a null resolver, external entities and DTDs referenced by the file are not
            // fetched while loading.
            techDoc.XmlResolver = null;
            techDoc.Load(p_sTech_ZbFilePath);
            XmlNodeList longZBFeiBiaoNodeList = techDoc.SelectNodes("/TBFile/TechZbFile/LongZbFile/ZBFB");

            //先清空原来的流废标记录
            ziEvalHelper.DBOperater.ExecuteNonQuery("DELETE FROM PingBiao_ZB_FBTK WHERE LinkBDInfo=@LinkBDInfo",
                new DBCmdParameter("LinkBDInfo", m_sBiaoDuanGuid));

            for (int i = 0; i < longZBFeiBiaoNodeList.Count; i++)
            {
                PingBiao_ZB_FBTK fbtkAO = new PingBiao_ZB_FBTK();
                fbtkAO.Guid = EValueStore.Get().ToString();
                fbtkAO.LinkBDInfo = m_sBiaoDuanGuid;
                // Each ZBFB node must carry SerialNum and Reason. A missing attribute throws after
                // the delete has already run, so only the rows inserted so far remain.
                fbtkAO.SerialNum = Convert.ToInt32(longZBFeiBiaoNodeList[i].Attributes["SerialNum"].Value);
                fbtkAO.Reason = longZBFeiBiaoNodeList[i].Attributes["Reason"].Value;
                fbtkAO.Insert(ziEvalHelper.DBOperater);
            }
        }

        /// <summary>
        /// 导入招标信息明细
        /// </summary>
        /// <param name="p_sTech_ZbFilePath">招标文件明细</param>
        protected virtual void ImportZBInfoMx(string p_sTech_ZbFilePath)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(p_sTech_ZbFilePath);
            XmlNodeList techNodeList = xmlDoc.SelectNodes("/TBFile/TechZbFile/ResultAnalysisFile/BasisScoringFile/PFD");
            foreach (XmlNode topNode in techNodeList)
            {
            }
        }

        /// <summary>
        /// 导入投标文件(XML格式)
        /// </summary>
        /// <param name="p_sTBFilePath"></param>
        public virtual void ImportTBFile(string p_sTBFilePath)
        {
            // A missing path fails at once, before the WorkTemp folder is touched.
            if (!File.Exists(p_sTBFilePath))
            {
                throw new Exception("投标文件不存在：" + p_sTBFilePath);
            }

            string ImportFilePath = m_sRootDirPath + @"\WorkTemp\";

            // The folder is removed recursively and recreated, so files extracted by an earlier
            // import cannot be mistaken for this one's output.
            if (Directory.Exists(ImportFilePath))
            {
                Directory.Delete(ImportFilePath, true);
            }
            Directory.CreateDirectory(ImportFilePath);
            string Eco_TbFilePath;
            string Tech_TbFilePath, BiaoShuFilePath;

            this.SeparateTBFile(p_sTBFilePath, ImportFilePath, out Eco_TbFilePath, out Tech_TbFilePath, out BiaoShuFilePath);

            // This runs before the existence check below, so it receives the technical path even
            // when no such file was produced.
            this.ImportTechAndBiaoShuFile(Tech_TbFilePath, BiaoShuFilePath);

            // Without a technical file the GuangGaoFileGUID step is skipped and the import ends
            // normally.
            if (!File.Exists(Tech_TbFilePath))
            {
                return;
            }
            XmlDocument techDoc = new XmlDocument();
            techDoc.XmlResolver = null;
            techDoc.Load(Tech_TbFilePath);

            try
            {

                // Only the first BaoJiaFileInfo node is read. If that node or its attribute is
                // absent, an exception is thrown and the catch below skips the whole step.
                string sGuangGaoFileGuid = techDoc.SelectNodes("/TBFile/TechTbFile/BaoJiaFileInfo")[0].Attributes["GuangGaoFileGUID"].Value;

                object pDbHelper = ziEvalHelper.DBOperater;
                string s_Columns = "";
                // The parameter named Guid carries the current evaluation's unit name, and
                // BiaoDuan carries its section name. An empty s_Columns is passed to QueryOne.
                DBCmdParameter[] ps = new DBCmdParameter[] { 
                    new DBCmdParameter { ParameterName = "Guid", DbType = System.Data.DbType.String, Value = PingBiaoUtil.GetCurrentPingBiao().UnitName },
                    new DBCmdParameter { ParameterName = "BiaoDuan", DbType = System.Data.DbType.String, Value = PingBiaoUtil.GetCurrentPingBiao().BiaoduanName }
                };

                PingBiao_KaiBiaoTouBiao kaiBiaoTouBiaoInfo = PingBiao_KaiBiaoTouBiao.QueryOne((DBOperateBase)pDbHelper, s_Columns, ps);
                kaiBiaoTouBiaoInfo.GuangGaoFileGUID = sGuangGaoFileGuid;
                kaiBiaoTouBiaoInfo.Update(ziEvalHelper.DBOperater);
            }
            catch
            {
                //解析该字段出现异常的时候，忽略该数据。
            }
        }

        /// <summary>
        /// 分割投标文件提取出报价文件、技术标文件和表述文件,目前格式为xml格式
        /// </summary>
        /// <param name="p_sTBFilePath">文件格式为xml格式的投标文件</param>
        /// <param name="Eco_TbFilePath">经济标文件</param>
        /// <param name="Tech_TbFilePath">技术标文件</param>
        /// <param name="BiaoShuFilePath">标书文件</param>
        protected virtual void SeparateTBFile(string p_sTBFilePath, string TempPath,
            out string Eco_TbFilePath, out string Tech_TbFilePath, out string BiaoShuFilePath)
        {
            // Only the first two bytes are read to tell an archive from plain XML.
            byte[] headFlag = new Byte[2];
            using (FileStream fsRead = new FileStream(p_sTBFilePath, FileMode.Open, FileAccess.Read))
            {
                fsRead.Read(headFlag, 0, 2);
            }
            // 0x50 0x4B is "PK", the signature that begins a ZIP archive.
            if (headFlag[0] == 0x50
                && headFlag[1] == 0x4B
               )
            {
                // For an archive the contents are unzipped and fixed entry names are assumed.
                // BiaoShuFilePath becomes the temp folder itself. TempPath ends in a backslash, so
                // the names are appended directly.
                Alvorio.ZTBIntelligentEvaluation.Common.ZipFile.UnZipFile(p_sTBFilePath, TempPath, "");
                Tech_TbFilePath = TempPath + "fulltext.xml";
                Eco_TbFilePath = TempPath + "ReportFile.xml";
                BiaoShuFilePath = TempPath + "";
                return;
            }
            else
            {
                // For plain XML, TempPath already ends in a backslash, so these paths contain a
                // doubled separator. The technical output uses the .exml extension.
                Eco_TbFilePath = TempPath + "\\Eco_TBFile.xml";
                Tech_TbFilePath = TempPath + "\\Tech_TBFile.exml";
            }
            if (File.Exists(Eco_TbFilePath))
            {
                File.Delete(Eco_TbFilePath);
            }
            if (File.Exists(Tech_TbFilePath))
            {
                File.Delete(Tech_TbFilePath);
            }
            XmlTextWriter eco_xmlWriter = null;
            XmlTextWriter tech_xmlWriter = null;
            XmlReaderSettings settings = null;
            XmlReader reader = null;
            BiaoShuFilePath = "";
            try
            {
                settings = new XmlReaderSettings();
                // Fragment conformance lets the reader accept input with more than one top-level
                // element.
                settings.ConformanceLevel = ConformanceLevel.Fragment;
                settings.IgnoreWhitespace = true;
                settings.IgnoreComments = true;

                using (reader = XmlReader.Create(p_sTBFilePath, settings))
                {
                    eco_xmlWriter = new XmlTextWriter(Eco_TbFilePath, Encoding.UTF8);
                    tech_xmlWriter = new XmlTextWriter(Tech_TbFilePath, Encoding.UTF8);
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            // A CostScoreRealFile element opens a CostScoreRealFile element in
                            // both writers, with a second element of the same name inside it that
                            // carries the copied attributes. The continue skips the checks below,
                            // so its children are met by later Read calls.
                            if (reader.Name == "CostScoreRealFile")
                            {
                                string EcoNodeName = reader.Name;
                                System.Collections.Specialized.NameValueCollection nodeAttribute = new System.Collections.Specialized.NameValueCollection();
                                // MoveToNextAttribute walks the current element's attributes. The
                                // next outer Read then moves on past the element.
                                while (reader.MoveToNextAttribute())//最重要的语句
                                {
                                    string key = reader.Name;
                                    string value = reader.Value;
                                    nodeAttribute.Add(key, value);
                                }
                                eco_xmlWriter.WriteStartElement("CostScoreRealFile");
                                tech_xmlWriter.WriteStartElement("CostScoreRealFile");
                                //写入节点
                                eco_xmlWriter.WriteStartElement(EcoNodeName);
                                tech_xmlWriter.WriteStartElement(EcoNodeName);

                                //写入属性
                                foreach (string nodekey in nodeAttribute.Keys)
                                {
                                    tech_xmlWriter.WriteAttributeString(nodekey, nodeAttribute[nodekey]);
                                    eco_xmlWriter.WriteAttributeString(nodekey, nodeAttribute[nodekey]);
                                }
                                continue;
                            }
                            #region 处理技术文件
                            if (reader.Name == "TechTbFile")
                            {
                                // ReadSubtree copies the whole TechTbFile element into the
                                // technical output. The true argument also writes default
                                // attributes.
                                tech_xmlWriter.WriteNode(reader.ReadSubtree(), true);

                                // A second reader rescans the source from the start and appends
                                // every BaoJiaFileInfo and BaoJiaInfo subtree it finds. The
                                // technical file therefore also carries the price data.
                                using (XmlReader reader1 = XmlReader.Create(p_sTBFilePath, settings))
                                {
                                    while (reader1.Read())
                                    {
                                        if (reader1.Name == "BaoJiaFileInfo")
                                        {
                                            tech_xmlWriter.WriteNode(reader1.ReadSubtree(), true);
                                        }
                                        if (reader1.Name == "BaoJiaInfo")
                                        {
                                            tech_xmlWriter.WriteNode(reader1.ReadSubtree(), true);
                                        }
                                    }
                                }
                                // Every copied subtree is a complete element, so this closes the
                                // innermost element still open in the technical writer, such as
                                // one opened for CostScoreRealFile.
                                tech_xmlWriter.WriteEndElement();
                            }
                            #endregion
                            #region 处理经济文件
                            else if (reader.Name == "BaoJiaInfo")
                            {
                                // This branch only sees BaoJiaInfo elements outside TechTbFile,
                                // because that subtree was already consumed by ReadSubtree. The
                                // following WriteEndElement closes the innermost open element in
                                // the economic writer.
                                eco_xmlWriter.WriteNode(reader.ReadSubtree(), true);
                                eco_xmlWriter.WriteEndElement();
                            }
                            #endregion
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                // The writers are closed on both success and failure, which flushes what they have
                // written to the output files.
                if (reader != null)
                {
                    reader.Close();
                }
                if (eco_xmlWriter != null)
                {
                    eco_xmlWriter.Close();
                }
                if (tech_xmlWriter != null)
                {
                    tech_xmlWriter.Close();
                }
            }
        }
    }
}
