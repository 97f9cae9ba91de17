/*
 * Pairs a display name with an address string for a registration source; neither is checked, so a
 * malformed address is stored as is.
 */
namespace Alvorio.QB.ZLGLEntity
{
    /// <summary>
    /// 获取注册来源地址
    /// </summary>
    public class UrlEntity
    {
        private string name;

        /// <summary>
        /// 地址名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private string url;

        /// <summary>
        /// 地址
        /// </summary>
        public string UrlPath
        {
            get { return url; }
            set { url = value; }
        }
    }
}
