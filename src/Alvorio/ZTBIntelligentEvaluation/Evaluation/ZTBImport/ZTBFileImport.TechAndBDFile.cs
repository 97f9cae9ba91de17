/*
 * Imports a bidder's technical file and a section file into the evaluation database for the
 * current section and unit, held in m_sBiaoDuanGuid and m_sDanWeiGuid. ImportTechFile streams the
 * technical XML in one pass. It first copies the company name and bidder header fields onto the
 * existing opening record, then replaces that unit's PingBiao_TB_TechFile rows with one row per
 * sheet, plus sub-item rows for Excel sheets stored as .xml grids. ImportBDFile finds the
 * StandardSheet element, lets SeparateBDFile_New split it into files under a temporary folder,
 * then unzips the normal sheet into EchoFiles and passes it to ImportEchoFile.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using Alvorio.ZTBIntelligentEvaluation.Common;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using Alvorio.ZTBIntelligentEvaluation.DataBase;
using Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity;

namespace Alvorio.ZTBIntelligentEvaluation.Evaluation.ZTBImport
{
    public partial class ZTBFileImport
    {
        #region 解析相应的技术文件

        /// <summary>
        /// Expects this layout: a CompanyName element, then flat header elements up to a node named
        /// Sheets, then repeated sheet elements whose flat children also end at a node named
        /// Sheets. The one reader must move forward through these parts in this order.
        /// </summary>
        protected virtual void ImportTechFile(string p_sTechFilePath, string p_sBiaoShuDirPath)
        {
            // The record is found by section and unit guid and is used below without a null check,
            // so it must already exist before import.
            DataBase.DBEntity.PingBiao_KaiBiaoTouBiao kbtw = DataBase.DBEntity.PingBiao_KaiBiaoTouBiao.QueryOne(ziEvalHelper.DBOperate, "",
                new DBCmdParameter[]{
										new DBCmdParameter(ConstNameList.FIELDNAME_BiaoDuanGuid,System.Data.DbType.String,m_sBiaoDuanGuid),
										new DBCmdParameter(ConstNameList.FIELDNAME_DanWeiGuid,System.Data.DbType.String,m_sDanWeiGuid)
										}
                                     );

            System.Xml.XmlReaderSettings xmlReaderSettings = new System.Xml.XmlReaderSettings();
            // Whitespace is ignored because the loops below store the name and text of every node
            // they read; whitespace nodes would add entries with empty names.
            xmlReaderSettings.ConformanceLevel = System.Xml.ConformanceLevel.Fragment;
            xmlReaderSettings.IgnoreComments = true;
            xmlReaderSettings.IgnoreWhitespace = true;

            using (System.Xml.XmlReader techXmlR = System.Xml.XmlReader.Create(p_sTechFilePath, xmlReaderSettings))
            {
                try
                {
                    techXmlR.MoveToContent();
                    while (techXmlR.Read())
                    {
                        // Stops at the first CompanyName. ReadString returns its text and moves
                        // the reader past it, so the header scan starts after it.
                        if (techXmlR.Name == "CompanyName")
                        {
                            kbtw.WeiTuoDanWeiMC = techXmlR.ReadString();
                            break;
                        }
                    }

                    // NameValueCollection.Add joins repeated keys into one comma-separated value,
                    // and a missing key reads as null.
                    System.Collections.Specialized.NameValueCollection nvc = new System.Collections.Specialized.NameValueCollection();
                    techXmlR.MoveToContent();
                    // Stops on the first node named Sheets and leaves the reader there, where the
                    // sheet loop starts.
                    while (techXmlR.Read() && techXmlR.Name != "Sheets")
                    {
                        nvc.Add(techXmlR.Name, techXmlR.ReadString());
                    }

                    // An exact "true" sets true. Other text goes to Convert.ToBoolean, which
                    // ignores case: "TRUE" gives true, and null (element absent) gives false. Text
                    // such as "yes" throws FormatException.
                    if (nvc["BidderItemWin"] == "true")
                    {
                        kbtw.SetIsWin(true);
                    }
                    else
                    {
                        kbtw.SetIsWin(Convert.ToBoolean(nvc["BidderItemWin"]));
                    }

                    if (nvc["BidderItemBid"] == "true")
                    {
                        kbtw.SetIsBid(true);
                    }
                    else
                    {
                        kbtw.SetIsBid(Convert.ToBoolean(nvc["BidderItemBid"]));
                    }

                    // Copied as raw strings, so a missing element stores null.
                    kbtw.TouBiaoJiaMoney = nvc["BidderItemBidPrice"];
                    kbtw.TouBiaoJiaUpperCapital = nvc["BidderItemBidPriceUpper"];
                    kbtw.WeiTuoRenName = nvc["AgentName"];
                    kbtw.ZhengShuNo = nvc["CertiNumber"];

                    // The header is saved before the sheet rows are rebuilt. If a later step
                    // throws, the header update and any rows already deleted or inserted are not
                    // undone here.
                    kbtw.Update(ziEvalHelper.DBOperate);

                    //遍历技术文件，组织数据。
                    this.ziEvalHelper.DBOperate.ExecuteSql("DELETE FROM PingBiao_TB_TechFile WHERE BiaoDuanGuid=@BiaoDuanGuid AND DanWeiGuid=@DanWeiGuid",
                                                            ziEvalHelper.DBOperate.CreateParameter(ConstNameList.FIELDNAME_BiaoDuanGuid, System.Data.DbType.String, m_sBiaoDuanGuid),
                                                            ziEvalHelper.DBOperate.CreateParameter(ConstNameList.FIELDNAME_DanWeiGuid, System.Data.DbType.String, m_sDanWeiGuid)
                        );

                    // The old rows for this section and unit were deleted just above, so a
                    // re-import replaces them rather than adding to them. Each pass handles one
                    // sheet and runs while MoveToContent lands on an element. It ends at an end
                    // tag or the end of the file.
                    while (techXmlR.MoveToContent() == System.Xml.XmlNodeType.Element)
                    {
                        // Unlike the header collection, Dictionary.Add throws ArgumentException if
                        // a child name repeats within one sheet.
                        Dictionary<String, String> node = new Dictionary<string, string>();

                        while (techXmlR.Read() && techXmlR.Name != "Sheets")
                        {
                            node.Add(techXmlR.Name, techXmlR.ReadString());
                        }
                        // Moves past the Sheets node so the next MoveToContent reaches the
                        // following sheet.
                        techXmlR.Read();
                        #region 技术文件List
                        // The sheet's TableGuid is kept unless IsNewID reports it as new, in which
                        // case a fresh guid replaces it. That guid names both the temporary
                        // archive and the extraction folder. A missing TableGuid key throws
                        // KeyNotFoundException.
                        string strNewGuid = node["TableGuid"];
                        if (StringHelper.IsNewID(strNewGuid))
                        {
                            strNewGuid = GuidHelper.NewGuid().ToString();
                        }

                        string sTxtFilePath = "";
                        // Only Excel sheets get a file path. Other types keep an empty path but
                        // still get their summary row below.
                        if (node["SheetType"] == "Excel")
                        {
                            if (node.ContainsKey("SheetData"))
                            {
                                // The temporary file path is built from the bid folder, an
                                // 8-character id and the sheet guid. Any file already there is
                                // removed before writing.
                                string xmlTempDir = FileHelper.GetCombineFilePath(p_sBiaoShuDirPath, StringHelper.UUID_8Bit, strNewGuid, @"\");
                                if (FileHelper.IsExistedFilePath(xmlTempDir))
                                {
                                    FileHelper.DeleteFile(xmlTempDir);
                                }
                                // Invalid base64 throws FormatException. The decoded bytes are
                                // written out and then unzipped.
                                byte[] xmlvalue = Convert.FromBase64String(node["SheetData"]);

                                FileHelper.WriteFileContent(xmlTempDir, xmlvalue);

                                // The old file is deleted only if its full path lies inside the
                                // bid folder. The trailing backslash matters: for folder C:\Bid,
                                // the path C:\Bid2\a.xml does not start with "C:\Bid\" and is left
                                // alone.
                                if (FileHelper.IsExistedFilePath(node["FilePath"]) && Path.GetFullPath(node["FilePath"]).StartsWith(Path.GetFullPath(p_sBiaoShuDirPath).TrimEnd('\\') + "\\", StringComparison.OrdinalIgnoreCase))
                                {
                                    FileHelper.DeleteFile(node["FilePath"]);
                                }

                                //解压文件到指定文件路径
                                new ZipFile().UnZip(ZipFile.UnzipType.ToNewDirctory, new string[] { xmlTempDir });

                                // Takes the first file found recursively under 坐标格式文件 in the
                                // subfolder named by GetSubStringBeforeFilter on the guid. An
                                // empty folder makes [0] throw IndexOutOfRangeException. The
                                // temporary archive is deleted afterwards.
                                sTxtFilePath = ((string[])FileHelper.GetFiles(FileHelper.GetCombineFilePath(p_sBiaoShuDirPath, @"坐标格式文件\", StringHelper.GetSubStringBeforeFilter(strNewGuid, '$', '}', '{', '-'), @"\"), System.IO.SearchOption.AllDirectories))[0];
                                FileHelper.DeleteFile(xmlTempDir);
                            }
                            else
                            {
                                // With no embedded data, the file is expected to sit under 坐标格式文件
                                // with the sheet's FileName.
                                sTxtFilePath = FileHelper.GetCombineFilePath(p_sBiaoShuDirPath, @"坐标格式文件\", node["FileName"]);
                            }

                            // The extension test uses FileName in lower case, so ".XML" also
                            // matches. The path actually loaded is sTxtFilePath.
                            if (node["FileName"].ToString().ToLower().EndsWith(".xml"))
                            {
                                //获取TXT(主应用程序导出的是TXT)
                                //如果是Xml格式重新读取此Xml网格的全部内容，赋给文件信息列sFileInfo
                                XmlDocument docForXml = new XmlDocument();
                                // With a null resolver, Load does not fetch external DTDs or
                                // entities.
                                docForXml.XmlResolver = null;
                                docForXml.Load(sTxtFilePath);
                                // rowsheader holds the header groups. rows holds row ranges that
                                // are matched to headers by rowguid.
                                XmlNode xmlNodeForHeader = docForXml.SelectSingleNode("root/rowsheader");
                                XmlNode xmlNodeForTable = docForXml.SelectSingleNode("root/rows");

                                // This if governs the whole try below. Any exception inside it,
                                // such as a missing attribute or a missing rows node, is caught
                                // and discarded. Rows inserted before the failure stay, and the
                                // sheet's summary row is still inserted.
                                if (xmlNodeForHeader != null)

                                try
                                {
                                    IEnumerator xmlNodeChildEnumForHeader = xmlNodeForHeader.ChildNodes.GetEnumerator();
                                    // These values persist across headers. A header with no
                                    // matching row reuses the previous header's range, or 0 for
                                    // the first header.
                                    int iRowBegin_ForHeader = 0;//列标题的开始行
                                    int iRowEnd_ForHeader = 0;//列标题的结束行

                                    try
                                    {
                                        while (xmlNodeChildEnumForHeader.MoveNext())
                                        {
                                            XmlNode xmlNodeChild = (XmlNode)(xmlNodeChildEnumForHeader.Current);
                                            string strNewGuid_ForHeader = (string)(xmlNodeChild.Attributes["rowguid"].Value);
                                            String sFileInfo = xmlNodeChild.InnerText;

                                            // Each header scans all rows, and the first row with
                                            // the same rowguid sets its range.
                                            IEnumerator xmlNodeChildEnum = xmlNodeForTable.ChildNodes.GetEnumerator();
                                            while (xmlNodeChildEnum.MoveNext())
                                            {
                                                XmlNode xmlNodeChild1 = (XmlNode)(xmlNodeChildEnum.Current);
                                                String strNewGuid_inRow = (string)(xmlNodeChild1.Attributes["rowguid"].Value);
                                                if (strNewGuid_ForHeader == strNewGuid_inRow)
                                                {
                                                    // rowend is parsed, so a non-numeric value still
                                                    // throws, but only rowbegin is stored below.
                                                    iRowEnd_ForHeader = Convert.ToInt32(xmlNodeChild1.Attributes["rowend"].Value);
                                                    iRowBegin_ForHeader = Convert.ToInt32(xmlNodeChild1.Attributes["rowbegin"].Value);
                                                    break;
                                                }
                                            }
                                            XmlNodeList xmlNodeListChilds = xmlNodeChild.ChildNodes;
                                            IEnumerator xmlNodeChildNameEnum = xmlNodeListChilds.GetEnumerator();
                                            try
                                            {
                                                // One row is inserted per child node of the header,
                                                // and text nodes count as children too.
                                                while (xmlNodeChildNameEnum.MoveNext())
                                                {
                                                    PingBiao_TB_TechFile tech_File = new PingBiao_TB_TechFile();
                                                    XmlNode xmlNodeChildName = (XmlNode)(xmlNodeChildNameEnum.Current);

                                                    tech_File.TableGuid = GuidHelper.NewGuid().ToString();
                                                    tech_File.BiaoDuanGuid = this.m_sBiaoDuanGuid;
                                                    tech_File.KaibiaoGuid = this.m_sDanWeiGuid;
                                                    tech_File.TechGroupType = node["SheetName"].ToString();
                                                    // Joins the header rowguid and its groupguid with
                                                    // "$", for example "r1$g7".
                                                    tech_File.TechGroupGuid = strNewGuid_ForHeader +"$"+ (xmlNodeChild.Attributes["groupguid"].Value);
                                                    tech_File.ItemName = xmlNodeChild.Attributes["name"].Value;
                                                    tech_File.SubItemName = xmlNodeChildName.InnerText;
                                                    // For sub-item rows this column holds the header's
                                                    // starting row.
                                                    tech_File.HeadRowColNum = iRowBegin_ForHeader;

                                                    tech_File.Insert(ziEvalHelper.DBOperate);
                                                }
                                            }
                                            finally
                                            {
                                                // Enumerators are disposed only if they implement
                                                // IDisposable, so this works for any XmlNodeList.
                                                IDisposable idxmlNodeChildEnum = xmlNodeChildNameEnum as IDisposable;
                                                if (idxmlNodeChildEnum != null)
                                                    idxmlNodeChildEnum.Dispose();
                                            }

                                        }
                                    }
                                    finally
                                    {
                                        IDisposable idxmlNodeChildEnum = xmlNodeChildEnumForHeader as IDisposable;
                                        if (idxmlNodeChildEnum != null)
                                        {
                                            idxmlNodeChildEnum.Dispose();
                                        }
                                    }
                                }
                                catch
                                {
                                }

                            }
                        }
                        #endregion
                        // One summary row per sheet is inserted after that sheet's sub-item rows.
                        // SheetType goes to TechGroupType, SheetName to SortNum, and the sheet
                        // guid to FileName.
                        PingBiao_TB_TechFile newTechFile = new PingBiao_TB_TechFile();

                        newTechFile.TableGuid = GuidHelper.NewGuid().ToString();
                        newTechFile.BiaoDuanGuid = this.m_sBiaoDuanGuid;
                        newTechFile.KaibiaoGuid = this.m_sDanWeiGuid;
                        newTechFile.TouBiaoDanWeiName = this.m_sDanWeiName;
                        newTechFile.TechGroupType = node["SheetType"];
                        newTechFile.SortNum = node["SheetName"];
                        newTechFile.FileName = strNewGuid;
                        newTechFile.FilePath = sTxtFilePath;
                        // A missing State converts from null to 0. Non-numeric text throws and
                        // stops the import after earlier inserts.
                        newTechFile.Status = Convert.ToInt32(node["State"]);
                        if (node.ContainsKey("ChapterLevel") == true)
                        {
                            newTechFile.ChapterLevel = node["ChapterLevel"];
                        }
                        if (node.ContainsKey("ChapterGuid") == true)
                        {
                            newTechFile.ChapterGuid = node["ChapterGuid"];
                        }
                        // TotalColumn must fit in Int16. For example, "40000" throws
                        // OverflowException.
                        newTechFile.HeadRowColNum = Convert.ToInt16(node["TotalColumn"]);


                        // FindID is stored only when present and not reported as new by IsNewID.
                        if (node.ContainsKey("FindID") == true && !StringHelper.IsNewID(node["FindID"]))
                        {
                            newTechFile.FindID = node["FindID"];
                        }
                        newTechFile.Insert(ziEvalHelper.DBOperate);
                    }
                }
                finally
                {
                    if (techXmlR != null)
                    {
                        techXmlR.Close();
                    }
                }
            }
        }

        #endregion

        #region 导入表标 - 标段文件 - 单位xml
        /// <summary>
        /// 导入标段书文件(XML)
        /// </summary>
        /// <param name="p_sTBFilePath">标段xml文件存放的路径</param>
        public virtual void ImportBDFile(string p_sTBFilePath)
        {
            string sXmlPath;
            // The uploaded file must exist. Its contents are separated into a 新标书 folder under the
            // root's Temporary folder.
            if (FileHelper.IsExistedFilePath(p_sTBFilePath))//如果xml文件上传，则用上传的xml文件
            {
                sXmlPath = m_sRootDirPath + @"\Temporary" + @"\";
            }
            else//否则需要从报表设计的到文件
            {
                throw new Exception("ZtbFile找不到，请检查文件路径。 " + p_sTBFilePath);
            }
            sXmlPath = sXmlPath + @"\新标书\";
            FileHelper.CreateDirectory(sXmlPath);

            // Existence is checked after creation, so an unwritable root stops the import here.
            if (!FileHelper.IsExistedFilePath(sXmlPath))
            {
                throw new Exception("无法读取指定文件，请检查文件路径。 " + sXmlPath);
            }

            string strXmlToRead = sXmlPath,strStandardSheetName="",strNormalSheetName="";
            string strReadEchoFileGuid = "";

            try
            {
                // A null resolver stops the reader from fetching external resources.
                System.Xml.XmlTextReader reader = new XmlTextReader(p_sTBFilePath);
                reader.XmlResolver = null;

                try
                {
                    while (reader.Read())
                    {
                        // For each StandardSheet, the inner loop reads one node, calls
                        // SeparateBDFile_New once, and breaks on its second pass. The outer scan
                        // then continues. A later StandardSheet would run it again and overwrite
                        // the names.
                        if (reader.Name == "StandardSheet")
                        {
                            bool bBeginRead = false;
                            while (reader.Read())
                            {
                                if (!bBeginRead)
                                {
                                    // Shares the reader, so whatever it consumes moves the outer
                                    // scan forward. It writes files into strXmlToRead and returns
                                    // the two sheet names.
                                    SeparateBDFile_New(strXmlToRead, out strStandardSheetName, out strNormalSheetName, reader);
                                    bBeginRead = true;
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
                FileHelper.IsDirectory(strXmlToRead, true);
                // Only the standard sheet name is required here. The normal sheet name is used
                // below without a check.
                if (NotHasValue(strStandardSheetName))
                {
                    throw new Exception("无法读取标段中的技术文件，请检查文件路径。 " + p_sTBFilePath);
                }
                if (NotHasValue(p_sTBFilePath))
                {
                    strReadEchoFileGuid = m_sRootDirPath + "\\EchoFiles";
                }
                else
                {
                    strReadEchoFileGuid = m_sRootDirPath + "\\EchoFiles";
                }
                // Both branches above choose the EchoFiles folder under the root, and it is
                // created before extraction.
                FileHelper.CreateDirectory(strReadEchoFileGuid);

                //解压文件到指定文件路径
                FileHelper.UnZip(strReadEchoFileGuid + "\\" + strNormalSheetName, new string[] { strXmlToRead + "\\" + strNormalSheetName }, strXmlToRead + "\\" + "EchoFile_New" + @"\");

                // Passes the unzipped normal sheet path with the current section, unit and unit
                // name.
                ImportEchoFile("hebing", m_sBiaoDuanGuid, m_sDanWeiGuid, m_sDanWeiName, strReadEchoFileGuid + "\\" + strNormalSheetName);

            }
            finally
            {

            }
        }
        #endregion
    }
}
