/*
 * Reports the outcome of reading a device's bound numbers: a success flag, an error message, and
 * the shell and serial numbers, each stored as given.
 */
namespace Alvorio.QB.ZLGLEntity
{
    /// <summary>
    /// 读取设备绑定设备编号的结果实体
    /// </summary>
    public class KeyNoEntity
    {
        private bool IfReadOK;

        /// <summary>
        /// 读取设备成功与失败
        /// </summary>
        public bool IfReadSuccess
        {
            // Defaults to false until the reader sets it; the message and both number fields stay
            // null unless they are set as well.
            get { return IfReadOK; }
            set { IfReadOK = value; }
        }
        private string ReadErrorMsg;

        /// <summary>
        /// 读取失败时的失败信息
        /// </summary>
        public string ErrorMsg
        {
            get { return ReadErrorMsg; }
            set { ReadErrorMsg = value; }
        }
        private string ReadShellNo;

        /// <summary>
        /// 设备外壳编号
        /// </summary>
        public string ShellNo
        {
            get { return ReadShellNo; }
            set { ReadShellNo = value; }
        }

        private string ReadSerialNo;

        /// <summary>
        /// 设备序列号
        /// </summary>
        public string SerialNo
        {
            // Kept separate from ShellNo; nothing here links or compares the two.
            get { return ReadSerialNo; }
            set { ReadSerialNo = value; }
        }
    }
}
