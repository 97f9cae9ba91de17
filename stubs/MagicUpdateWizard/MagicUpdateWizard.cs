// Stand-in for the updater SoftUpdate\MagicUpdateWizard.exe that the main window's update menu starts
// ("-n -c <ClientConfig.muc>" interactive, "-a -c ..." automatic): there is no update server here, so it reads the
// installed version from ClientConfig.muc, records the check in Log\Update.log and reports that version as current.
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;

namespace MagicUpdateWizard
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            int c = Array.IndexOf(args, "-c");
            string config = c >= 0 && c + 1 < args.Length ? args[c + 1] : "ClientConfig.muc";
            if (!File.Exists(config))
            {
                Console.Error.WriteLine("配置文件不存在：" + config);
                return 1;
            }
            XElement root = XDocument.Load(config).Root;
            string message = (string)root.Element("AppName") + " 当前版本 " + (string)root.Element("Version") + " 已是最新版本。";
            string logDir = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(config)), "Log");
            Directory.CreateDirectory(logDir);
            File.AppendAllText(Path.Combine(logDir, "Update.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " pid=" + Process.GetCurrentProcess().Id
                + " " + string.Join(" ", args) + " " + message + Environment.NewLine);
            Console.WriteLine(message);
            if (Array.IndexOf(args, "-n") >= 0)
            {
                MessageBox.Show(message, "软件更新", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return 0;
        }
    }
}
