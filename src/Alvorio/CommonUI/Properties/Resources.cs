namespace Alvorio.CommonUI.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// 强类型资源类：消息框的提示图标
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
                    resourceMan = new ResourceManager("Alvorio.CommonUI.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap ok
        {
            get { return (Bitmap)ResourceManager.GetObject("ok"); }
        }

        internal static Bitmap warn
        {
            get { return (Bitmap)ResourceManager.GetObject("warn"); }
        }

        internal static Bitmap error
        {
            get { return (Bitmap)ResourceManager.GetObject("error"); }
        }
    }
}
