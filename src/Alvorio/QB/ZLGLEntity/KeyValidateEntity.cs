/*
 * Reports a device validity read: a success flag, an error message, and the start and end dates of
 * the valid period.
 */
namespace Alvorio.QB.ZLGLEntity
{
    /// <summary>
    /// 参数设备有效期实体
    /// </summary>
    public class KeyValidateEntity
    {
        private bool IfReadOK;

        /// <summary>
        /// 参数设备有效性
        /// </summary>
        public bool IfReadSuccess
        {
            get { return IfReadOK; }
            set { IfReadOK = value; }
        }
        private string ReadErrMsg;

        /// <summary>
        /// 失败信息
        /// </summary>
        public string ErrMsg
        {
            get { return ReadErrMsg; }
            set { ReadErrMsg = value; }
        }
        private string ReadStartDate;

        /// <summary>
        /// 设备有效期起始日期
        /// </summary>
        public string StartDate
        {
            // Both dates are plain strings with no format or ordering check, so nothing here
            // ensures StartDate comes before EndDate; callers must parse them to compare.
            get { return ReadStartDate; }
            set { ReadStartDate = value; }
        }
        private string ReadEndDate;

        /// <summary>
        /// 设备有效期截止日期
        /// </summary>
        public string EndDate
        {
            get { return ReadEndDate; }
            set { ReadEndDate = value; }
        }
    }
}
