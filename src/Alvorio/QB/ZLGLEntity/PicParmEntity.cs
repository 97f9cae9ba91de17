/*
 * Holds the minimum width, height and resolution that an electronic seal image must meet, each as
 * a string that callers must convert to a number before comparing.
 */
namespace Alvorio.QB.ZLGLEntity
{
    /// <summary>
    /// 判断电子印章图片是否符合要求的参数实体
    /// </summary>
    public class PicParmEntity
    {
        /// <summary>
        /// 印章宽度
        /// </summary>
        private string width;
        private string height;
        private string minDPI;

        /// <summary>
        /// 最小宽度
        /// </summary>
        public string PicWidth
        {
            // No default or range is set here; an unset limit stays null.
            get { return width; }
            set { width = value; }
        }

        /// <summary>
        /// 最小高度
        /// </summary>
        public string PicHeight
        {
            get { return height; }
            set { height = value; }
        }

        /// <summary>
        /// 最小分辨率
        /// </summary>
        public string PicMinDPI
        {
            get { return minDPI; }
            set { minDPI = value; }
        }
    }
}
