using System;
using System.IO;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using Log = Alvorio.ZTBIntelligentEvaluation.Common.Log;

namespace EvteLio.AnBiaoOptimization.Bizlogic
{
    /// <summary>
    /// 暗标公共方法：取文件中的投标单位、检查结果数据库路径
    /// </summary>
    public class Common
    {
        /// <summary>
        /// 分离后清表包的数据文件（document.xml）中的投标单位名称
        /// </summary>
        public string GetDWName(string dbFilePath)
        {
            return GetFileJBInfo(dbFilePath);
        }

        /// <summary>
        /// 暗标检查结果（check_point_error）所在的数据库
        /// </summary>
        public string GetNewDBPath()
        {
            return new Alvorio.QB.AnBiaoBizlogic.Common().GetNewDBPath();
        }

        /// <summary>
        /// 基本信息文件（document.xml）中的投标单位：清单的 BaseInfo/@TbDw，或封装信封 app 的 DWName
        /// </summary>
        public string GetFileJBInfo(string jbInfoPath)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(jbInfoPath);
                return GetDWName(doc);
            }
            catch (Exception ex)
            {
                Log.Write2LogFiles("读取基本信息文件单位出错：" + jbInfoPath + Environment.NewLine + ex.Message);
                return "";
            }
        }

        /// <summary>
        /// 版本信息文件（app.txt）中的单位名称
        /// </summary>
        public string GetappVersion(string versionPath)
        {
            return GetFileJBInfo(versionPath);
        }

        /// <summary>
        /// 压缩的投标清单文件中的投标单位（取包内第一个写有投标单位的 xml）
        /// </summary>
        public string GetTBQDDW(string rarPath)
        {
            try
            {
                using (ZipFile zip = new ZipFile(rarPath))
                {
                    foreach (ZipEntry entry in zip)
                    {
                        if (!entry.IsFile || !entry.Name.ToLower().EndsWith(".xml"))
                        {
                            continue;
                        }
                        XmlDocument doc = new XmlDocument();
                        using (Stream stream = zip.GetInputStream(entry))
                        {
                            doc.Load(stream);
                        }
                        string dwName = GetDWName(doc);
                        if (dwName != "")
                        {
                            return dwName;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write2LogFiles("读取投标清单单位出错：" + rarPath + Environment.NewLine + ex.Message);
            }
            return "";
        }

        private static string GetDWName(XmlDocument doc)
        {
            XmlNode node = doc.SelectSingleNode("//BaseInfo/@TbDw") ?? doc.SelectSingleNode("/app/@DWName");
            return node == null ? "" : node.Value.Trim();
        }
    }
}
