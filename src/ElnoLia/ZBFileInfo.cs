using System.IO;
using System.Xml;

namespace ElnoLia
{
    /// <summary>
    /// 招标文件：解出其中的经济标（清单）文件
    /// </summary>
    public class ZBFileInfo
    {
        /// <summary>
        /// 解压用的临时目录
        /// </summary>
        public string tmpPath { get; set; }

        /// <summary>
        /// 经济标XML：招标文件是zip包，解到临时目录后取其中根节点为 BioDataSheet 的清单文件；没有时返回空串
        /// </summary>
        public string GetEcoXml(string zbFile)
        {
            new ZipFile().UnZipFile(zbFile, tmpPath);
            foreach (string file in Directory.GetFiles(tmpPath, "*.xml", SearchOption.AllDirectories))
            {
                try
                {
                    using (XmlReader reader = XmlReader.Create(file))
                    {
                        if (reader.MoveToContent() == XmlNodeType.Element && reader.Name == "BioDataSheet")
                        {
                            return file;
                        }
                    }
                }
                catch (XmlException)
                {
                }
            }
            return "";
        }
    }
}
