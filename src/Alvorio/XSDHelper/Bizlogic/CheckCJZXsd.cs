/*
 * Validates an unzipped tender-list package against XSD schemas stored under the application base
 * directory, and reports whether any check failed. ValidateQdPackage extracts the archive to a
 * fresh temporary folder and reads the list version through GetZBQDVersion. It then picks one of
 * two layouts: version "1.0", or anything else, including the empty string returned when the
 * version cannot be read. Each main document and each referenced attachment goes to XsdCheck,
 * which validates it and collects messages into ValidateInfos through the Doc_Validate callback.
 * The messages are concatenated, the temporary folder is removed, and the result is true only when
 * nothing was collected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Schema;
using System.Xml;
using Alvorio.ZTBIntelligentEvaluation.Common;

namespace Alvorio.XSDHelper.Bizlogic
{
    /// <summary>
    /// Instances keep per-call state in ValidateInfos, so concurrent checks on one instance would
    /// share a single list.
    /// </summary>
    public class CheckCJZXsd
    {
        /// <summary>
        /// Shared by XsdCheck and Doc_Validate; each XsdCheck call clears it and returns this same
        /// instance, so a caller must read the result before the next XsdCheck call on the same
        /// object.
        /// </summary>
        List<string> ValidateInfos;

        public CheckCJZXsd()
        {
            ValidateInfos = new List<string>();
        }

        /// <summary>
        /// Returns the version attribute of the zbqd root element in qdPath + "zbqd//templet.xml",
        /// so qdPath must end with a separator. Any failure, such as a missing file, root or
        /// attribute, is logged and yields "", which sends ValidateQdPackage into its non-"1.0"
        /// branch.
        /// </summary>
        private string GetZBQDVersion(string qdPath)
        {
            string strVersion = "";

            try
            {
                string TempPath = qdPath + "zbqd//templet.xml";
                XmlDocument xd = new XmlDocument();
                // A null resolver keeps Load from fetching external entities or DTDs that the file
                // references.
                xd.XmlResolver = null;
                xd.Load(TempPath);

                XmlNode node = xd.SelectSingleNode("zbqd");
                strVersion = node.Attributes["version"].Value.ToString();
            }
            catch (Exception ex)
            {
                Log.Write2LogFiles("错误InvokeXsdCheck" + ex.Message + Environment.NewLine + ex.StackTrace);
            }

            return strVersion;
        }

        /// <summary>
        /// XMLPath is the zip archive, and areaCode names the folder under the base directory that
        /// holds the versioned schema subfolders. When qdType equals either of the two construction
        /// strings the construction-tender schema is used, otherwise the general one. Returns true
        /// when no validation message or error was gathered.
        /// </summary>
        public bool ValidateQdPackage(string XMLPath, string areaCode, string qdType)
        {
            string strResultText = "";

            //先解压
            string TempPath = AppDomain.CurrentDomain.BaseDirectory + "XSDTemp\\" + System.Guid.NewGuid().ToString() + "//";

            // The GUID folder name makes a clash unlikely; any existing folder of that name is
            // wiped so the unzip starts from an empty directory.
            if (Directory.Exists(TempPath))
            {
                Directory.Delete(TempPath, true);
            }
            // Extraction runs outside the try blocks, so an exception here reaches the caller
            // before any validation or cleanup.
            ZipFile.UnZipFile(XMLPath, TempPath, "");
            //根据招标清单版本找到对应的XSD中的xsd文件
            string strZBQDVersion = GetZBQDVersion(TempPath);
            try
            {
                // For example, areaCode "A" with version "1.0" gives "A\1.0\", so a schema path
                // becomes base directory + "A\1.0\" + "\lib_ztb_2013.xsd".
                string strAreaCode = areaCode + "\\" + strZBQDVersion + "\\";
                if (strZBQDVersion == "1.0")
                {
                    // Main-document schema for the 1.0 layout, whose list is read from
                    // zbqd\templet.xml.
                    Stream stream = new MemoryStream(File.ReadAllBytes(AppDomain.CurrentDomain.BaseDirectory + strAreaCode + (qdType == "施工招标清单" || qdType == "招施工" ? @"\bdcx\lib_ztb_sgzb2013.xsd" : @"\lib_ztb_2013.xsd")));
                    // Each message is appended as "text; ", so any non-empty strResultText marks
                    // failure.
                    List<string> lstrResultState = XsdCheck(TempPath + @"zbqd\templet.xml", stream);
                    if (lstrResultState.Count > 0)
                    {
                        foreach (string strState in lstrResultState)
                        {
                            strResultText += strState + "; ";
                        }
                    }
                    string strNameKey = "";
                    List<string> lstrResultStateDescAtt = new List<string>();
                    string strRootXsdPathDescAtt = AppDomain.CurrentDomain.BaseDirectory + strAreaCode + @"\lib_ntce_public_2014.xsd";
                    //循环验证前置文件中附件文档的可用性
                    XmlDocument xmlDescAtt = new XmlDocument();
                    // The list is loaded again here to enumerate its attachment nodes.
                    xmlDescAtt.XmlResolver = null;
                    xmlDescAtt.Load(TempPath + @"zbqd\templet.xml");
                    Stream stream2 = null;
                    // Each customer-requirement attachment named by 附件名称 is read from the 客户需求附件
                    // folder of the extracted package and checked against
                    // lib_ntce_public_2014.xsd.
                    foreach (XmlNode xnDescAtt in xmlDescAtt.SelectNodes("//招标清单/客户需求附件"))
                    {
                        // A node lacking one of these attributes throws outside the per-item try,
                        // so the outer catch replaces all results with the internal-error text.
                        string strTaskCode = xnDescAtt.Attributes["任务编码"].Value;
                        strNameKey = xnDescAtt.Attributes["附件名称"].Value;
                        // A missing attachment file or a parse error adds its message, and the
                        // loop goes on with the next attachment.
                        try
                        {
                            // A fresh schema stream is made for each file because XsdCheck
                            // consumes it; the finally closes it since XsdCheck leaves it open.
                            stream2 = new MemoryStream(File.ReadAllBytes(strRootXsdPathDescAtt));
                            lstrResultStateDescAtt = XsdCheck(TempPath + "//客户需求附件//" + strNameKey, stream2);
                            if (lstrResultStateDescAtt.Count > 0)
                            {
                                foreach (string strState in lstrResultStateDescAtt) { strResultText += strState + "; "; }
                            }
                        }
                        catch (Exception ex) { strResultText += ex.Message + "; "; }
                        finally { if (stream2 != null) { stream2.Close(); } }
                    }

                    //验证公共附件下清理文档
                    string strNameKeySub = "";
                    List<string> lstrResultStateSub = new List<string>();

                    string strRootXsdPathSub = AppDomain.CurrentDomain.BaseDirectory + strAreaCode + @"\lib_ntce_public_2014.xsd";
                    //循环验证附件中的文档
                    Stream stream3 = null;
                    // Attachments listed under 附件文档管理 are located by APPLYNAME in the
                    // 路径回填\Downloads\bdcx_ztb\交易文件列表 tree and checked against the same public
                    // schema.
                    foreach (XmlNode xn in xmlDescAtt.SelectNodes("//附件文档管理/附件节点"))
                    {
                        strNameKey = xn.Attributes["SEARCHKEY"].Value;
                        strNameKeySub = xn.Attributes["APPLYNAME"].Value;
                        try
                        {
                            stream3 = new MemoryStream(File.ReadAllBytes(strRootXsdPathSub));
                            lstrResultStateSub = XsdCheck(TempPath + "//路径回填//Downloads//bdcx_ztb//交易文件列表//" + strNameKeySub, stream3);
                            if (lstrResultStateSub.Count > 0)
                            {
                                foreach (string strState in lstrResultStateSub)
                                {
                                    strResultText += strState + "; ";
                                }
                            }
                        }
                        catch (Exception ex) { strResultText += ex.Message + "; "; }
                        finally { if (stream3 != null) { stream3.Close(); } }
                    }
                }
                else
                {
                    // Any version other than "1.0" uses the 2017 schemas and reads the main list
                    // from bdcx\招标清单.xml.
                    Stream stream = new MemoryStream(File.ReadAllBytes(AppDomain.CurrentDomain.BaseDirectory + strAreaCode + (qdType == "施工招标清单" || qdType == "招施工" ? @"\bdcx\2017lib_bsztbw_sgzb.xsd" : @"\2017lib_bsztbw.xsd")));
                    List<string> lstrResultState = XsdCheck(TempPath + @"bdcx\招标清单.xml", stream);
                    if (lstrResultState.Count > 0)
                    {
                        foreach (string strState in lstrResultState)
                        {
                            strResultText += strState + "; ";
                        }
                    }
                    string strNameKey = "";
                    List<string> lstrResultStateDescAtt = new List<string>();
                    string strRootXsdPathDescAtt = AppDomain.CurrentDomain.BaseDirectory + strAreaCode + @"\lib_ntce_public_2014.xsd";
                    //循环验证前置文件中附件文档的可用性
                    XmlDocument xmlDescAtt = new XmlDocument();
                    xmlDescAtt.XmlResolver = null;
                    xmlDescAtt.Load(TempPath + @"bdcx\招标清单.xml");
                    Stream stream2 = null;
                    // Same customer-attachment check as in the 1.0 branch, with the same public
                    // schema.
                    foreach (XmlNode xnDescAtt in xmlDescAtt.SelectNodes("//招标清单/客户需求附件"))
                    {
                        string strTaskCode = xnDescAtt.Attributes["任务编码"].Value;
                        strNameKey = xnDescAtt.Attributes["附件名称"].Value;
                        try
                        {
                            stream2 = new MemoryStream(File.ReadAllBytes(strRootXsdPathDescAtt));
                            lstrResultStateDescAtt = XsdCheck(TempPath + "//客户需求附件//" + strNameKey, stream2);
                            if (lstrResultStateDescAtt.Count > 0)
                            {
                                foreach (string strState in lstrResultStateDescAtt) { strResultText += strState + "; "; }

                            }
                        }
                        catch (Exception ex) { strResultText += ex.Message + "; "; }
                        finally { if (stream2 != null) { stream2.Close(); } }
                    }

                    //2016-12-01 新增发布清单中的附件文件验证,判断下2016.施工与未施工
                    string strNameKey2Sub = "";
                    List<string> lstrResultState2Sub = new List<string>();
                    // Published-list attachments are validated against the same schema chosen for
                    // the main document, not the public one.
                    string strRootXsdPath2Sub = AppDomain.CurrentDomain.BaseDirectory + strAreaCode + (qdType == "施工招标清单" || qdType == "招施工" ? @"\bdcx\2017lib_bsztbw_sgzb.xsd" : @"\2017lib_bsztbw.xsd");

                    //循环验证附件中的文档
                    Stream stream4 = null;
                    // Only attachment nodes under 发布清单 are taken here; their files are read by
                    // APPLYNAME from the 绑定子目录 folder.
                    foreach (XmlNode xn in xmlDescAtt.SelectNodes("//发布清单/附件文档管理/附件节点"))
                    {
                        strNameKey = xn.Attributes["SEARCHKEY"].Value;
                        strNameKey2Sub = xn.Attributes["APPLYNAME"].Value;
                        try
                        {
                            stream4 = new MemoryStream(File.ReadAllBytes(strRootXsdPath2Sub));
                            lstrResultState2Sub = XsdCheck(TempPath + "//绑定子目录//" + strNameKey2Sub, stream4);
                            if (lstrResultState2Sub.Count > 0)
                            {
                                foreach (string strState in lstrResultState2Sub)
                                {
                                    strResultText += strState + "; ";
                                }
                            }
                        }
                        catch (Exception ex) { strResultText += ex.Message + "; "; }
                        finally { if (stream4 != null) { stream4.Close(); } }
                    }
                }

            } catch (Exception) { strResultText = "内部错误"; }
            // Cleanup runs whether validation succeeded or not; a failed delete is only logged and
            // does not change the result.
            try
            {
                if (Directory.Exists(TempPath))
                {
                    Directory.Delete(TempPath, true);
                }
            }
            catch (Exception ex)
            {
                Log.Write2LogFiles("错误ValidateQdPackage" + ex.Message + Environment.NewLine + ex.StackTrace);
            }
            // The outer catch sets "内部错误", which is non-empty and therefore also returns false.
            return string.IsNullOrEmpty(strResultText);
        }

        /// <summary>
        /// 验证文档是否有效，并返回错误信息
        /// </summary>
        /// <param name="XmlFilePath">xml文件路径</param>
        /// <param name="ss">xsd文件对象</param>
        /// <returns></returns>
        public List<string> XsdCheck(string XmlFilePath, Stream ss)
        {
            // Messages from the previous call are dropped first; the list is cleared again just
            // before Validate.
            ValidateInfos.Clear();
            XmlDocument xmld = new XmlDocument();
            xmld.XmlResolver = null;
            xmld.Load(XmlFilePath);
            XmlReaderSettings file = new XmlReaderSettings();
            // Allows a DTD inside the schema document itself.
            file.ProhibitDtd = false;
            // XmlReader.Create over a stream leaves the stream open by default, so disposing this
            // reader does not close ss.
            using (XmlReader xsdStream = XmlReader.Create(ss, file))
            {
                XmlSchemaSet xss = new XmlSchemaSet();
                // Passing null takes the target namespace from the schema; an invalid schema
                // throws here, and the caller's catch records it.
                xss.Add(null, xsdStream);
                xmld.Schemas = xss;
                ValidateInfos.Clear();
                // With a handler supplied, schema errors are reported to Doc_Validate instead of
                // being thrown.
                xmld.Validate(new ValidationEventHandler(Doc_Validate));
            }

            // Reads the file once more with a default reader to its end; a read error here is
            // thrown to the caller instead of becoming a message.
            XmlReader xr = XmlReader.Create(XmlFilePath);
            while (xr.Read())
            {
                if (xr.IsStartElement())
                {
                    xr.Read();
                }
            }
            xr.Close();

            // Returns the shared field itself, not a copy.
            return ValidateInfos;
        }

        /// <summary>
        /// Turns each validation event into one message, prefixed with the path of the offending
        /// node when one can be found.
        /// </summary>
        void Doc_Validate(object sender, ValidationEventArgs e)
        {
            string errorFile = "";
            string strXPathValue = "";
            if (e.Exception is XmlSchemaValidationException)
            {
                errorFile = "";
                // SourceObject is the node being validated; for an attribute error its owner
                // element is used, so the path names the element.
                object obj = (object)((XmlSchemaValidationException)e.Exception).SourceObject;
                XmlNode node = null;
                //先判断节点属性
                if (obj is XmlAttribute)
                {
                    node = ((XmlAttribute)obj).OwnerElement;
                }
                //判断节点
                else if (obj is XmlNode)
                {
                    node = (XmlNode)obj;
                }

                if (node != null)
                {
                    // Walks up to the document node, prefixing each name; for an element 项目 under
                    // root 招标清单 this builds "#document/招标清单/项目/".
                    errorFile = node.Name + @"/" + errorFile;
                    //判断父节点
                    while (node.ParentNode != null)
                    {
                        node = node.ParentNode;
                        errorFile = node.Name + @"/" + errorFile;
                    }
                }
                if (errorFile.StartsWith(@"/"))
                {
                    errorFile = errorFile.Substring(@"/".Length);
                }
                errorFile = errorFile.TrimEnd(new char[] { '\\' });
            }
            // Warnings, exceptions other than schema-validation ones, and events with no node
            // carry only the message; otherwise path and message are joined with a full-width
            // colon.
            if (string.IsNullOrEmpty(errorFile))
            {
                strXPathValue = e.Message;
            }
            else
            {
                strXPathValue = errorFile + "：" + e.Message;
            }
            ValidateInfos.Add(strXPathValue);
        }

    }
}
