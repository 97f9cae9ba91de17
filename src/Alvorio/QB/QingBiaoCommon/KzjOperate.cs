/*
 * Extracts an embedded file from a kzj XML package into a fresh temporary folder. SeparateBDFile
 * gathers the character content of every NoteContent element, drops spaces, and writes the bytes
 * to Base64Encode.txt. It then runs FilesBase64Decoder to produce Base64.txt and hands the folder
 * to an area-specific method. Both area methods read Base64.txt through GetBDFileTender and write
 * the first row whose encrypted name ends in .zip. Each guards the target path with
 * IsInsideFolder, and every failure path returns an empty string.
 */
using System;
using System.IO;
using System.Xml;
using Newtonsoft.Json;
using System.Data;
using ElnoLia.Base64Encoding.FilesEncoding;
using Alvorio.ZTBIntelligentEvaluation.Common;

namespace Alvorio.QB.QingBiaoCommon
{
    public class KzjOperate
    {
        /// <summary>
        /// 分割开标文件
        /// 输入：kzj路径，地区代码
        /// 输出：bd文件路径
        /// </summary>
        public string SeparateBDFile(string kzjFilePath, string areaCode = "DQGuangXi")
        {
            string encodeFileName = "";
            string decodeFileName = "";
            string decPath = "";
            string tempPath = "";
            FileStream fa = null;
            int top = 0;//长度
            int i = 0;
            char[] chAry = null;
            // A missing kzj file yields an empty string, and no temporary folder is created.
            if (File.Exists(kzjFilePath))
            {
                encodeFileName = "Base64Encode.txt";
                decodeFileName = "Base64.txt";
                chAry = new char[1000];
                Guid guid = Guid.NewGuid();
                // A new GUID per call gives each package its own folder, so concurrent or repeated
                // calls do not overwrite each other's Base64 files. The path ends with a
                // backslash, which the area methods rely on when they append "Base64.txt"
                // directly.
                decPath = AppDomain.CurrentDomain.BaseDirectory + @"\TEMP\EncDecDecom\TempFile\" + guid.ToString() + @"\";
                tempPath = decPath;
                if (!Directory.Exists(decPath))
                {
                    Directory.CreateDirectory(decPath);
                }
                fa = File.Open(decPath + "\\" + encodeFileName, FileMode.Create);
                XmlReader xmlFile = XmlReader.Create(kzjFilePath);
                while (xmlFile.Read())
                {
                    if (xmlFile.NodeType == XmlNodeType.Element)
                    {
                        if (xmlFile.Name == "NoteContent")
                        {
                            // Read moves from the NoteContent start tag onto its text node, so
                            // ReadValueChunk can stream the value in pieces of at most 1000
                            // characters.
                            xmlFile.Read();
                            top = xmlFile.ReadValueChunk(chAry, 0, 1000);
                            while (top != 0)
                            {
                                i = 0;
                                while (true)
                                {
                                    if (i >= top)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        // Convert.ToByte throws OverflowException for any
                                        // character above 255, so the content must be single-byte
                                        // text. Characters equal to 32 (spaces) are dropped before
                                        // writing.
                                        byte temp = Convert.ToByte(chAry[i]);
                                        if (temp != 32)
                                        {
                                            fa.WriteByte(temp);
                                        }
                                        i++;
                                        continue;
                                    }
                                }
                                top = xmlFile.ReadValueChunk(chAry, 0, 1000);
                            }
                        }
                    }
                }
                fa.Close();
                xmlFile.Close();
                // Base64Encode.txt is closed just above, so its written bytes are complete before
                // it is passed here along with the Base64.txt target path.
                new FilesBase64Decoder(decPath + "\\" + encodeFileName, decPath + "\\" + decodeFileName).Decode();
                if (areaCode == "DQGuangXi")   //ixdero，广西政采云投标，进一步解包及解密BD文件
                {
                    return getFJKzjQD(tempPath);
                }
                else if (areaCode == "DQGuangTou")    //广西，广投投标，进一步解密BD文件
                {
                    return getGXKzjQD(tempPath);
                }
                // An area code other than the two handled values gives an empty string, but the
                // decoded files stay on disk.
                return "";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// ixdero，广西政采云投标
        /// 获取kzj包中的bd文件
        /// 输入：解包到本地的文件夹路径
        /// 输出：bd文件路径
        /// </summary>
        public string getFJKzjQD(string tempPath)
        {
            string filePath = "";
            // Only the first qualifying row is written and returned. Rows whose target path would
            // leave tempPath are skipped, and the search moves on to later rows.
            foreach (DataRowView drv in GetBDFileTender(tempPath + "Base64.txt"))
            {
                if (Path.GetExtension(drv["加密文件名称"].ToString()) == ".zip")
                {
                    // A row with no child content holds DBNull, so the "as" cast gives null here.
                    byte[] content = drv["加密内容"] as byte[];
                    string fileName = drv["文件名称"].ToString();
                    if (!IsInsideFolder(tempPath, tempPath + "\\" + fileName))
                    {
                        continue;
                    }
                    File.WriteAllBytes(tempPath + "\\" + fileName, content);
                    filePath = tempPath + "\\" + fileName;
                    return filePath;
                }
            }
            return "";
        }

        /// <summary>
        /// 广西，广投投标
        /// 获取kzj包中的bd文件并解压
        /// 输入：解包到本地的文件夹路径
        /// 输出：bd文件路径
        /// </summary>
        public string getGXKzjQD(string tempPath)
        {
            foreach (DataRowView drv in GetBDFileTender(tempPath + "Base64.txt"))
            {
                if (Path.GetExtension(drv["加密文件名称"].ToString()) == ".zip")
                {
                    byte[] content = drv["加密内容"] as byte[];
                    // For a name such as "bd.zip.enc", the bytes go to "bd", which is then
                    // unzipped into tempPath. The returned path keeps the original "bd.zip.enc"
                    // name.
                    string fileName = drv["文件名称"].ToString().Replace(".zip.enc", "");
                    object filePath = tempPath + "\\" + fileName;
                    if (!IsInsideFolder(tempPath, filePath.ToString()))
                    {
                        continue;
                    }
                    File.WriteAllBytes(filePath.ToString(), content);
                    ZipFile.UnZipFile("" + filePath, tempPath, "");
                    object objFilePath = tempPath + "\\" + drv["文件名称"].ToString();
                    return objFilePath.ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// 用于获取BD文件
        /// 输入：压缩包中存储所有base64字符串的txt文件路径
        /// 输出：解析到的数据存储
        /// </summary>
        public DataView GetBDFileTender(string BDXmlPath)
        {
            XmlDocument xml = new XmlDocument();
            // With a null resolver, the document load does not fetch external DTDs or entities.
            xml.XmlResolver = null;

            xml.Load(BDXmlPath);

            DataTable dt = new DataTable();

            dt.Columns.Add("文件古一标示");
            dt.Columns.Add("加密文件名称");
            dt.Columns.Add("文件名称");
            dt.Columns.Add("加密内容", typeof(byte[]));

            DataView dv = dt.DefaultView;

            // Rows are appended in a fixed order: NoteInfo, then NoteFile, then NoteFileInfo. The
            // callers' first-match search follows this order. A missing EliminateID, NoteName or
            // FileName attribute throws NullReferenceException.
            foreach (XmlNode xn in xml.SelectNodes("/FileRoot/NoteInfos/NoteInfo"))
            {
                DataRow dr = dt.NewRow();

                dr["文件古一标示"] = xn.Attributes["EliminateID"].Value;
                dr["加密文件名称"] = xn.Attributes["NoteName"].Value;
                dr["文件名称"] = xn.Attributes["FileName"].Value;

                if (xn.FirstChild != null)
                {
                    dr["加密内容"] = Convert.FromBase64String(xn.FirstChild.InnerText);
                }

                dt.Rows.Add(dr);
            }
            foreach (XmlNode xn in xml.SelectNodes("/FileRoot/NoteFiles/NoteFile"))
            {
                DataRow dr = dt.NewRow();

                dr["文件古一标示"] = xn.Attributes["EliminateID"].Value;
                dr["加密文件名称"] = xn.Attributes["NoteName"].Value;
                dr["文件名称"] = xn.Attributes["FileName"].Value;

                if (xn.FirstChild != null)
                {
                    dr["加密内容"] = Convert.FromBase64String(xn.FirstChild.InnerText);
                }
                dt.Rows.Add(dr);
            }

            foreach (XmlNode xn in xml.SelectNodes("/FileRoot/NoteFileInfos/NoteFileInfo"))
            {
                DataRow dr = dt.NewRow();

                dr["文件古一标示"] = xn.Attributes["EliminateID"].Value;
                // NoteFileInfo has no NoteName, so FileName fills both name columns.
                dr["加密文件名称"] = xn.Attributes["FileName"].Value;
                dr["文件名称"] = xn.Attributes["FileName"].Value;

                if (xn.FirstChild != null)
                {
                    dr["加密内容"] = Convert.FromBase64String(xn.FirstChild.InnerText);
                }

                dt.Rows.Add(dr);
            }

            // AcceptChanges marks every row as unchanged. The returned view is the table's default
            // view, so it enumerates the rows in insertion order.
            dt.AcceptChanges();

            return dv;
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            // The folder is normalised to exactly one trailing separator, which prevents a sibling
            // such as "C:\T2" from matching a base of "C:\T".
            string baseFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            // Example with folder "C:\T\": the path "C:\T\a.zip" is inside. The name "..\x"
            // resolves to "C:\x", which is outside. A path equal to the folder itself is rejected
            // by the length check. Matching ignores case.
            return full.Length > baseFull.Length && full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }
    }
}
