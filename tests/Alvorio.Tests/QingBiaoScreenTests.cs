using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alvorio.CommonUI.Forms;
using Alvorio.QB.QingBiaoModel;
using DSkin.Controls;
using TalmeLia.QingBiao.Control.App;
using TalmeLia.QingBiao.Control.Component;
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
            //清标中心替身的数据目录：地区列表与 XSD 下载包
            string data = Path.Combine(Base, "data", "QingBiao");
            foreach (string f in Directory.GetFiles(data, "*", SearchOption.AllDirectories))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(dir + f.Substring(data.Length)));
                File.Copy(f, dir + f.Substring(data.Length));
            }
            server = new QingBiaoRest.RestServer(ConfigurationManager.AppSettings["REST_URL"], dir);
            server.Start();
            GlobalQingBiao.InitQingBiao();
        }

        public void Dispose()
        {
            server.Stop();
        }

        private static string Text(Form form)
        {
            return string.Join("|", form.Controls.Cast<Control>().Select(c => c.Text));
        }

        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static string Find(Control owner, string name)
        {
            return owner.Controls.Find(name, true).Single().Text;
        }

        private static IEnumerable<Control> All(Control owner)
        {
            return owner.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>表格显示的行（各列以 | 相连）</summary>
        private static string[] Rows(DSkinGridList grid)
        {
            return grid.Rows.Select(r => string.Join("|", r.Cells.Select(c => c.Text))).ToArray();
        }

        /// <summary>点树节点：点在节点的模板上（与用户点击一样）</summary>
        internal static void ClickNode(DSkinTreeView tree, string text)
        {
            ClickControl(tree.Nodes.SelectMany(n => n.Nodes.Concat(new[] { n })).Single(n => n.Text == text).Item.Controls[0]);
        }

        /// <summary>点控件（触发它的 MouseClick，与用户点击一样）</summary>
        private static void ClickControl(Control control)
        {
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        /// <summary>
        /// 清标按 AppDomain.BaseDirectory 拼路径（程序运行时以分隔符结尾，测试宿主给的没有），所以在以程序目录为基目录的应用域里运行：
        /// 初始化清标、选定东莞地区，以示例的招标、投标、控制价文件打开清标过程（如开始清标在检查通过后所做），返回 onResult 记下的结果（清标失败时为其提示）
        /// </summary>
        private static string[] RunProcess(string qbFrom, Func<Form, bool> onResult, string folder = "")
        {
            AppDomain domain = AppDomain.CreateDomain("program", null, new AppDomainSetup
            {
                ApplicationBase = Base.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar,
                ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile
            });
            try
            {
                domain.SetData("args", new[] { qbFrom, Path.Combine(Base, "data", "QingBiao", "samples") + Path.DirectorySeparatorChar, folder });
                domain.SetData("onResult", onResult);
                domain.DoCallBack(ProcessInProgram);
                return (string[])domain.GetData("result");
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private static void ProcessInProgram()
        {
            string[] a = (string[])AppDomain.CurrentDomain.GetData("args");
            Func<Form, bool> onResult = (Func<Form, bool>)AppDomain.CurrentDomain.GetData("onResult");
            GlobalQingBiao.InitQingBiao();
            GlobalQingBiao.InitQBProInfo(GlobalQingBiao.gInfo.listQingBiaoInfo.Single(i => i.AreaCode == "AREA_CODE"));
            Control.CheckForIllegalCrossThreadCalls = false;
            bool opened = false;
            ShellTests.OnDialog(f =>
            {
                if (f is QingBiaoChecked || f is QingBiaoResult)
                {
                    opened = true;
                    return onResult(f);
                }
                if (!opened && f is MessageForm)
                {
                    AppDomain.CurrentDomain.SetData("result", new[] { Find(f, "lblInfo") });
                    f.Close();
                    return true;
                }
                return false;
            });
            using (DSkin.Forms.DSkinForm chose = new DSkin.Forms.DSkinForm())
            {
                new QingBiaoProcess(a[1] + "tb.E6", a[1] + "zb.xml", "AREA_CODE", chose, null, a[0], a[1] + "kzj.xml").ShowDialog();
            }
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
                chose.BeginInvoke((MethodInvoker)(() => ClickControl(chose.Controls.Find("btnQBStart", true).Single())));
                return true;
            });
            item.PerformClick();
            home.Hide();
            Assert.Equal("选择文件", title);
            Assert.Contains("请插入有效的加密狗", refusal);
            Assert.False(processOpened);
        }
        /// <summary>
        /// 清标过程：进度条走完，统计出埋下的六处错误与两项措施项目，打开清标校验：未通过，列出加密锁序号与机器码
        /// </summary>
        [Fact]
        public void ProcessCountsErrorsAndOpensCheckedWithLockAndMachinePairs()
        {
            string[] result = RunProcess("1", ReadChecked);
            Assert.Equal(new[] { "100 100%", "成功验证6个应答文件", "QD-LOCK-0001", "QD-LOCK-0002" }, result.Take(4));
            Assert.Equal("3C-97-0E-12-AB-01", result[4]);
        }

        private static bool ReadChecked(Form checkedForm)
        {
            Form process = Application.OpenForms.OfType<QingBiaoProcess>().Single();
            ProgressBar bar = (ProgressBar)process.Controls.Find("QBCheckProgressBar", true).Single();
            AppDomain.CurrentDomain.SetData("result", new[] { bar.Value + " " + Find(process, "QBCheckPercentLabel"), Find(checkedForm, "QBCheckedMsg"),
                Find(checkedForm, "QBJMSNOLblText1"), Find(checkedForm, "QBJMSNOLblText2"), Find(checkedForm, "QBMACLblText1") });
            checkedForm.Close();
            return true;
        }

        /// <summary>
        /// 清标结果：标书检查的树列出各检查项的问题数，点检查项显示其问题行；控制价比较显示示例算出的总价、控制价与下浮率，
        /// 投标单价按下浮率大于 0 筛出高于控制价的清单；一键导出写出 Excel 工作簿，并可导出基础检查项导入模本
        /// </summary>
        [Fact]
        public void ResultShowsCountsRowsControlPriceAndExportsWorkbook()
        {
            string[] result = RunProcess("清标", ReadResult, dir);
            Assert.Equal("清单记录遗漏(1条),清单记录多余(1条),清单记录重复,工程量与招标清单不一致(1条),未计价或未综合计价清单,单价和合价为0的清单,"
                + "清单合价不符合计算规则(1条),投标清单合计检查错误(1条),单价偏高的清单(1条),项目编码重复,工程量清单,措施项目", result[0]);
            Assert.StartsWith("装饰工程|011204003001|块料墙面|", result[1]);
            Assert.Equal("218,337.5,239,800,-0.09", result[2]);
            Assert.Equal(new[] { "建筑工程|010502001001|矩形柱|C30 商品混凝土|800|780|0.03" }, result.Skip(3).Take(result.Length - 6));
            Assert.Equal(new[] { "导出成功！", "模本", "导出成功！" }, result.Skip(result.Length - 3));

            Assert.True(File.Exists(Path.Combine(dir, "导出文件.xls")));
            Assert.True(File.Exists(Path.Combine(dir, "基础检查项导入模本.xls")));
        }

        private static bool ReadResult(Form resultForm)
        {
            List<string> result = new List<string>();
            QBResultBSJCNew bsjc = Field<QBResultBSJCNew>(resultForm, "qbResultBSJC");
            DSkinTreeView tree = Field<DSkinTreeView>(bsjc, "BSJCTreeVeiw");
            result.Add(string.Join(",", tree.Nodes[0].Nodes.Select(n => n.Text)));
            ClickNode(tree, "清单记录多余(1条)");
            result.AddRange(Rows(Field<DSkinGridList>(bsjc, "WJJYGridList")));

            ClickControl(resultForm.Controls.Find("KZJBJPictureBoxBtn", true).Single());
            QBResultKZJBJ kzj = Field<QBResultKZJBJ>(resultForm, "qbResultKZJBJ");
            result.Add(Find(kzj, "TBBJZJValueLbl") + "," + Find(kzj, "KZJZJValueLbl") + "," + Find(kzj, "XFLValueLbl"));
            ClickNode(Field<DSkinTreeView>(kzj, "KZJBJTreeVeiw"), "后四分之三投标单位投标单价判断");
            Field<DSkinComboBox>(kzj, "combSelectType").SelectedIndex = 1;
            Field<DSkinComboBox>(kzj, "combCompareType").SelectedIndex = 0;
            Field<DSkinTextBox>(kzj, "xflTextBox").Text = "0";
            ClickControl(kzj.Controls.Find("SearchBtn", true).Single());
            result.AddRange(Rows(Field<DSkinGridList>(kzj, "KZJBJTBJDGridList")));

            //一键导出，再回标书检查导出基础检查项导入模本：保存对话框里填上导出目录，确认“导出成功”
            string folder = ((string[])AppDomain.CurrentDomain.GetData("args"))[2];
            ShellTests.OnDialog(f =>
            {
                ComboBox name = All(f).OfType<ComboBox>().FirstOrDefault(c => c.Text.EndsWith(".xls") && !Path.IsPathRooted(c.Text));
                if (name != null)
                {
                    name.Text = Path.Combine(folder, name.Text);
                    All(f).OfType<Button>().First(c => c.Text.Contains("Save")).PerformClick();
                }
                else if (f is MessageForm)
                {
                    result.Add(Find(f, "lblInfo"));
                    f.Close();
                    if (!result.Contains("模本"))
                    {
                        result.Add("模本");
                        ClickControl(resultForm.Controls.Find("BSJCPictureBoxBtn", true).Single());
                        resultForm.BeginInvoke((MethodInvoker)(() => ClickControl(bsjc.Controls.Find("picImport", true).Single())));
                        return false;
                    }
                    AppDomain.CurrentDomain.SetData("result", result.ToArray());
                    resultForm.BeginInvoke((MethodInvoker)resultForm.Close);
                    return true;
                }
                return false;
            });
            resultForm.BeginInvoke((MethodInvoker)(() => ClickControl(resultForm.Controls.Find("YJDCPictureBoxBtn", true).Single())));
            return true;
        }
    }
}
