using Alvorio.QB.QingBiaoCommon;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Configuration;

namespace EvteLio.AnBiaoOptimization.Bizlogic
{
    public class UpdateThread
    {
        public static int ReceiveParm = 0;
        public void SoftUpdate(bool ShowDialog,Form mainfrm)
        {
            if (SysManage.NetWorkStatus())
            {
                string UpdataClient = Application.StartupPath + @"\UpdateClient.exe";
                string UpdateConfig = Application.StartupPath + @"\UpdateConfig.xml";
                if (File.Exists(UpdataClient))
                {
                    if (File.Exists(UpdateConfig))
                    {
                        Process x = null;
                        if (ShowDialog)
                            x = System.Diagnostics.Process.Start(UpdataClient, "\"1\" " + mainfrm.Handle + " " + "\"" + GetVersion() + "\" " + "\"" + UpdateConfig + "\"");
                        else
                            x = System.Diagnostics.Process.Start(UpdataClient, "\"0\" " + mainfrm.Handle + " " + "\"" + GetVersion() + "\" " + "\"" + UpdateConfig + "\"");

                        if (x == null)
                            return;
                        while (x.HasExited == false)
                        {
                            if (mainfrm.IsDisposed)
                                return;

                            System.Threading.Thread.Sleep(10);
                            System.Windows.Forms.Application.DoEvents();
                        }
                    }
                    else
                    {
                        if (ShowDialog)
                            MessageBox.Show("没有找到升级配置文件！");
                    }
                }
                else
                {
                    if (ShowDialog)
                        MessageBox.Show("没有找到升级程序！");
                }
            }
        }
        public string GetVersion()
        {

            return ConfigurationManager.AppSettings["AnBiaoOptimizationVersion"].ToString();
        }
    }
}
