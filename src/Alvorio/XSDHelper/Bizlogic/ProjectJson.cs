namespace Alvorio.XSDHelper.Bizlogic
{
    /// <summary>
    /// Plain settable properties so a JSON serializer can fill them; all QD values stay raw strings
    /// with no checks here.
    /// </summary>
    public class ProjectJson
    {
        /// <summary>
        /// Qd
        /// </summary>
        public string QDFilePath { get; set; }

        /// <summary>
        /// 地域代码
        /// </summary>
        public string QDAreaCode { get; set; }

        /// <summary>
        /// 项目类型
        /// </summary>
        public string QDProjectType { get; set; }

        /// <summary>
        /// 扩展
        /// </summary>
        public string QDExtension { get; set; }

        /// <summary>
        /// 是否生成一窗通办
        /// </summary>
        public bool IsZlgl { get; set; }
    }
}
