using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Alvorio.QB.QingBiaoBizlogic;
using Alvorio.QB.QingBiaoCommon;
using Alvorio.QB.QingBiaoHelper;
using Alvorio.QB.QingBiaoModel;
using Alvorio.XSDHelper;
using Alvorio.XSDHelper.Bizlogic;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using DSkin.Controls;
using DSkin.Forms;
using ElnoLia;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using Xunit;

namespace Alvorio.Tests
{
    /// <summary>
    /// 清标引擎（004、005）：文件解出、XSD 校验、新库（QdHandle）与旧库（地区清单插件）清标、分册清单导入，结果放入 gDate。
    /// 清标与 XSD 校验按 AppDomain.BaseDirectory 拼路径（程序运行时以分隔符结尾，测试宿主给的没有），所以在以程序目录为基目录的应用域里运行。
    /// </summary>
    [Collection("QingBiaoRest")]
    public class QingBiaoEngineTests : IDisposable
    {
        private static readonly string Base = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string Program = Base.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
        private static readonly string Data = Path.Combine(Base, "data", "QingBiao");
        private static readonly string Samples = Path.Combine(Data, "samples");
        private readonly string work = Path.Combine(Path.GetTempPath(), "alvorio-qbe-" + Guid.NewGuid().ToString("N"));
        private QingBiaoRest.RestServer server;

        /// <summary>埋在 tb.xml 中的六处错误：检查项|单位工程|编码|名称|应为|实为</summary>
        private static readonly string[] PlantedFaults =
        {
            "清单记录遗漏|01|010401001001|砖基础|砖基础|",
            "清单记录多余|02|011204003001|块料墙面||块料墙面",
            "工程量与招标清单不一致|01|010101003001|挖沟槽土方|356.4|365.4",
            "清单合价不符合计算规则|02|011201001001|墙面一般抹灰|61275|62175",
            "投标清单合计检查错误|01||建筑工程|81729.5|81792.5",
            "单价偏高的清单|01|010502001001|矩形柱|780|800"
        };

        public QingBiaoEngineTests()
        {
            Copy(Data, work);
        }

        public void Dispose()
        {
            if (server != null)
            {
                server.Stop();
            }
        }

