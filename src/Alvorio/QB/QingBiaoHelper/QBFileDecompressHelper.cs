/*
 * Turns packaged bid-clearing files into paths of readable files on disk. GetDecompressFilePath
 * picks zip extraction, zlib decompression or a pass-through by file type. UnEncryptedTBDecompress
 * relies on SeparateTB, which reads the first two bytes to decide between unzipping a PKZIP
 * package and splitting an XML package into document.xml and app.txt, and which returns a dynamic
 * object of paths. FileDecode trims 256 bytes from each end of a byte array and extracts one entry
 * from the zip that remains. Most methods return an empty string on failure, while FileDecode
 * throws and SeparateTB lets exceptions through.
 */
using Alvorio.ZTBIntelligentEvaluation.Common;
using System;
using System.Collections.Specialized;
using System.Xml;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Text;
using DelSole.DotZLibCompressor;

namespace Alvorio.QB.QingBiaoHelper
{
    /// <summary>
    /// 清标文件解压BLL
    /// </summary>
    public class QBFileDecompressHelper
    {
        /// <summary>
        /// 清标文件解压，返回解密后文件路径，如果解密失败则返回空字符串
        /// </summary>
        /// <param name="fileType">文件类型：Model、ZBFile</param>
        /// <param name="tmpQDFile">加密后的清标文件物理路径</param>
        /// <param name="unZipPath">文件根目录</param>
        /// <param name="decompressedPath">解密后存放路径</param>
        /// <returns></returns>
        public string GetDecompressFilePath(string fileType, string tmpQDFile, string unZipPath, string decompressedPath)
        {
            string filePath = "";
            // The match is case-sensitive, and any other value, null included, falls to default
            // and returns tmpQDFile unchanged.
            switch (fileType)
            {
                case "Model":
                    filePath = ZipDecompress(tmpQDFile, unZipPath); 
                    break;
                case "ZBFile":
                    filePath = ZlibDecompress(tmpQDFile, decompressedPath);
                    break;
                default:
                    filePath = tmpQDFile;
                    break;
            }
            return filePath;
        }

        /// <summary>
        /// zip解压
        /// </summary>
        /// <param name="tmpQDFile">zip文件</param>
        /// <param name="unZipPath">解压缩路径</param>
        public string ZipDecompress(string tmpQDFile, string unZipPath)
        {
            string fileName = "";
            try
            {
                if (File.Exists(tmpQDFile))
                {
                    Alvorio.ZTBIntelligentEvaluation.Common.ZipFile.UnZipFile(tmpQDFile, unZipPath,"");

                    var directoryInfo = new DirectoryInfo(unZipPath);

                    // Takes whichever file GetFiles lists first in unZipPath's top level, so other
                    // files already there can be returned instead of the one just extracted; if
                    // the folder has no files, FirstOrDefault gives null and .Name throws, which
                    // the catch turns into "".
                    fileName = unZipPath + @"\" + directoryInfo.GetFiles().FirstOrDefault().Name;
                }
                else
                {
                    fileName = "";
                }
            }
            catch (Exception ex)
            {
                // Errors here are dropped without logging, unlike ZlibDecompress.
                fileName = "";
            }
            return fileName;
        }

