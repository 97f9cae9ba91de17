/*
 * Pairs a page number with an image path, both kept as strings exactly as set.
 */
namespace Alvorio.QB.ZLGLEntity
{
    /// <summary>
    /// 图片实体
    /// </summary>
    public class PicEntity
    {
        private string picnum;

        /// <summary>
        /// 第几页
        /// </summary>
        public string Num
        {
            // Num is text, so page 10 sorts before page 2 when compared as strings.
            get { return picnum; }
            set { picnum = value; }
        }
        private string picpath;

        /// <summary>
        /// 图片路径
        /// </summary>
        public string PicPath
        {
            get { return picpath; }
            set { picpath = value; }
        }
    }
}
