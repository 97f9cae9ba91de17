using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alvorio.CommonUI.Forms;
using Alvorio.QB.QingBiaoModel;
using TalmeLia.QingBiao.Control.App;
using Xunit;
using ZaldaLio.Common.BaseForm;

namespace Alvorio.Tests
{
    /// <summary>
    /// 清标界面（007）：选择文件（加密狗之前）、清标过程、清标校验与清标结果（加密狗之后，从开始清标检查通过后所做的开始）。
    /// 用到 REST_URL 端口与 GlobalQingBiao，放在 QingBiaoRest 组里依次执行。
    /// </summary>
    [Collection("QingBiaoRest")]
    public class QingBiaoScreenTests : IDisposable
    {
        private static readonly string Base = AppDomain.CurrentDomain.BaseDirectory;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "alvorio-qbs-" + Guid.NewGuid().ToString("N"));
        private readonly QingBiaoRest.RestServer server;

        public QingBiaoScreenTests()
        {
            Directory.CreateDirectory(dir);
            foreach (string f in Directory.GetFiles(Path.Combine(Base, "data", "QingBiao")))
            {
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            }
            server = new QingBiaoRest.RestServer(ConfigurationManager.AppSettings["REST_URL"], dir);
            server.Start();
            GlobalQingBiao.InitQingBiao();
        }

        public void Dispose()
        {
            server.Stop();
        }

        private static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
        }

        private static string Text(Form form)
        {
            return string.Join("|", form.Controls.Cast<Control>().Select(c => c.Text));
        }

        /// <summary>
        /// 主窗口菜单“清标/选择文件”打开选择文件；选好文件后开始清标，没有加密狗时提示插入加密狗，不进入清标
        /// </summary>
        [Fact]
        public void MenuOpensChoseFileAndStartWithoutDongleIsRefused()
        {
            File.WriteAllText(Path.Combine(dir, "zb.E5"), "招标");
            File.WriteAllText(Path.Combine(dir, "tb.E6"), "投标");
            frmHomeBase home = new frmHomeBase();
            ToolStripMenuItem item = home.ucMainMenu.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
                .Single(m => m.Text == "选择文件");
            string title = null, refusal = null;
            bool processOpened = false;
            ShellTests.OnDialog(f =>
            {
                QingBiaoChoseFile chose = f as QingBiaoChoseFile;
                if (chose == null)
                {
                    return false;
                }
                title = chose.Text;
                chose.zbFilePath = Path.Combine(dir, "zb.E5");
                chose.tbFilePath = Path.Combine(dir, "tb.E6");
                ShellTests.OnDialog(m =>
                {
                    processOpened |= m is QingBiaoProcess;
                    if (!(m is MessageForm))
                    {
                        return false;
                    }
                    refusal = Text(m);
                    m.Close();
                    chose.BeginInvoke((MethodInvoker)chose.Close);
                    return true;
                });
                chose.BeginInvoke((MethodInvoker)(() => Click(chose, "btnQB_MouseClick")));
                return true;
            });
            item.PerformClick();
            home.Hide();
            Assert.Equal("选择文件", title);
            Assert.Contains("请插入有效的加密狗", refusal);
            Assert.False(processOpened);
        }
    }
}
