/*
 * Imports file records for one segment from two XML manifests: each root child of the economic
 * manifest becomes one PingBiao_ZB_EcoFile row, and each "item" in the technical manifest yields
 * an optional Word-file row plus one PingBiao_ZB_TechFile row per "fileNodeSection". Set
 * ziEvalHelper, m_sRootDirPath and m_sBiaoDuanGuid before BeginImportZB runs, because every row is
 * stamped with the segment GUID and every stored path is built from the root directory.
 */
using System;
using System.IO;
using Newtonsoft.Json.Linq;
using System.Xml;
using Alvorio.ZTBIntelligentEvaluation.FrameworkEx;
using Alvorio.ZTBIntelligentEvaluation.DataBase;
using Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity;
using Alvorio.ZTBIntelligentEvaluation.DataBase.DBDAL;
using Alvorio.ZTBIntelligentEvaluation.Evaluation.ZTBEval;

namespace Alvorio.ZTBIntelligentEvaluation.Evaluation.ZTBImport
{
    public partial class ZTBFileImport
    {
        /// <summary>
        /// Supplies EvalDAL for inserts and DBHelper for writing decoded files; the economic loop
        /// skips inserts when it or its EvalDAL is null.
        /// </summary>
        protected ZTBIntelEvalHelper ziEvalHelper;
        /// <summary>
        /// Joined directly to "CTBDATA\" and the common XML path, so it is expected to end with a
        /// backslash; for example "D:\Eval\" gives "D:\Eval\CTBDATA\".
        /// </summary>
        protected string m_sRootDirPath;
        /// <summary>
        /// Copied into EPPMISUnitInfo_SegGUID of every inserted row.
        /// </summary>
        protected string m_sBiaoDuanGuid;
        protected virtual void BeginImportZB(string p_sEco_ZbFilePath,string p_sTech_ZbFilePath)
        {
            // 导入ZB_EcoFile
            if ((p_sEco_ZbFilePath != null) && (File.Exists(p_sEco_ZbFilePath)))
            {
                // 解析经济标准XML文件，在ZB_EcoFile对应的记录
                foreach (XmlNode rootNode in ParseXML(p_sEco_ZbFilePath).DocumentElement.ChildNodes)
                {
                    PingBiao_ZB_EcoFile data_eco = new PingBiao_ZB_EcoFile();
                    data_eco.ZB_EcoFileGUID = Guid.NewGuid().ToString();
                    // The indexer returns null when a child lacks a FilePath or FileName element,
                    // so reading InnerText then throws and stops the import partway.
                    data_eco.ZB_EcoFileXMLFilePath = rootNode["FilePath"].InnerText;
                    data_eco.ZB_EcoFileXMLFileName = rootNode["FileName"].InnerText;
                    data_eco.EPPMISUnitInfo_SegGUID = m_sBiaoDuanGuid;
                    if ((this.ziEvalHelper != null) && (this.ziEvalHelper.EvalDAL != null))
                    {
                        this.ziEvalHelper.EvalDAL.Insert(data_eco);
                    }
                }
            }

            // 导入ZB_TechFile
            if ((p_sTech_ZbFilePath != null) && (File.Exists(p_sTech_ZbFilePath)))
            {
                // 批量导入word对应的记录
                string dataPath = this.m_sRootDirPath + @"CTBDATA\";
                // Only direct children named "item" are read; other root children are ignored.
                foreach (XmlNode rootNode in ParseXML(p_sTech_ZbFilePath).DocumentElement.SelectNodes("item"))
                {
                    byte[] buff;
                    PingBiao_ZB_TechFile data = null;
                    // 导入word文件(建议优先使用Base64格式，利于跨平台兼容；其次可以使用wordFilePath方式，不利于跨平台兼容，因为路径格式区分)
                    if ((rootNode.SelectSingleNode("wordFileContent") != null)
                        && (!string.IsNullOrWhiteSpace(rootNode.SelectSingleNode("wordFileContent").InnerText)))
                    {
                        // Throws FormatException if the text is not valid Base64, before any row
                        // for this item is created.
                        buff = Convert.FromBase64String(rootNode.SelectSingleNode("wordFileContent").InnerText);
                        data = new PingBiao_ZB_TechFile();
                        data.ZB_TechFileGUID = Guid.NewGuid().ToString();
                        // The Word-file row gets a fixed node number, while section rows take
                        // theirs from xmlNodeNumber.
                        data.ZB_TechFileNodeNumber = "00";
                        data.EPPMISUnitInfo_SegGUID = this.m_sBiaoDuanGuid;
                        data.ZB_TechFileXMLFileName = rootNode.SelectSingleNode("XMLFileName").InnerText;
                        data.ZB_TechFileWordFileName = rootNode.SelectSingleNode("wordFileName").InnerText;
                        // The new GUID doubles as a folder name, as in
                        // "D:\Eval\CTBDATA\<guid>\doc.docx", so each imported Word file gets its
                        // own directory. The decoded file is then written to that directory and
                        // its row inserted.
                        data.ZB_TechFileWordFilePath = dataPath + data.ZB_TechFileGUID +@"\" + data.ZB_TechFileWordFileName;
                        // 写物理文件
                        this.ziEvalHelper.DBHelper.WriteFileToPath(Path.GetDirectoryName(data.ZB_TechFileWordFilePath), data.ZB_TechFileGUID, data.ZB_TechFileWordFileName, buff);
                        // 写数据到数据表
                        this.ziEvalHelper.EvalDAL.Insert(data);
                    }
                    // 导入xml文件
                    foreach (XmlNode node in rootNode.SelectNodes("fileNodeSection"))
                    {
                        // Each section gets a new GUID and its own row, sharing the item's XML and
                        // Word file names.
                        data = new PingBiao_ZB_TechFile();
                        data.ZB_TechFileGUID = Guid.NewGuid().ToString();
                        data.ZB_TechFileNodeNumber = node.SelectSingleNode("xmlNodeNumber").InnerText;
                        data.EPPMISUnitInfo_SegGUID = this.m_sBiaoDuanGuid;
                        data.ZB_TechFileXMLFileName = rootNode.SelectSingleNode("XMLFileName").InnerText;
                        data.ZB_TechFileWordFileName = rootNode.SelectSingleNode("wordFileName").InnerText;
                        data.ZB_TechFileWordFilePath = dataPath + data.ZB_TechFileGUID + @"\" + data.ZB_TechFileWordFileName;
                        // Path.GetDirectoryName drops the file name from the common XML path, so
                        // the section's xmlFile is placed in that same folder.
                        data.ZB_TechFileXMLFilePath = Path.GetDirectoryName(this.m_sRootDirPath + PathName.PathName_CommonXML) + "\\" + node.SelectSingleNode("xmlFile").InnerText;
                        // 导入数据到数据库
                        this.ziEvalHelper.EvalDAL.Insert(data);
                    }
                }
            }
        }
    }
}
