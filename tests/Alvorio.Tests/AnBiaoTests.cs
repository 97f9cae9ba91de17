using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alvorio.QB.QingBiaoHelper;
using Alvorio.QB.QingBiaoModel;
using Alvorio.QB.Register;
using DSkin.Controls;
using EvteLio.AnBiaoOptimization;
using EvteLio.AnBiaoOptimization.CheckControl;
using NPOI.XSSF.UserModel;
using TalmeLia.QingBiao.Control.Component;
using Xunit;

namespace Alvorio.Tests
{
    /// <summary>
    /// 暗标检查（001）：选择清表包与检测、检查窗体、错误列表、检查结果控件、插件的反射调用。
    /// 加密狗检查之后的部分从 frmChooseFile.CheckFiles 开始（读到加密锁单位之后运行的代码）。
    /// 示例包 data/anbiao/tb.E6 的技术标埋了四处错误（见 make_sample.py）。
    /// </summary>
    [Collection("QingBiaoRest")]
    public class AnBiaoTests
    {
        private const string TBDW = "东莞市恒基建筑工程有限公司";
        private static readonly string Base = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string Sample = Path.Combine(Base, "data", "anbiao", "tb.E6");
        private static readonly string FormatPath = Path.Combine(Base, "解析格式txt", "AREA_CODE.txt");

        /// <summary>
        /// 清标初始化（无清标中心服务），当前地区的清表包扩展名为 E6；暗标插件装到程序拼出的路径
        /// BaseDirectory + "Dll\\"（测试宿主的 BaseDirectory 末尾不带分隔符，程序运行时带）
        /// </summary>
        private static void Init()
        {
            Directory.CreateDirectory(Base + "Dll");
            File.Copy(Path.Combine(Base, "QBToolAnBiao", "QBToolAnBiao.dll"), Base + "Dll/QBToolAnBiao.dll", true);
            GlobalQingBiao.InitQingBiao();
            GlobalQingBiao.gSet.Instance.CurAreaInfo = new Area { AreaCode = "AREA_CODE", QBAreaCode = "AREA_CODE", FileFilter = "E6", TBFileFilter = "*.E6)|*.E6" };
        }

        private static frmChooseFile NewChooseFile(params string[] files)
        {
            frmChooseFile frm = new frmChooseFile();
            frm.Show();
            frm.selectFiles = files;
            frm.Controls["txtTechFilePath"].Text = string.Join(";", files);
            return frm;
        }

        /// <summary>
        /// 解出示例包中的技术标
        /// </summary>
        private static string[] TechDocs()
        {
            string dir = Path.Combine(Path.GetTempPath(), "alvorio-ab-" + Guid.NewGuid().ToString("N"));
            Alvorio.ZTBIntelligentEvaluation.Common.ZipFile.UnZipFile(Sample, dir, "");
            return Directory.GetFiles(Path.Combine(dir, "PackageData", "DBTemp"), "*.xml").OrderBy(f => f).ToArray();
        }

        /// <summary>
        /// 运行 action，返回其间弹出的提示框的文字（没有提示框时为 null，之后的提示框不再处理）
        /// </summary>
        private static string MessageOf(Action action)
        {
            string msg = null;
            bool done = false;
            ShellTests.OnDialog(f => { if (!done) { msg = f.Controls["lblInfo"]?.Text; f.Close(); } return true; });
            action();
            done = true;
            return msg;
        }

