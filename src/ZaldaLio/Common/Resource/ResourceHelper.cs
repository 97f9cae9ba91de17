using System.Drawing;
using System.IO;
using System.Reflection;
using System.Xml;

namespace ZaldaLio.Common.Resource
{
    /// <summary>
    /// 读取程序内嵌的资源：菜单配置、图标
    /// </summary>
    public class ResourceHelper
    {
        /// <summary>
        /// 读内嵌的菜单/工具栏配置menubarConfig.xml
        /// </summary>
        public static XmlDocument ReadMenuBarXml_From_Resource()
        {
            XmlDocument doc = new XmlDocument();
            using (Stream stream = typeof(ResourceHelper).Assembly.GetManifestResourceStream("menubarConfig.xml"))
            {
                doc.Load(stream);
            }
            return doc;
        }

        /// <summary>
        /// 取某程序集内嵌的图片，取不到返回null
        /// </summary>
        public static Image GetImage(string assemblyName, string resourceName)
        {
            try
            {
                Assembly asm = string.IsNullOrEmpty(assemblyName) ? typeof(ResourceHelper).Assembly : Assembly.Load(assemblyName);
                Stream stream = asm.GetManifestResourceStream(resourceName);
                return stream == null ? null : Image.FromStream(stream);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 取本程序内嵌的图片
        /// </summary>
        public static Image getImageFromResource(string name)
        {
            return GetImage(null, name);
        }
    }
}
