using System.Globalization;
using System.Resources;

namespace Alvorio.QB.Properties
{
    /// <summary>
    /// 清标的内嵌资源：地区检查项配置与结果查询语句（均为XML文本）
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Alvorio.QB.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// 地区检查项、解压、XSD校验与许可编号的配置
        /// </summary>
        internal static string DQCheckItem
        {
            get { return ResourceManager.GetString("DQCheckItem", Culture); }
        }

        /// <summary>
        /// 读取清标结果的查询语句
        /// </summary>
        internal static string DQCheckSearchItem
        {
            get { return ResourceManager.GetString("DQCheckSearchItem", Culture); }
        }

        /// <summary>
        /// 检查状态图标：有问题、完成、正常、错误
        /// </summary>
        internal static System.Drawing.Bitmap warning
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("warning", Culture); }
        }

        internal static System.Drawing.Bitmap finish
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("finish", Culture); }
        }

        internal static System.Drawing.Bitmap normal
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("normal", Culture); }
        }

        internal static System.Drawing.Bitmap error
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("error", Culture); }
        }
    }
}
