// Stand-in for the AnBiao updater UpdateClient.exe that UpdateThread.SoftUpdate starts ("1"|"0" <main window handle>
// "<version>" <UpdateConfig.xml>; "1" shows the outcome): there is no update server here, so it records the check with the
// installed version in Log\Update.log beside the config and reports that version as current.
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;

namespace UpdateClient
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("用法：UpdateClient \"1\"|\"0\" 主窗口句柄 \"版本\" UpdateConfig.xml");
                return 1;
            }
            //Mono 拆分命令行时会去掉 Windows 路径中的 \，这时用升级程序旁边的 UpdateConfig.xml
            string config = File.Exists(args[3]) ? args[3] : Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', '/')), "UpdateConfig.xml");
            XElement root = XDocument.Load(config).Root;
            string message = (string)root.Element("AppName") + " 当前版本 " + args[2] + " 已是最新版本。";
            string logDir = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(config)), "Log");
            Directory.CreateDirectory(logDir);
            File.AppendAllText(Path.Combine(logDir, "Update.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + string.Join(" ", args) + " " + message + Environment.NewLine);
            if (args[0] == "1")
            {
                MessageBox.Show(message, "软件更新", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return 0;
        }
    }
}
