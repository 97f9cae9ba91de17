using System;
using System.Windows.Forms;

namespace ZaldaLio.Common
{
    /// <summary>
    /// 统一的消息框
    /// </summary>
    public class MsgBox
    {
        public static void ShowError(string msg)
        {
            MessageBox.Show(msg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowError(string msg, Exception ex)
        {
            MessageBox.Show(msg + Environment.NewLine + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static bool ShowQuestionYesNo(string msg)
        {
            return MessageBox.Show(msg, "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public static bool ShowQuestionOKCancel(string msg)
        {
            return MessageBox.Show(msg, "询问", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }
    }
}
