/*
 * Holds one check-point finding as a set of independent string fields: what was checked, which
 * document it was in, where in that document the error sits (section, page, paragraph, run), when
 * the check happened, and any later review. Every property only stores and returns its value, with
 * no parsing or validation, so a new instance has all fields null until a caller sets them.
 */
namespace Alvorio.QB.ZLGLEntity
{
    /// <summary>
    /// 检测点错误实体
    /// </summary>
    public class CheckPointError
    {
        /// <summary>
        /// Backing field for CheckPointType; like every backing field here it starts as null and is
        /// reached only through its property.
        /// </summary>
        private string myCheckPointType;

        /// <summary>
        /// 检测点类型
        /// </summary>
        public string CheckPointType
        {
            get { return myCheckPointType; }
            set { myCheckPointType = value; }
        }

        private string myCheckPointName;

        /// <summary>
        /// 检测点名称
        /// </summary>
        public string CheckPointName
        {
            get { return myCheckPointName; }
            set { myCheckPointName = value; }
        }
        private string myCheckPointRequirement;

        /// <summary>
        /// 检测点要求
        /// </summary>
        public string CheckPointRequirement
        {
            get { return myCheckPointRequirement; }
            set { myCheckPointRequirement = value; }
        }
        private string myDocName;

        /// <summary>
        /// 文档名称
        /// </summary>
        public string DocName
        {
            get { return myDocName; }
            set { myDocName = value; }
        }
        private string myErrorSummary;

        /// <summary>
        /// 简要描述检查项
        /// </summary>
        public string ErrorSummary
        {
            get { return myErrorSummary; }
            set { myErrorSummary = value; }
        }
        private string myErrorSummaryDetail;

        /// <summary>
        /// 详细说明检查项
        /// </summary>
        public string ErrorSummaryDetail
        {
            get { return myErrorSummaryDetail; }
            set { myErrorSummaryDetail = value; }
        }
        private string myDate;

        /// <summary>
        /// 检查日期和时间，格式：yyyy-MM-dd hh:mm:ss
        /// </summary>
        public string Date
        {
            // The value is stored as given; the documented format is not checked or parsed here,
            // so any string, including an empty one, is kept.
            get { return myDate; }
            set { myDate = value; }
        }
        private string mySectionIndex;

        /// <summary>
        /// 章节序号，如1.1，这样的格式，至少到小数点后一位
        /// </summary>
        public string SectionIndex
        {
            // There is no format check: a value such as 1.1, or a plain 1, is kept unchanged, so
            // code that compares sections has to parse the string itself.
            get { return mySectionIndex; }
            set { mySectionIndex = value; }
        }
        private string myErrorPage;

        /// <summary>
        /// 错误对应文档页码
        /// </summary>
        public string ErrorPage
        {
            get { return myErrorPage; }
            set { myErrorPage = value; }
        }
        private string myErrorParagraph;

        /// <summary>
        /// 错误对应文档段落编号 如:1 表示该段落为文档第1个段落，1-1表示段落1的第1个子段落
        /// </summary>
        public string ErrorParagraph
        {
            // Stored as text so that nested numbers such as 1-1 (the first child paragraph of
            // paragraph 1) fit; the string is never split or validated here.
            get { return myErrorParagraph; }
            set { myErrorParagraph = value; }
        }
        private string myErrorRun;

        /// <summary>
        /// 错误对应文档RunCount 如：1  表示该Run是段落中第1个
        /// </summary>
        public string ErrorRun
        {
            // The run position is text too, for example 1 for the first run in its paragraph.
            get { return myErrorRun; }
            set { myErrorRun = value; }
        }

        /// <summary>
        /// 标注文件全文（标注检查时）
        /// </summary>
        public string MarkupContent { get; set; }

        /// <summary>
        /// 复核意见
        /// </summary>
        public string ReviewOpinion { get; set; }

        /// <summary>
        /// 复核结论
        /// </summary>
        public string ReviewResult { get; set; }
    }

}
