using System;
using System.IO;
using System.Windows.Forms;

namespace ZaldaLio.Common
{
    /// <summary>
    /// 错误处理：记入日志并提示
    /// </summary>
    public class Error
    {
        public static void ErrorMsg(string msg)
        {
            try
            {
                string dir = Path.Combine(Config.AppPath, "Log");
                Directory.CreateDirectory(dir);
                File.AppendAllText(Path.Combine(dir, "Error" + DateTime.Now.ToString("yyyyMMdd") + ".log"), DateTime.Now + " " + msg + Environment.NewLine);
            }
            catch
            {
            }
            MessageBox.Show(msg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