        private static void Copy(string from, string to)
        {
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(to, file.Substring(from.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
            }
        }

        /// <summary>
        /// 清标中心替身以 data/QingBiao 为数据目录（地区列表、XSD 下载包）；各地区的 XSD 先从程序目录删去，由清标时的下载放回
        /// </summary>
        private void StartServer()
        {
            foreach (string area in new[] { "AREACODE1", "A06A0122" })
            {
                Copy(Path.Combine(work, "downloads", "XSD", "AREA_CODE"), Path.Combine(work, "downloads", "XSD", area));
            }
            foreach (string area in new[] { "AREA_CODE", "AREACODE1", "A06A0122" })
            {
                if (Directory.Exists(Program + area))
                {
                    Directory.Delete(Program + area, true);
                }
            }
            server = new QingBiaoRest.RestServer(ConfigurationManager.AppSettings["REST_URL"], work);
            server.Start();
        }

        private static object RunInProgram(CrossAppDomainDelegate action, params string[] args)
        {
            AppDomain domain = AppDomain.CreateDomain("program", null, new AppDomainSetup
            {
                ApplicationBase = Program,
                ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile
            });
            try
            {
                domain.SetData("args", args);
                domain.DoCallBack(action);
                return domain.GetData("result");
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// 在程序应用域里：初始化清标、选定地区（地区编码、城市编码），清标 zb/tb/kzj，
        /// 返回 [结果 进度, 各检查项的问题行（检查项|单位工程|编码|名称|应为|实为）...]
        /// </summary>
        private static void QBPrepareInProgram()
        {
            string[] a = (string[])AppDomain.CurrentDomain.GetData("args");
            GlobalQingBiao.InitQingBiao();
            GlobalQingBiao.InitQBProInfo(new QingBiaoInfo { AreaCode = a[0], CityCode = a[1], XsdCode = "GB50500-2013" });
            List<string> dialogs = new List<string>();
            ShellTests.OnDialog(f => { dialogs.Add(string.Concat(f.Controls.Cast<System.Windows.Forms.Control>().Select(c => c.Text))); f.Close(); return false; });
            DSkinProgressBar bar = new DSkinProgressBar();
            DSkinLabel msg = new DSkinLabel(), percent = new DSkinLabel();
            using (DSkinForm form = new DSkinForm())
            {
                bool ok = QingBiaoCommonHelper.QBPrepare(a[2], a[3], a[4], a[0], form, bar, msg, percent, "1");
                QingBiao_Date date = GlobalQingBiao.gDate;
                List<string> result = new List<string> { ok + " " + bar.Value + " " + percent.Text + string.Concat(dialogs) };
                bool isNew = GlobalQingBiao.gPro.IsNewQb;
                result.AddRange(isNew ? date.DicQDDataErrors.SelectMany(d => d.Value.Select(e => Row(d.Key, e.DanWeiGCNo, e.Bh, e.Mc, e.StrRight, e.StrError)))
                    : date.listQingDanAccordCheck.Select(e => Row(e.ErrorType, e.DanWeiGCNo, e.QingDanNO, e.QingDanName, e.RightContent, e.ErrorContent)));
                result.Add("未计价 " + (isNew ? date.listQDTBQingDan.Count : date.listQingDanItem.Count) + "，投标单位 " + date.gTbtz_Qdxx.qdtbdw + "，加密锁 "
                    + string.Join(",", (date.gTbtz_Qdxx.listTbTz_QingDanMessage ?? new List<QingBiao_Data_TbTz_QingDanMessage>()).Select(m => m.Qdjmssh))
                    + "，总价 " + string.Join(",", date.listKzjBj_TbZj));
                result.Add("结果表 " + string.Join(",", (GlobalQingBiao.gSet.showDQCheckInfo ?? new List<QingBiao_Set_DQCheckInfoMx>()).Select(c => c.Table + "=" + QingBiaoCommonHelper.getCheckItemResultCnt(c.Table))));
                AppDomain.CurrentDomain.SetData("result", result.ToArray());
            }
        }

        /// <summary>数值去掉多余的零，以便两种引擎的结果可比</summary>
        private static string Row(params string[] cells)
        {
            return string.Join("|", cells.Select(c =>
            {
                decimal d;
                return decimal.TryParse(c, NumberStyles.Number, CultureInfo.InvariantCulture, out d) && !c.StartsWith("0") ? d.ToString("0.####", CultureInfo.InvariantCulture) : c ?? "";
            }));
        }

        private string[] QBPrepare(string area, string city, string zb, string tb, string kzj)
        {
            return (string[])RunInProgram(QBPrepareInProgram, area, city, zb, tb, kzj);
        }

        /// <summary>
        /// 新库（QdHandle）、旧库（地区清单插件 + 旧版清标）与分册清单导入（南宁 .bdcqd）：结果都恰为埋下的六处错误，无错的投标清单不报错；XSD 由清标时下载
        /// </summary>
        [Theory]
        [InlineData("AREA_CODE", "441900", "zb.xml", "tb.E6", "未计价 0，投标单位 东莞市恒基建筑工程有限公司，加密锁 QD-LOCK-0001,QD-LOCK-0002，总价 218337.5,239800,-0.09")]
        [InlineData("AREACODE1", "440100", "zb.xml", "tb.xml", "未计价 0，投标单位 东莞市恒基建筑工程有限公司，加密锁 QD-LOCK-0001,QD-LOCK-0002，总价 218337.5,239800,-0.09")]
        [InlineData("A06A0122", "450100", "multi/zb.bdcqd", "multi/tb/ZBDJInfo.XML", "未计价 0，投标单位 ，加密锁 QD-LOCK-0001,QD-LOCK-0002，总价 218337.5,239800,-0.09")]
        [InlineData("AREA_CODE", "441900", "zb.xml", "tb-clean.xml", "未计价 0，投标单位 东莞市恒基建筑工程有限公司，加密锁 QD-LOCK-0001,QD-LOCK-0002，总价 228835,239800,-0.05", false)]
        public void QBPrepareFindsExactlyThePlantedFaults(string area, string city, string zb, string tb, string summary, bool planted = true)
        {
            StartServer();
            string samples = Path.Combine(work, "samples");
            string[] result = QBPrepare(area, city, Path.Combine(samples, zb), Path.Combine(samples, tb), Path.Combine(samples, "kzj.xml"));

            Assert.Equal("True 100 100%", result[0]);
            Assert.Equal(planted ? PlantedFaults : new string[0], result.Skip(1).Take(result.Length - 3));
            Assert.Equal(summary, result[result.Length - 2]);
            Assert.Equal("结果表 LDJLYL=1,LDJLDY=1,LDJLCF=0,GCLBYZ=1,WJJ=0,DJHZ=0,DJJSZ=1,HJJC=1,DJPG=1,HBCF=0,工程量清单=0,措施项目=0".Replace("=1", planted ? "=1" : "=0"), result[result.Length - 1]);
            Assert.True(File.Exists(Program + area + "/1.0/GB50500-2013.xsd"));
        }

        /// <summary>
        /// 新库清标前先做 XSD 校验：不合规范的投标清单不进入清标，提示投标清单格式错误
        /// </summary>
        [Fact]
        public void InvalidBidIsRefusedBeforeTheCheck()
        {
            StartServer();
            string samples = Path.Combine(work, "samples");
            string bad = Path.Combine(work, "tb-bad.xml");
            File.WriteAllText(bad, File.ReadAllText(Path.Combine(samples, "tb-clean.xml")).Replace("Sl=\"980\"", "Sl=\"九百八十\""));
            string[] result = QBPrepare("AREA_CODE", "441900", Path.Combine(samples, "zb.xml"), bad, Path.Combine(samples, "kzj.xml"));

            Assert.StartsWith("False ", result[0]);
            Assert.Contains("投标报价工程量清单格式错误", result[0]);
            Assert.StartsWith("未计价 0，投标单位 ，加密锁 ，总价", result[1]);
        }

        /// <summary>在程序应用域里按地区的规范 GB50500-2013 校验清单，返回 [合规清单的结果, 不合规清单的结果, 清单自身规范的校验]</summary>
        private static void XsdCheckInProgram()
        {
            string[] a = (string[])AppDomain.CurrentDomain.GetData("args");
            AppDomain.CurrentDomain.SetData("result", new[]
            {
                XSDCheckHelper.XsdCheck("", "", "", a[0], "", "", "AREA_CODE", "GB50500-2013", "1", "441900"),
                XSDCheckHelper.XsdCheck("", "", "", a[1], "", "", "AREA_CODE", "GB50500-2013", "1", "441900"),
                XSDCheckHelper.ChecXSD("AREA_CODE", a[0], "", "GB50500-2013", "441900", "", "1") + " " + XSDCheckHelper.ChecXSD("AREA_CODE", a[1], "", "GB50500-2013", "441900", "", "1")
            });
        }

        [Fact]
        public void XsdCheckPassesValidBillAndNamesTheElementOfAnInvalidOne()
        {
            Copy(Path.Combine(Data, "downloads", "XSD"), Program.TrimEnd(Path.DirectorySeparatorChar));
            string good = Path.Combine(work, "samples", "kzj.xml");
            string bad = Path.Combine(work, "kzj-bad.xml");
            File.WriteAllText(bad, File.ReadAllText(good).Replace("Bh=\"011407001001\"", "Bh=\"0114070\""));
            string[] result = (string[])RunInProgram(XsdCheckInProgram, good, bad);

            Assert.Equal("", result[0]);
            Assert.Contains("BioDataSheet/DanWeiGc/QingDan", result[1]);
            Assert.Contains("Bh", result[1]);
            Assert.Equal("True False", result[2]);
        }

        /// <summary>
        /// 城市编码前两位按编译器的字符串 switch 散列（FNV-1a）选地区的 XSD 插件，没有专门插件的地区为空
        /// </summary>
        [Fact]
        public void CityCodePicksTheAreaXsdPlugin()
        {
            XSDCommonHelper helper = new XSDCommonHelper("", "", "", "", "", "", false);
            Assert.Equal("SX", helper.GetXSDAreaCode("320500"));
            Assert.Equal("EPROINT", helper.GetXSDAreaCode("450100"));
            Assert.Equal("", helper.GetXSDAreaCode("441900"));
        }

        /// <summary>
        /// 投标文件封装包：zip 包或 app 信封都分离出 document.xml（清单）与 app.txt，调用方所用的名称都有值
        /// </summary>
        [Fact]
        public void SeparateTBSplitsZipPackageAndAppEnvelope()
        {
            QBFileDecompressHelper helper = new QBFileDecompressHelper();
            dynamic zip = helper.SeparateTB(Path.Combine(work, "samples", "tb.E6"), Path.Combine(work, "zip") + "/");
            XmlDocument doc = new XmlDocument();
            doc.Load((string)zip.JBInfoPath);
            Assert.Equal("BioDataSheet", doc.DocumentElement.Name);
            Assert.Contains("东莞市恒基建筑工程有限公司", File.ReadAllText((string)zip.VersionPath));
            Assert.Equal((string)zip.JBInfoPath, (string)zip.DBFilePath);

            string envelope = Path.Combine(work, "tb-app.E6");
            File.WriteAllText(envelope, "<app DWName=\"东莞市恒基建筑工程有限公司\"><data>c2lnbg==</data><file>"
                + File.ReadAllText(Path.Combine(work, "samples", "tb-clean.xml")).Substring(39) + "</file></app>");
            dynamic app = helper.SeparateTB(envelope, Path.Combine(work, "app") + "/");
            doc.Load((string)app.JBInfoPath);
            Assert.Equal("TB", doc.SelectSingleNode("app/file/BioDataSheet/BaseInfo/@QDLx").Value);
            Assert.Contains("<data>c2lnbg==</data>", File.ReadAllText((string)app.VersionPath));
        }

        /// <summary>
        /// zlib 文件（4 字节原长加 zlib 流）解压还原；base64 正文的投标分册文件解出知识树索引与各册
        /// </summary>
        [Fact]
        public void ZlibFileAndBase64PartsAreUnpacked()
        {
            byte[] bill = File.ReadAllBytes(Path.Combine(work, "samples", "zb.xml"));
            string zlib = Path.Combine(work, "zb.zlib");
            using (FileStream fs = File.Create(zlib))
            {
                fs.Write(BitConverter.GetBytes(bill.Length), 0, 4);
                using (DeflaterOutputStream z = new DeflaterOutputStream(fs))
                {
                    z.Write(bill, 0, bill.Length);
                }
            }
            Assert.Equal("3", new QBFileTypeHelper().JudgeQBFile(zlib).msg);
            string xml = new QBFileDecompressHelper().GetDecompressFilePath("ZBFile", zlib, "", Path.Combine(work, "zb-unzlib.xml"));
            Assert.Equal(bill, File.ReadAllBytes(xml));

            string dir = Path.Combine(work, "doc");
            Directory.CreateDirectory(dir);
            string tb = Path.Combine(dir, "tb.xml");
            byte[] parts = File.ReadAllBytes(Path.Combine(work, "samples", "multi", "zb.bdcqd"));
            File.WriteAllText(tb, "<DOCUMENT Encode=\"base64\">" + Convert.ToBase64String(parts) + "</DOCUMENT>");
            Dictionary<string, string> files = new SplitZTBFileUtil().SplitNXTBZipFile(tb);
            Assert.Equal("有数据需要导入", files["sqlite"]);
            Assert.Equal(File.ReadAllText(Path.Combine(dir, "databus", "gc01")), File.ReadAllText(files["gcFile"]));
            Assert.True(File.Exists(files["costFile"]));
        }

        /// <summary>
        /// 广西控制价文件（NoteContent 中 base64 的文件清单）解出 BD 包；招标文件 zip 中取出经济标清单
        /// </summary>
        [Fact]
        public void Base64NoteAndTenderZipGiveTheirBills()
        {
            byte[] bd = File.ReadAllBytes(Path.Combine(work, "samples", "multi", "zb.bdcqd"));
            string root = "<FileRoot><NoteFiles><NoteFile EliminateID=\"1\" NoteName=\"bd.zip\" FileName=\"bd.zip\"><Content>" + Convert.ToBase64String(bd) + "</Content></NoteFile></NoteFiles></FileRoot>";
            string kzj = Path.Combine(work, "kzj.GXKZJ");
            File.WriteAllText(kzj, "<Root><NoteContent>" + Convert.ToBase64String(Encoding.UTF8.GetBytes(root)) + "</NoteContent></Root>");
            string bdFile = new KzjOperate().SeparateBDFile(kzj, "DQGuangXi");
            Assert.Equal(bd, File.ReadAllBytes(bdFile));

            ZBFileInfo info = new ZBFileInfo();
            info.tmpPath = Path.Combine(work, "eco");
            string eco = info.GetEcoXml(Path.Combine(work, "samples", "tb.E6"));
            Assert.EndsWith("document.xml", eco);
        }

        /// <summary>在程序应用域里清标（同 QBPrepareInProgram），再按地区的设置一键导出到第 6 个参数的文件</summary>
        private static void ExportInProgram()
        {
            QBPrepareInProgram();
            string[] a = (string[])AppDomain.CurrentDomain.GetData("args");
            GlobalQingBiao.InitQBProInfo(GlobalQingBiao.gInfo.listQingBiaoInfo.Single(q => q.AreaCode == a[0]));
            new ImportExcel().ImportAll(a[5], 1);
        }

        /// <summary>
        /// 标段编号不是 BD001 的清单：新库导出的人材机单价比较（RcjDj）有各清单项；导出不平衡报价的地区（广州，旧库）的不平衡报价表有数值，重复编码的清单行各计一次
        /// </summary>
        [Fact]
        public void BillOfAnotherBiaoDuanExportsLaborPricesAndUnbalancedBid()
        {
            StartServer();
            string[] files = new[] { "zb.xml", "tb.xml", "kzj.xml" }.Select(f => Path.Combine(work, "samples", f)).Concat(new[] { Path.Combine(work, "qb.xls") }).ToArray();
            foreach (string file in files.Take(3))
            {
                File.WriteAllText(file, File.ReadAllText(file).Replace("BdBh=\"BD001\"", "BdBh=\"HZ-2025-031\""));
            }
            RunInProgram(ExportInProgram, new[] { "AREA_CODE", "441900" }.Concat(files).ToArray());
            Assert.Equal(7, ExportExcelTests.Rows(ExportExcelTests.Open(files[3]), "RcjDj").Count);

            //同一单位工程里同一编码的清单列作两行（矩形柱分作两半）：不平衡报价按行计，数值不变
            string half = "<QingDan Xh=\"3\" Lb=\"FBFX\" Bh=\"010502001001\" Mc=\"矩形柱\" Xmtz=\"C30 商品混凝土\" Dw=\"m3\" Sl=\"16.25\" Dj=\"800.00\" Hj=\"13000.00\" />";
            File.WriteAllText(files[1], Regex.Replace(File.ReadAllText(files[1]), "<QingDan [^>]*Dj=\"800.00\"[^>]*>", half + half));
            RunInProgram(ExportInProgram, new[] { "AREACODE1", "440100" }.Concat(files).ToArray());
            Assert.Equal("178774.50|81.88%|39500.00|18.09%|2.56%|26000.00|11.91%", string.Join("|", ExportExcelTests.Rows(ExportExcelTests.Open(files[3]), "不平衡报价").Select(r => r["数值"])));
        }
    }
}