        #region Zlib压缩格式 解密方法
        /// <summary>
        /// Zlib压缩格式解压
        /// </summary>
        /// <param name="tmpQDFile">zip文件</param>
        /// <param name="decompressedPath">解压文件</param>
        public string ZlibDecompress(string tmpQDFile, string decompressedPath)
        {
            string filePath = "";
            try
            {
                if (File.Exists(tmpQDFile))
                {
                    #region 新老系统同一种加密方式
                    DotZLib.Decompress(tmpQDFile, decompressedPath);
                    // The returned path is the output path given by the caller; whether a file
                    // exists there is not checked.
                    filePath = decompressedPath;
                    #endregion
                }
                else
                {
                    filePath = "";
                }

            }
            catch (Exception ex)
            {
                // Logs the message and stack trace before the failure becomes "".
                Log.Write2LogFiles("QBFileDecompressHelper.ZlibDecompress" + ex.Message + Environment.NewLine + ex.StackTrace);
                filePath = "";
            }

            return filePath;
        }
        /// <summary>
        /// 清标文件解密，返回解密后文件路径，如果解密失败则返回空字符串
        /// </summary>
        /// <param name="tbFilePath"></param>
        /// <param name="tbFileTempPath"></param>
        /// <returns></returns>
        public string UnEncryptedTBDecompress(string tbFilePath, string tbFileTempPath)
        {
            string xmlPath = "";
            try
            {
                if (File.Exists(tbFilePath))
                {

                    // Only the xmlname property of SeparateTB's result is used here.
                    dynamic tbFiles = SeparateTB(tbFilePath, tbFileTempPath);
                    xmlPath = tbFiles.xmlname;
                    // Names from SeparateTB always end in document.xml, so the real test is
                    // existence; a PKZIP package with no PackageData/document.xml entry yields "".
                    if (File.Exists(xmlPath) && xmlPath.Contains(".xml"))
                    {
                        return xmlPath;
                    }
                    else
                    {
                        xmlPath = "";
                    }
                }
                else
                {
                    return xmlPath;
                }
            }
            catch (Exception ex)
            {
                xmlPath = "";
            }

            return xmlPath;
        }

        /// <summary>
        /// 文件分离
        /// </summary>
        /// <param name="tbFile"></param>
        /// <param name="tempPath"></param>
        /// <returns></returns>
        public dynamic SeparateTB(string tbFile, string tempPath)
        {
            string newFile = "";
            string xmlname = "";
            string shaname = "";
            byte[] b = new byte[2];
            dynamic shas = new ExpandoObject();
            XmlReaderSettings readerSettings = null;
            XmlReader reader = null;
            XmlTextWriter shaxml = null;
            XmlTextWriter xmlText = null;
            string appName = null;
            NameValueCollection appAttr = null;
            using (FileStream fs = File.OpenRead(tbFile))
            {
                // A file shorter than two bytes leaves the missing bytes at zero, which sends it
                // down the non-PKZIP branch.
                fs.Read(b, 0, 2);
                fs.Close();
            }

            #region 判断文件类型，PKZIP格式或老的标准封装格式
            // 80 and 75 are ASCII "P" and "K", the PKZIP signature.
            if (b[0] == 80 && b[1] == 75)
            {
                // PKZIP格式
                Alvorio.ZTBIntelligentEvaluation.Common.ZipFile.UnZipFile(tbFile, tempPath, "");
                shaname = Path.Combine(tempPath, "app.txt");
                xmlname = Path.Combine(tempPath, "PackageData", "document.xml");
                // For PKZIP packages the data file is expected at PackageData/data inside the
                // extracted folder.
                newFile = Path.Combine(tempPath, "PackageData/data");
            }
            else
            {
                // 老的标准封装格式
                newFile = tbFile;
                // Reassigns tempPath so every output of the old format goes into a PackageData
                // subfolder.
                tempPath = Path.Combine(tempPath, "PackageData");

                #region 判断文件根目录是否存在，不存在则创建
                if (!Directory.Exists(tempPath))
                {
                    Directory.CreateDirectory(tempPath);
                }
                #endregion

                xmlname = Path.Combine(tempPath, "document.xml");

                // Removes document.xml and app.txt left by earlier runs before the writers below
                // recreate them.
                if (File.Exists(xmlname))
                {
                    File.Delete(xmlname);
                }

                shaname = Path.Combine(tempPath, "app.txt");

                if (File.Exists(shaname))
                {
                    File.Delete(shaname);

                }



                readerSettings = new XmlReaderSettings();

                // Fragment conformance lets the reader accept content that is not one well-formed
                // document with a single root.
                readerSettings.ConformanceLevel = ConformanceLevel.Fragment;

                readerSettings.IgnoreWhitespace = true;

                readerSettings.IgnoreComments = true;

                reader = XmlReader.Create(tbFile, readerSettings);

                xmlText = new XmlTextWriter(xmlname, Encoding.UTF8);

                shaxml = new XmlTextWriter(shaname, Encoding.UTF8);

                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            // On <app>, the attributes are collected first, then both output files
                            // get the same declaration, the same app start element and the same
                            // attributes, so both outputs share that root.
                            if (reader.Name == "app")
                            {
                                appName = reader.Name;
                                appAttr = new NameValueCollection();
                                while (reader.MoveToNextAttribute())
                                    appAttr.Add(reader.Name, reader.Value);
                                xmlText.WriteRaw("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                                shaxml.WriteRaw("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                                xmlText.WriteStartElement(appName);
                                shaxml.WriteStartElement(appName);
                                foreach (string key in appAttr)
                                {
                                    shaxml.WriteAttributeString(key, appAttr[key]);
                                    xmlText.WriteAttributeString(key, appAttr[key]);
                                }
                            }
                            if (reader.Name == "data")
                            {
                                // The <data> subtree goes to app.txt, and WriteEndElement closes
                                // the app element opened above, so <app> must come before <data>.
                                shaxml.WriteNode(reader.ReadSubtree(), true);
                                shaxml.WriteEndElement();
                            }
                            else if (reader.Name == "file")
                            {
                                xmlText.WriteNode(reader.ReadSubtree(), true);
                                xmlText.WriteEndElement();
                            }
                            break;
                    }
                }
                // Closing the writers flushes them; the two output files are incomplete until
                // then.
                reader.Close();
                xmlText.Close();
                shaxml.Close();
            }
            #endregion