        private static List<string> ReadErrors()
        {
            List<string> rows = new List<string>();
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + new EvteLio.AnBiaoOptimization.Bizlogic.Common().GetNewDBPath()))
            {
                conn.Open();
                SQLiteCommand cmd = new SQLiteCommand("select cp_type, doc_name, line from check_point_error order by cp_type", conn);
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        rows.Add(reader.GetString(0) + " " + reader.GetString(1) + " " + reader.GetInt64(2));
                    }
                }
            }
            return rows;
        }

        [Fact]
        public void CheckRefusesWithoutPackageOrAreaFormatFile()
        {
            Init();
            frmChooseFile frm = new frmChooseFile();
            frm.Show();
            MethodInfo click = typeof(frmChooseFile).GetMethod("btnCheck_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
            Action check = () => click.Invoke(frm, new object[] { frm, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
            Assert.Equal("请先选择备案包", MessageOf(check));
            frm.selectFiles = new[] { Sample };
            frm.Controls["txtTechFilePath"].Text = Sample;
            //测试中 Application.StartupPath 是测试宿主的目录，那里没有本地区的解析格式文件
            Assert.Equal("当前区域的解析格式文件不存在", MessageOf(check));
            frm.Close();
        }

        [Fact]
        public void PackageBehindDongleIsSplitCheckedAndItsFaultsWritten()
        {
            Init();
            File.Delete(new EvteLio.AnBiaoOptimization.Bizlogic.Common().GetNewDBPath());
            frmChooseFile frm = NewChooseFile(Sample);
            string msg = null;
            List<string> rows = null;
            ShellTests.OnDialog(f =>
            {
                if (f is frmCheckNew)
                {
                    if (((DSkinProgressBar)f.Controls["pbCheck"]).Value < 100)
                    {
                        return false;
                    }
                    msg = f.Controls["lblMsg"].Text;
                    rows = ReadErrors();
                }
                f.Close();
                return true;
            });
            frm.CheckFiles(TBDW, frm.selectFiles, FormatPath);
            frm.Close();
            Assert.Equal("检查完成", msg);
            Assert.Equal(new[] { "dwName 技术标.xml 4", "font 技术标.xml 2", "fontSize 技术标.xml 3", "headerFooter 技术标.xml 0" }, rows);
            //新建的 AnBiao.db 上只检查一次：编号计数等于行数
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + new EvteLio.AnBiaoOptimization.Bizlogic.Common().GetNewDBPath()))
            {
                conn.Open();
                Assert.Equal(4L, new SQLiteCommand("select seq from sqlite_sequence where name = 'check_point_error'", conn).ExecuteScalar());
            }
        }

        [Fact]
        public void PackageOfAnotherCompanyOrLockedFileIsRefused()
        {
            Init();
            frmChooseFile frm = NewChooseFile(Sample);
            Assert.Equal("解压出现异常，请确认图形清标文件格式及用友密码是否正确", MessageOf(() => frm.CheckFiles("东莞市另一建筑有限公司", frm.selectFiles, FormatPath)));
            frm.Close();

            string[] docs = TechDocs();
            frm = NewChooseFile(docs);
            using (new FileStream(docs[1], FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                Assert.Equal("文件被占用，请关闭后重试", MessageOf(() => frm.CheckFiles(TBDW, frm.selectFiles, FormatPath)));
            }
            frm.Close();
        }

        [Fact]
        public void CheckViewListsTheFaultsOfOneCheckType()
        {
            Init();
            GlobalQingBiao.gPro.AnBiaoFormatPath = FormatPath;
            GlobalQingBiao.gPro.DWName = TBDW;
            Dictionary<string, string> result = AnBiaoHelper.GetCheckListResult(TechDocs());
            Assert.Equal("1", result["font"]);
            Assert.Equal("0", result["image"]);

            frmCheckView view = new frmCheckView("font", "字体", "正文字体统一使用宋体");
            view.Show();
            Application.DoEvents();
            DSkinGridList grid = (DSkinGridList)view.Controls.Find("gridErrorList", true)[0];
            string[] cells = grid.Rows.Single().Cells.Cast<DSkinGridListCell>().Select(c => Convert.ToString(c.Value)).ToArray();
            Assert.Equal(new[] { "2", "技术标.xml", "2", "1", "字体", "字体：黑体", "第2段第2处文字“装配式”的字体为黑体，应为宋体", "正文字体统一使用宋体" }, cells);
            Assert.Equal("校验要求：正文字体统一使用宋体", view.Controls.Find("lblRequirement", true)[0].Text);
            view.Close();
        }

        /// <summary>
        /// 检查结果控件嵌在其他窗体中（清标结果的暗标一致性页签也这样用）
        /// </summary>
        private static Dictionary<string, string> ShowEmbedded(checkResult result)
        {
            Form host = new Form();
            result.TopLevel = false;
            host.Controls.Add(result);
            host.Show();
            Application.DoEvents();
            Dictionary<string, string> points = result.Controls["lbCheckList"].Controls.OfType<CheckPoint>()
                .ToDictionary(p => p.CheckName, p => p.Controls["lblResult"].Text);
            host.Close();
            return points;
        }

        [Fact]
        public void CheckResultShowsCheckPointsOfFilesOrOfResultWorkbook()
        {
            Init();
            GlobalQingBiao.gPro.DWName = TBDW;
            checkResult result = new checkResult { anbiaoformatPath = FormatPath };
            result.setFilePaths(TechDocs());
            Dictionary<string, string> points = ShowEmbedded(result);
            Assert.Equal(6, points.Count);
            Assert.Equal("【不合规】1 处", points["字体"]);
            Assert.Equal("【合规】", points["图片"]);

            //清标结果的标书检查：点“暗标一致性检查”，显示程序目录 AnBiaoCheck 下本地区的检查结果工作簿与暗标一致性结果文件
            string folder = Path.Combine(Application.StartupPath, "AnBiaoCheck");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "技术标暗标一致性.docx"), "");
            string xlsx = Path.Combine(folder, "AREA_CODE.xlsx");
            XSSFWorkbook book = new XSSFWorkbook();
            NPOI.SS.UserModel.ISheet sheet = book.CreateSheet("安标表");
            string[][] table = { new[] { "检查点编号", "检查结果" }, new[] { "字体：正文字体统一使用宋体", "【不合规】" }, new[] { "图片：不得插入图片", "【合规】" } };
            for (int i = 0; i < table.Length; i++)
            {
                sheet.CreateRow(i).CreateCell(0).SetCellValue(table[i][0]);
                sheet.GetRow(i).CreateCell(1).SetCellValue(table[i][1]);
            }
            using (FileStream fs = File.Create(xlsx))
            {
                book.Write(fs);
            }
            GlobalQingBiao.InitQBProInfo(new Alvorio.ZTBIntelligentEvaluation.Entity.QingBiaoInfo { AreaCode = "AREA_CODE" });
            QingBiaoCommonHelper.GetShowQBCheckPoint("AREA_CODE");
            QBResultBSJCNew bsjc = new QBResultBSJCNew();
            Form host = new Form();
            host.Controls.Add(bsjc);
            host.Show();
            string msg = MessageOf(() => QingBiaoScreenTests.ClickNode(QingBiaoScreenTests.Field<DSkinTreeView>(bsjc, "BSJCTreeVeiw"), "暗标一致性检查"));
            string shown = string.Concat(QingBiaoScreenTests.Field<DSkinPanel>(bsjc, "panelABYH").Controls.OfType<checkResult>().Select(r => r.Controls["lblFiles"].Text + "|"
                + string.Join(",", r.Controls["lbCheckList"].Controls.OfType<CheckPoint>().Select(p => p.CheckName + p.Controls["lblResult"].Text))));
            host.Close();
            Directory.Delete(folder, true);
            Assert.Null(msg);
            Assert.Equal("检查文件：技术标暗标一致性.docx|字体【不合规】,图片【合规】", shown);
        }

        [Fact]
        public void ReflectionFunctionCallsThePluginsExecMethod()
        {
            Init();
            string json = "{\"MethodName\":\"{0}\",\"anbiaoFormatPath\":" + Newtonsoft.Json.JsonConvert.ToString(FormatPath) + "}";
            EvteLio.AnBiaoOptimization.Bizlogic.ReflectionFunction reflect = new EvteLio.AnBiaoOptimization.Bizlogic.ReflectionFunction();
            Assert.Equal("6", reflect.GetInvokeMethod(SystemDLL.Value.QBAnBiaoDLLEntPath, SystemDLL.Value.QBAnBiaoDLLEntClassName, json.Replace("{0}", "GetCheckListCount")));
            Dictionary<string, string> list = reflect.GetInvokeMethod_List(SystemDLL.Value.QBAnBiaoDLLEntPath, SystemDLL.Value.QBAnBiaoDLLEntClassName, json.Replace("{0}", "GetCheckList"));
            Assert.Equal("投标人名称", list["dwName"]);
        }
    }
}
