/*
 * Reports the outcome of reading a unit lock: a success flag, an error message and the unit name,
 * all set by the reader and stored without checks.
 */
namespace Alvorio.QB.ZLGLEntity
{
    /// <summary>
    /// 读取单位锁的读取结果
    /// </summary>
    public class KeyDWEntity
    {
        private bool IfReadOK;

        /// <summary>
        /// 读取结果成功结果
        /// </summary>
        public bool IfReadSuccess
        {
            // Defaults to false, so a result that was never filled in reads as a failed read.
            get { return IfReadOK; }
            set { IfReadOK = value; }
        }
        private string ReadErrorMsg;

        /// <summary>
        /// 读取单位锁的失败信息
        /// </summary>
        public string ErrorMsg
        {
            get { return ReadErrorMsg; }
            set { ReadErrorMsg = value; }
        }

        private string ReadDWName;

        /// <summary>
        /// 读取单位锁的单位名称
        /// </summary>
        public string DWName
        {
            get { return ReadDWName; }
            set { ReadDWName = value; }
        }
    }
}
