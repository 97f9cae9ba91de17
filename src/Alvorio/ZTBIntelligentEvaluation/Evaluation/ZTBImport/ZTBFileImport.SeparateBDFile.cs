/*
 * Splits a bid-section file into economic and technical parts inside a Temp folder under
 * m_sRootDirPath. SeparateBDFile reads the first two bytes, and a "PK" zip signature sends the
 * file to ZipFile.UnZipFile, after which the out paths name fixed files in Temp. Any other file is
 * read as an XML fragment and streamed into ECO_OLD.xml and TECH_OLD.xml. RestoreFileFromXtr is a
 * separate helper that decodes base64 element content from an XmlTextReader into a file and
 * returns the decoded byte count.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Collections.Specialized;
using Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using Alvorio.ZTBIntelligentEvaluation.Common;

namespace Alvorio.ZTBIntelligentEvaluation.Evaluation.ZTBImport
{
    public partial class ZTBFileImport
    {
        #region 标段ZB导入成数据库相关方法

        /// <summary>
        /// 将.ztx文件中含有的base64文件从xml中还原出来，并保存到临时文件里面
        /// </summary>
        /// <param name="AttachFilePath">要保存到的临时文件路径</param>
        /// <param name="xtr">包含base64内容的xml读取对象</param>
        /// <returns></returns>
        protected virtual int RestoreFileFromXtr(String AttachFilePath, XmlTextReader xtr)
        {
            //最大字符块(类似Bulk)
            const int MaxCharSegment = 2048;
            // Declared outside the try so the finally block can close whichever of the two was
            // actually opened.
            FileStream fs = null;
            BinaryWriter bw = null;

            //字符缓冲区
            int iLen = MaxCharSegment;
            char[] buff = new char[iLen];
            //串接后形成一个byte[],按File写入
            byte[] oByte = new byte[iLen];
            int iBytes = 0;//为Read返回值
            int iTotalBytes = 0;

            //获取元素名称
            String sElementName = xtr.Name;

            //开始保存到文件

            try
            {
                //读取节点值
                fs = new FileStream(AttachFilePath, FileMode.Create, FileAccess.Write);

                // Create a writer and open the file:
                bw = new BinaryWriter(fs);

                // ReadContentAsBase64 decodes at most iLen bytes per call and returns 0 once the
                // content is used up, which ends the loop. For example, 5000 decoded bytes arrive
                // as 2048, 2048 and 904, and the method returns 5000.
                while ((iBytes = xtr.ReadContentAsBase64(oByte, 0, iLen)) > 0)
                {
                    iTotalBytes += iBytes;

                    //写入到文件
                    bw.Write(oByte, 0, iBytes);

                    bw.Flush();
                }
            }
            catch
            {
                // Any failure while opening, decoding or writing surfaces as this one message,
                // whatever the cause.
                throw new Exception("无法从Xml中读取附件内容信息，该文件可能为空文件");
            }
            finally
            {
                // The null checks cover a failure inside the FileStream constructor, where neither
                // object exists yet.
                if (bw != null)
                {
                    bw.Close();
                }

                if (fs != null)
                {
                    fs.Close();
                }
            }

            // A result of 0 means the element had no base64 content, although an empty file has
            // still been created.
            return iTotalBytes;
        }

        /// <summary>
        /// 分离出标段ZB文件的经济标和技术标
        /// </summary>
        /// <param name="p_sBDFilePath">标段ZB文件地址</param>
        /// <param name="Eco_TbFilePath">解压缩到的经济标标部份文件</param>
        /// <param name="Tech_TbFilePath">解压缩到的技术部份文件</param>
        /// <param name="BiaoShuFilePath">对应解压缩到的公共文件(标书信息ZB.xml)</param>
        /// <remarks></remarks>
        protected virtual void SeparateBDFile(String p_sBDFilePath, out String Eco_TbFilePath, out String Tech_TbFilePath, out String BiaoShuFilePath)
        {
            // Both branches place their output here, and this method does not create the folder.
            string sTempDirPath = m_sRootDirPath + "\\Temp";

            // Out parameters must be assigned on every path, so they start empty and are
            // overwritten below.
            Eco_TbFilePath = "";
            Tech_TbFilePath = "";
            BiaoShuFilePath = "";

            byte[] sMark = new byte[2];

            //读取文件前两个字节，判断文件是否是加密文件
            using (Stream tmp = new FileStream(p_sBDFilePath, FileMode.Open, FileAccess.Read))
            {
                sMark = new byte[2];
                // If the file is shorter than two bytes, the unread byte stays 0, so such a file
                // takes the XML branch.
                tmp.Read(sMark, 0, 2);
                tmp.Close();
            }

            //是否是加密文件
            if ((char)sMark[0] == 'P' && (char)sMark[1] == 'K')
            {
                //解压文件到临时目录
                Alvorio.ZTBIntelligentEvaluation.Common.ZipFile.UnZipFile(p_sBDFilePath, sTempDirPath, "");

                //经济标标文件
                Eco_TbFilePath = sTempDirPath + "\\ECO.xml";
                //技术标文件
                Tech_TbFilePath = sTempDirPath + "\\TECH.xml";
                //标书信息ZB文件
                BiaoShuFilePath = sTempDirPath + "\\标书信息ZB.xml";
            }
            else
            {
                // Output left over from an earlier run is removed before it is recreated under the
                // same name.
                Eco_TbFilePath = sTempDirPath + "\\ECO_OLD.xml";
                if (File.Exists(Eco_TbFilePath))
                {
                    File.Delete(Eco_TbFilePath);
                }

                Tech_TbFilePath = sTempDirPath + "\\TECH_OLD.xml";
                if (File.Exists(Tech_TbFilePath))
                {
                    File.Delete(Tech_TbFilePath);
                }

                XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();
                // Fragment conformance accepts input without a single document root or
                // declaration. Whitespace and comments are dropped so they are not copied out.
                xmlReaderSettings.ConformanceLevel = ConformanceLevel.Fragment;
                xmlReaderSettings.IgnoreWhitespace = true;
                xmlReaderSettings.IgnoreComments = true;

                XmlReader xmlReader = XmlReader.Create(p_sBDFilePath, xmlReaderSettings);

                XmlTextWriter xtwEco = new XmlTextWriter(Eco_TbFilePath, System.Text.Encoding.Unicode);

                XmlTextWriter xtwTech = new XmlTextWriter(Tech_TbFilePath, System.Text.Encoding.Unicode);

                // Ensures the technical file is assembled only once, on the first filenode element
                // the main reader meets.
                bool bTechWritten = false;

                try
                {
                    while (xmlReader.Read())
                    {
                        if (xmlReader.NodeType == XmlNodeType.Element)
                        {
                            if (xmlReader.Name == "root")
                            {
                                string sNodeName = xmlReader.Name;

                                // Attributes are gathered first, because MoveToNextAttribute moves
                                // the reader off the element itself.
                                NameValueCollection nvlAttibutes = new NameValueCollection();

                                string sName, sValue;
                                while (xmlReader.MoveToNextAttribute())
                                {
                                    sName = xmlReader.Name;
                                    sValue = xmlReader.Value;

                                    nvlAttibutes.Add(sName, sValue);
                                }

                                xtwEco.WriteComment("ECO");
                                xtwTech.WriteComment("TECH");

                                // The root is opened in both outputs and left open. It is closed
                                // by WriteEndElement when the technical or economic content is
                                // complete.
                                xtwEco.WriteStartElement(sNodeName);
                                xtwTech.WriteStartElement(sNodeName);


                                foreach (string sKeyName in nvlAttibutes)
                                {
                                    xtwEco.WriteAttributeString("", sKeyName, "", nvlAttibutes[sKeyName]);
                                    xtwTech.WriteAttributeString("", sKeyName, "", nvlAttibutes[sKeyName]);
                                }

                            }
                            else if (xmlReader.Name == "filenode")
                            {
                                // The main reader skips this subtree, because its content is
                                // copied by the second pass below.
                                xmlReader.ReadSubtree().Close();

                                if (!bTechWritten)
                                {
                                bTechWritten = true;
                                // A second reader reopens the file from the start and copies every
                                // filenode and techfilenode subtree into the technical output in
                                // document order.
                                using (XmlReader xmlReader2 = XmlReader.Create(p_sBDFilePath, xmlReaderSettings))
                                {
                                    while (xmlReader2.Read())
                                    {
                                        if (xmlReader2.Name == "filenode")
                                        {
                                            xtwTech.WriteNode(xmlReader2.ReadSubtree(), true);
                                        }

                                        if (xmlReader2.Name == "techfilenode")
                                        {
                                            xtwTech.WriteNode(xmlReader2.ReadSubtree(), true);
                                        }
                                    }
                                }


                                // Closes the root element opened in the technical output, so
                                // nothing more can be added to it as a child of root.
                                xtwTech.WriteEndElement();
                                }

                            }
                            else if (xmlReader.Name == "showinfo")
                            {
                                // The showinfo subtree goes only to the economic output, and that
                                // output's root is closed right after it.
                                xtwEco.WriteNode(xmlReader.ReadSubtree(), true);
                                xtwEco.WriteEndElement();
                            }

                        }
                    }//while
                }
                catch (Exception error)
                {
                    throw error;
                }
                finally
                {
                    // The reader and both writers are closed even when parsing fails, which
                    // flushes whatever output was written.
                    xmlReader.Close();
                    xtwEco.Close();
                    xtwTech.Close();
                }

            }//if 是加密文件
        }

        #endregion

    }
}
