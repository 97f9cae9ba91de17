/*
 * Unpacks bid-list packages into their component files for later import. The tender and bid split
 * methods each unzip a package into its folder and read the ZBDJInfo index's Knowledge entries.
 * Each entry's type is mapped to a file under the databus subfolder, resolved by GetDatabusFile,
 * and the paths and status come back in a string dictionary where "ret" is "1" only if the whole
 * pass succeeded. The tender path may first swap in the file from GetZBQDFile, while the bid path
 * may first decode a base64 body into tbqd.zip. JudgeNXTBMultiQD separately inspects the index's
 * Encode attribute.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alvorio.ZTBIntelligentEvaluation.Common;
using System.Xml;
using DelSole.DotZLibCompressor;

namespace Alvorio.QB.QingBiaoCommon
{
    /// <summary>
    /// Holds no fields; every method works only from its path arguments and the file system, so one
    /// instance can be reused freely.
    /// </summary>
    public class SplitZTBFileUtil
    {
        /// <summary>
        /// 获取清单文件,如果是zip文件的话
        /// 重组存储船PE文件中的清单文件
        /// </summary>
        public string GetZBQDFile(string strZBFPath)
        {
            // Takes the last two characters upper-cased, so "a.z" and "A.Z" both match; a path
            // shorter than two characters makes Substring throw ArgumentOutOfRangeException.
            string strp = strZBFPath.Substring(strZBFPath.Length - 2, 2).ToUpper();
            if (strp == ".Z" || strp == "??")
            {
                ElnoLia.ZBFileInfo zbfInfo = new ElnoLia.ZBFileInfo();
                // Each call gets its own GUID-named folder under tmp beside the executable, so
                // repeated extractions never share a folder.
                zbfInfo.tmpPath = Application.StartupPath + "\\tmp\\" + Guid.NewGuid().ToString();
                ElnoLia.DirectoryOpi.Exists(zbfInfo.tmpPath, true);
                // The path GetEcoXml returns replaces the input, so the caller unzips that file
                // rather than the one it passed in.
                return zbfInfo.GetEcoXml(strZBFPath);
            }
            // Any other suffix is treated as the zip to unpack, unchanged.
            return strZBFPath;
        }
        /// <summary>
        /// 拆分招标文件中的清单文件，返回清单文件中组件文件
        /// </summary>
        /// <param name="zbQDZipFile">清单PE文件路径</param>
        /// <returns></returns>
        public Dictionary<string, string> SplitNXZBZipFile(string zbQDZipFile)
        {
            //清单文件包含以下几个关键文件，所以首选获取这些文件的路径
            string zbwjFile = "";
            string zbbzFile = "";
            string codeFile = "";
            string codeRarFile = "";
            Dictionary<string, string> dr = new Dictionary<string, string>();
            // ret becomes "1" only after every Knowledge entry has been handled; any exception
            // inside the try leaves it at "0".
            dr.Add("ret", "0");
            // Stays empty unless some entry has a type other than zbqd, code or coderar.
            dr.Add("sqlite", "");

            string strZBQDFile = "";
            try
            {
                //获取清单文件,如果是zip文件的话
                strZBQDFile=this.GetZBQDFile(zbQDZipFile);
                // Extraction goes into the folder that holds the list file, which in the .Z case
                // is the GUID temp folder.
                string destDir = System.IO.Path.GetDirectoryName(strZBQDFile) + @"\";
                ZipFile.UnZipFile(strZBQDFile, destDir, "");
                zbwjFile = destDir + ElnoLia.AlvorioResources.XmKnowledge;
                string fileName = "";
                // Reading all bytes first and parsing from memory means the index file is not held
                // open while the XML is processed.
                System.IO.MemoryStream stream = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(zbwjFile));
                System.Xml.XmlDocument oDoc = new System.Xml.XmlDocument();
                oDoc.Load(stream);
                // If the root is not ZBDJInfo, SelectSingleNode returns null and the chained
                // SelectNodes call throws into the catch below; a Knowledge node lacking type or
                // KnowledgeID fails the same way.
                foreach (XmlNode att in oDoc.SelectSingleNode("ZBDJInfo").SelectNodes("Knowledge"))
                {
                    string name = att.Attributes["type"].Value;
                    // A KnowledgeID that escapes databus makes GetDatabusFile throw, which aborts
                    // the loop; entries handled before it keep their dictionary values.
                    fileName = GetDatabusFile(destDir, att.Attributes["KnowledgeID"].Value);
                    if ("zbqd".Equals(name))
                    {
                        zbbzFile = fileName;
                    }
                    else if ("code".Equals(name))
                    {
                        byte[] b1 = System.IO.File.ReadAllBytes(fileName);
                        // Reads header bytes at offsets 3 to 5, so a file under six bytes can
                        // throw IndexOutOfRangeException and end the pass with ret "0"; a file
                        // matching neither pattern leaves codeFile empty.
                        if ((b1[3] == 0x00 && b1[4] == 0x78) || (b1[4] == 0x78 && b1[5] == 0x9C))
                        {
                            try
                            {
                                DotZLib.Decompress(fileName, destDir + "code.zip");
                            }
                            catch
                            {
                                fileName = "";
                            }
                            // codeFile is assigned whether or not Decompress threw.
                            codeFile = destDir + "code.zip";
                        }
                    }
                    else if ("coderar".Equals(name))
                    {
                        byte[] b1 = System.IO.File.ReadAllBytes(fileName);
                        // Same header test as the code entry, with the result reported under
                        // codeRarFile.
                        if ((b1[3] == 0x00 && b1[4] == 0x78) || (b1[4] == 0x78 && b1[5] == 0x9C))
                        {
                            try
                            {
                                DotZLib.Decompress(fileName, destDir + "coderar.zip");
                            }
                            catch
                            {
                                fileName = "";
                            }
                            codeRarFile = destDir + "coderar.zip";
                        }
                    }
                    else
                    {
                        //分册清单（gc、cost、finance 等）按类型返回
                        dr[name] = fileName;
                        // The bare type and type+"File" keys get the same path; the indexer is
                        // used instead of Add, so a repeated type overwrites the earlier path.
                        dr[name + "File"] = fileName;
                        dr["sqlite"] = "有数据需要导入";
                    }
                }
                dr["ret"] = "1";
            }
            catch (Exception e)
            {
                Log.Write2LogFiles("解压清单zip文件异常：" + e.Message + System.Environment.NewLine + e.StackTrace);
            }
            // Added after the try/catch, so these keys are present even when ret is "0", holding
            // whatever paths were found before the failure.
            dr.Add("zbwjFile", zbwjFile);
            dr.Add("zbbzFile", zbbzFile);
            dr.Add("codeFile", codeFile);
            dr.Add("codeRarFile", codeRarFile);
            return dr;
        }

        /// <summary>
        /// 拆分投标清单文件，正文可以是base64编码，返回清单文件中组件文件
        /// </summary>
        /// <param name="tbQDFile">投标清单文件路径</param>
        /// <returns></returns>
        public Dictionary<string, string> SplitNXTBZipFile(string tbQDFile)
        {
            string tbwjFile = "";
            string tbbzFile = "";
            string codeFile = "";
            string codeRarFile = "";

            Dictionary<string, string> dr = new Dictionary<string, string>();
            dr.Add("ret", "0");
            dr.Add("sqlite", "");
            try
            {
                // This early return and the missing-index return below skip the fixed path keys,
                // so callers then receive only ret and sqlite.
                if (!System.IO.File.Exists(tbQDFile))
                {
                    return dr;
                }
                // Holds the input file's folder, which is both where tbqd.zip is written and where
                // it is unpacked.
                string tbRarFile = System.IO.Path.GetDirectoryName(tbQDFile);
                string tempDir = tbRarFile + @"\";

                //先处理正文，如果是base64编码的话
                System.IO.MemoryStream stream = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(tbQDFile));
                XmlDocument doc = new System.Xml.XmlDocument();
                doc.Load(stream);
                XmlNode root = doc.SelectSingleNode("DOCUMENT");
                if (root != null)
                {
                    // Encode must be present, non-empty and equal to base64 in any letter case;
                    // otherwise the body is not decoded.
                    if (root.Attributes["Encode"] != null && !string.IsNullOrEmpty(root.Attributes["Encode"].Value) && root.Attributes["Encode"].Value.ToLower() == "base64")
                    {
                        // The DOCUMENT element's InnerXml is treated as the base64 text; invalid
                        // text throws FormatException into the outer catch.
                        byte[] content = Convert.FromBase64String(root.InnerXml);
                        System.IO.FileStream fileStream = null;
                        System.IO.BinaryWriter bs = null;
                        try
                        {
                            tempDir = tempDir + "tbqd.zip";
                            // Deleting first matters because OpenOrCreate does not truncate, so a
                            // shorter write would leave trailing bytes from an older tbqd.zip.
                            if (System.IO.File.Exists(tempDir)) { System.IO.File.Delete(tempDir); }
                            fileStream = new System.IO.FileStream(tempDir, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
                            bs = new System.IO.BinaryWriter(fileStream);
                            bs.Write(content);
                        }
                        catch (Exception e)
                        {
                            // A write failure is only logged; processing continues and the unzip
                            // below uses whatever tbqd.zip exists.
                            Log.Write2LogFiles("写文件异常：" + e.Message + System.Environment.NewLine + e.StackTrace);
                        }
                        finally
                        {
                            // The writer is closed before its stream, and both are null-checked
                            // because either constructor can fail.
                            if (bs != null) bs.Close();
                            if (fileStream != null) fileStream.Close();
                        }
                    }
                }

                string destDir = tbRarFile + @"\";
                // When nothing was decoded, tempDir is still the folder path with a trailing
                // backslash, File.Exists returns false for it and no unzip runs; the index is then
                // looked for among files already in the folder.
                if (System.IO.File.Exists(tempDir))
                {
                    ZipFile.UnZipFile(tempDir, destDir, "");
                }

                // A literal ZBDJInfo.XML takes priority over the resource-named index file.
                if (System.IO.File.Exists(destDir + "ZBDJInfo.XML"))
                {
                    tbwjFile = destDir + "ZBDJInfo.XML";
                }
                else
                {
                    tbwjFile = destDir + ElnoLia.AlvorioResources.XmKnowledge;
                }

                if (!System.IO.File.Exists(tbwjFile))
                {
                    Log.Write2LogFiles("没有知识树索引文件");
                    return dr;
                }
                string fileName = "";
                stream = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(tbwjFile));
                System.Xml.XmlDocument oDoc = new System.Xml.XmlDocument();
                oDoc.Load(stream);
                // A missing ZBDJInfo element leaves root null, so SelectNodes throws and ret stays
                // "0".
                root = oDoc.SelectSingleNode("ZBDJInfo");
                foreach (XmlNode att in root.SelectNodes("Knowledge"))
                {
                    string name = att.Attributes["type"].Value;
                    fileName = GetDatabusFile(destDir, att.Attributes["KnowledgeID"].Value);
                    // tbqd plays the role zbqd has in the tender method; the other entry types are
                    // handled the same way there.
                    if ("tbqd".Equals(name))
                    {
                        tbbzFile = fileName;
                    }
                    else if ("code".Equals(name))
                    {
                        byte[] b1 = System.IO.File.ReadAllBytes(fileName);
                        if ((b1[3] == 0x00 && b1[4] == 0x78) || (b1[4] == 0x78 && b1[5] == 0x9C))
                        {
                            try
                            {
                                DotZLib.Decompress(fileName, destDir + "code.zip");
                            }
                            catch
                            {
                                codeFile = "";
                            }
                            codeFile = destDir + "code.zip";
                        }
                    }
                    else if ("coderar".Equals(name))
                    {
                        byte[] b1 = System.IO.File.ReadAllBytes(fileName);
                        if ((b1[3] == 0x00 && b1[4] == 0x78) || (b1[4] == 0x78 && b1[5] == 0x9C))
                        {
                            try
                            {
                                DotZLib.Decompress(fileName, destDir + "coderar.zip");
                            }
                            catch
                            {
                                codeRarFile = "";
                            }
                            codeRarFile = destDir + "coderar.zip";
                        }
                    }
                    else
                    {
                        //分册清单（gc、cost、finance 等）按类型返回
                        dr[name] = fileName;
                        dr[name + "File"] = fileName;
                        dr["sqlite"] = "有数据需要导入";
                    }
                }
                dr["ret"] = "1";
            }
            catch (Exception e)
            {
                Log.Write2LogFiles("解压投标清单文件异常：" + e.Message + System.Environment.NewLine + e.StackTrace);
            }
            dr.Add("tbwjFile", tbwjFile);
            dr.Add("tbbzFile", tbbzFile);
            dr.Add("codeFile", codeFile);
            dr.Add("codeRarFile", codeRarFile);
            return dr;
        }

        /// <summary>
        /// 判断投标清单文件中，是否是多清单文件
        /// </summary>
        /// <param name="tbQDFile"></param>
        /// <returns></returns>
        public bool JudgeNXTBMultiQD(string tbQDFile)
        {
            System.IO.MemoryStream stream = null;
            try
            {
                if (!System.IO.File.Exists(tbQDFile))
                {
                    return false;
                }
                stream = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(tbQDFile));

                System.Xml.XmlDocument oDoc = new System.Xml.XmlDocument();
                oDoc.Load(stream);
                stream.Close();

                XmlNode node = (System.Xml.XmlNode)oDoc.SelectSingleNode("ZBDJInfo");
                if (node == null)
                {
                    return false;
                }
                // Outcomes: no ZBDJInfo root or no Encode attribute gives false; Encode="Base64"
                // gives false after ToLower; any other value, such as "xml", gives true.
                if (node.Attributes["Encode"] == null)
                {
                    return false;
                }
                if (node.Attributes["Encode"].Value.ToLower() != "base64")
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                // Read or parse errors are logged and reported as false, the same answer as a file
                // that is not multi-list.
                Log.Write2LogFiles("splitztbfileutil Error:" + e.Message + Environment.NewLine + e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Resolves a KnowledgeID to destDir\databus\id and throws InvalidDataException unless the
        /// normalized path lies strictly inside that folder, comparing without case; the
        /// unnormalized path is what gets returned.
        /// </summary>
        private static string GetDatabusFile(string destDir, string knowledgeId)
        {
            string filePath = destDir + "databus\\" + knowledgeId;
            string baseDir = System.IO.Path.GetFullPath(destDir + "databus\\");
            string fullPath = System.IO.Path.GetFullPath(filePath);
            // Example: "abc" passes and gives destDir\databus\abc; "..\x" normalizes to destDir\x
            // and fails StartsWith; "" normalizes to the databus folder itself and fails the
            // length test.
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) || fullPath.Length == baseDir.Length)
            {
                throw new System.IO.InvalidDataException("KnowledgeID 不在 databus 目录内：" + knowledgeId);
            }
            return filePath;
        }
    }
}
