using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BrasaVo.Auth;
using BrasaVo.Util;
using Xunit;
using ZaldaLio.Common;
using ZaldaLio.Common.BaseForm;
using ZaldaLio.Common.Entity;
using ZaldaLio.Common.SysForms;

namespace Alvorio.Tests
{
    public class ShellTests
    {
        /// <summary>
        /// 在模态对话框出现时交给 handle 处理（由它关闭对话框）
        /// </summary>
        internal static void OnDialog(Func<Form, bool> handle)
        {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f.Modal && handle(f))
                    {
                        timer.Stop();
                    }
                }
            };
            timer.Start();
        }

        private static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "alvorio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void TokenIsAcceptedAndRefusedWhenTamperedOrExpired()
        {
            Mac mac = new Mac("app", Encoding.UTF8.GetBytes("secret"));
            string token = TokenAuth.CreateToken(mac);
            Assert.True(TokenAuth.Check(token, "secret"));
            Assert.False(TokenAuth.Check(token, "other"));
            string[] parts = token.Split('@');
            Assert.False(TokenAuth.Check(parts[0] + "@" + parts[1] + "@" + Base64URLSafe.Encode("9999999999"), "secret"));
            Assert.False(TokenAuth.Check(TokenAuth.CreateToken(mac, -10), "secret"));
            // App.config 登记的客户端应用：程序自己的令牌通过，未登记的 AppKey 被拒
            Assert.Equal("", TokenAuth.Check(new Alvorio.QB.ZLGLCommon.Function().CreateToken()));
            Assert.Equal("Token验证失败，AppKey不正确。", TokenAuth.Check(token));
        }

        [Fact]
        public void ZipRoundTripKeepsGbkNamesAndPassword()
        {
            string root = NewDir();
            Directory.CreateDirectory(Path.Combine(root, "数据"));
            File.WriteAllText(Path.Combine(root, "数据", "清单.txt"), "工程量清单");
            string zip = Path.Combine(NewDir(), "包.zip");
            Assert.Equal("", ElnoLia.ZipFile.Instance.MakeZipFile(root, new[] { Path.Combine(root, "数据") }, zip, 6, "pw", "备注"));
            string outDir = NewDir();
            Assert.ThrowsAny<Exception>(() => ElnoLia.ZipFile.Instance.UnZipFile(zip, outDir, "wrong"));
            ElnoLia.ZipFile.Instance.UnZipFile(zip, outDir, "pw");
            Assert.Equal("工程量清单", File.ReadAllText(Path.Combine(outDir, "数据", "清单.txt")));
        }

        [Fact]
        public void ErrorReportArrivesAtSupportService()
        {
            string store = NewDir();
            ZTBTools_ErrorInfo.SupportServer server = new ZTBTools_ErrorInfo.SupportServer("http://127.0.0.1:18731/webTest/", store);
            server.Start();
            try
            {
                AppSetting.SysOption.LogUrl = "http://127.0.0.1:18731/webTest/ZTBTools_ErrorInfo.asmx";
                string log = Path.Combine(NewDir(), "error.log");
                File.WriteAllText(log, "日志内容");
                frmError frm = new frmError();
                frm.Controls["txtContacter"].Text = "张三";
                frm.Controls["txtErrorInfo"].Text = "打开清标结果时出错";
                frm.Controls["txtLogFile"].Text = log;
                string rowGuid = frm.SendReport();
                Assert.Contains("打开清标结果时出错", File.ReadAllText(Path.Combine(store, rowGuid, "report.xml")));
                Assert.Equal("日志内容", File.ReadAllText(Path.Combine(store, rowGuid, "log.txt")));
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void MainWindowShowsVersionOpensAboutAndCapturesScreen()
        {
            frmHomeBase home = new frmHomeBase();
            Assert.Equal("版本：1.0.0", home.uclblVer.Text);
            home.Show();
            Application.DoEvents();
            string logDir = Path.Combine(Config.AppPath, "Log");
            int before = Directory.Exists(logDir) ? Directory.GetFiles(logDir, "Screen*.jpg").Length : 0;
            Message hotKey = Message.Create(home.Handle, HotKey.WM_HOTKEY, (IntPtr)100, IntPtr.Zero);
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(home, new object[] { hotKey });
            Assert.True(Directory.GetFiles(logDir, "Screen*.jpg").Length > before);

            string about = null;
            OnDialog(f => { about = f.Controls["lblInfo"]?.Text; f.Close(); return true; });
            home.DoItemClick(new EpModule { ModuleCode = "sys_about", FullClassName_Form = "" });
            Assert.Contains("1.0.0", about);

            string question = null;
            OnDialog(f => { question = f.Text + f.Controls.Cast<Control>().Select(c => c.Text).FirstOrDefault(t => t.Contains("退出")); f.DialogResult = DialogResult.No; return true; });
            home.DoItemClick(new EpModule { ModuleCode = "sys_exit" });
            Assert.NotNull(question);
            home.Hide();
        }
    }
}