            // Properties are added to the ExpandoObject at runtime, and callers must read them by
            // these exact names.
            shas.shaname = shaname;
            shas.xmlname = xmlname;
            shas.newFile = newFile;
            //调用方所用的名称：基本信息（document.xml）、版本信息（app.txt）、数据文件
            shas.JBInfoPath = xmlname;
            shas.VersionPath = shaname;
            // DBFilePath and ZBFilePath also point to document.xml; TBFilePath is the package file
            // itself in the old format and PackageData/data for PKZIP.
            shas.DBFilePath = xmlname;
            shas.ZBFilePath = xmlname;
            shas.TBFilePath = newFile;
            return shas;
        }
        #region 审批包文件解密及封装
        /// <summary>
        /// 文件解密及封装
        /// </summary>
        /// <param name="oldfs"></param>
        /// <param name="tempPath"></param>
        /// <returns></returns>
        public string FileDecode(byte[] oldfs, string tempPath, string fileType)
        {
            byte[] _tbfs;
            string _tbpath = "";
            // Drops a 256-byte header and a 256-byte trailer: a 10,000-byte input keeps 9,488
            // bytes copied from offset 256, and an input under 512 bytes gives a negative length,
            // which throws when the array is created.
            _tbfs = new byte[oldfs.Length - 256 - 256];
            Array.Copy(oldfs, 256, _tbfs, 0, _tbfs.Length);
            // tempPath is joined by plain concatenation, so it must end with a separator.
            File.WriteAllBytes(tempPath + "package.zip", _tbfs);
            // This checks for a file, not a folder, and _tbpath is set only inside this branch; if
            // the branch is skipped, _tbpath stays "" and the paths below become relative.
            if (!File.Exists(tempPath + fileType))
            {
                Directory.CreateDirectory(tempPath + fileType);
                _tbpath = tempPath + fileType;
            }
            // Deletes any earlier document.xml so that the existence check below reflects only
            // this extraction.
            File.Delete(_tbpath + "/PackageInfo/document.xml");
            // Extracts only the PackageInfo/document.xml entry from the trimmed zip.
            Alvorio.ZTBIntelligentEvaluation.Common.ZipFile.XceedUnZipFile(tempPath + "package.zip", _tbpath, "PackageInfo/document.xml", "");
            _tbpath = _tbpath + "/PackageInfo/document.xml";
            if (File.Exists(_tbpath))
            {
                return _tbpath;
            }
            else
            {
                // When the entry is missing, this method treats it as an authentication failure
                // and throws rather than returning "".
                throw new Exception("身份验证失败，无法解密");
            }
        }
        #endregion
        #endregion

    }
}
