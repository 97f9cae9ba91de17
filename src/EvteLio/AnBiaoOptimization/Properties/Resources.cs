namespace EvteLio.AnBiaoOptimization.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// 强类型资源类：暗标窗体的关闭、检测按钮图片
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
                    resourceMan = new ResourceManager("EvteLio.AnBiaoOptimization.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap confimDialogClose
        {
            get { return (Bitmap)ResourceManager.GetObject("confimDialogClose"); }
        }

        internal static Bitmap buttoncheck
        {
            get { return (Bitmap)ResourceManager.GetObject("buttoncheck"); }
        }

        internal static Bitmap buttoncheck_hover
        {
            get { return (Bitmap)ResourceManager.GetObject("buttoncheck_hover"); }
        }
    }
}
