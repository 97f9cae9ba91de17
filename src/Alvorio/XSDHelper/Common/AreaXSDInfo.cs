using Alvorio.XSDHelper.Bizlogic;
using Newtonsoft.Json;

namespace Alvorio.XSDHelper.Common
{
    /// <summary>
    /// 没有专门XSD插件的地区：清单的规范编码与版本取自清单文件的 BaseInfo
    /// </summary>
    public class AreaXSDInfo
    {
        /// <summary>
        /// 清单的规范编码（BaseInfo@XSDCode）
        /// </summary>
        public string XSDControl(string json)
        {
            ProjectJson project = JsonConvert.DeserializeObject<ProjectJson>(json);
            System.Xml.XmlElement info = XSDCheckHelper.BaseInfo(project.QDFilePath);
            return info == null ? "" : info.GetAttribute("XSDCode");
        }

        /// <summary>
        /// 清单版本
        /// </summary>
        public string XSDVerControl(string json)
        {
            ProjectJson project = JsonConvert.DeserializeObject<ProjectJson>(json);
            return XSDCheckHelper.QDVersion(XSDCheckHelper.BaseInfo(project.QDFilePath));
        }
    }
}
