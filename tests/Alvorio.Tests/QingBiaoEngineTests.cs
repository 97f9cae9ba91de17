using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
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
                if (GlobalQingBiao.gPro.IsNewQb)
                {
                    result.AddRange(date.DicQDDataErrors.SelectMany(d => d.Value.Select(e => Row(d.Key, e.DanWeiGCNo, e.Bh, e.Mc, e.StrRight, e.StrError))));
                    result.Add("未计价 " + date.listQDTBQingDan.Count + "，投标单位 " + date.gTbtz_Qdxx.qdtbdw + "，加密锁 "
                        + string.Join(",", date.gTbtz_Qdxx.listTbTz_QingDanMessage.Select(m => m.Qdjmssh)) + "，总价 " + string.Join(",", date.listKzjBj_TbZj));
                }
                else
                {
                    result.AddRange(date.listQingDanAccordCheck.Select(e => Row(e.ErrorType, e.DanWeiGCNo, e.QingDanNO, e.QingDanName, e.RightContent, e.ErrorContent)));
                    result.Add("未计价 " + date.listQingDanItem.Count + "，投标单位 " + date.gTbtz_Qdxx.qdtbdw + "，加密锁 "
                        + string.Join(",", date.gTbtz_Qdxx.listTbTz_QingDanMessage.Select(m => m.Qdjmssh)) + "，总价 " + string.Join(",", date.listKzjBj_TbZj));
                }
                result.Add("结果表 " + string.Join(",", GlobalQingBiao.gSet.showDQCheckInfo.Select(c => c.Table + "=" + QingBiaoCommonHelper.getCheckItemResultCnt(c.Table))));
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
        /// 新库（QdHandle）、旧库（地区清单插件 + 旧版清标）与分册清单导入（南宁 .bdcqd）：结果都恰为埋下的六处错误；XSD 由清标时下载
        /// </summary>
        [Theory]
        [InlineData("AREA_CODE", "441900", "zb.xml", "tb.E6", "未计价 0，投标单位 东莞市恒基建筑工程有限公司，加密锁 QD-LOCK-0001,QD-LOCK-0002，总价 218337.5,239800,-0.09")]
        [InlineData("AREACODE1", "440100", "zb.xml", "tb.xml", "未计价 0，投标单位 东莞市恒基建筑工程有限公司，加密锁 QD-LOCK-0001,QD-LOCK-0002，总价 218337.5,239800,-0.09")]
        [InlineData("A06A0122", "450100", "multi/zb.bdcqd", "multi/tb/ZBDJInfo.XML", "未计价 0，投标单位 ，加密锁 QD-LOCK-0001,QD-LOCK-0002，总价 218337.5,239800,-0.09")]
        public void QBPrepareFindsExactlyThePlantedFaults(string area, string city, string zb, string tb, string summary)
        {
            StartServer();
            string samples = Path.Combine(work, "samples");
            string[] result = QBPrepare(area, city, Path.Combine(samples, zb), Path.Combine(samples, tb), Path.Combine(samples, "kzj.xml"));

            Assert.Equal("True 100 100%", result[0]);
            Assert.Equal(PlantedFaults, result.Skip(1).Take(result.Length - 3));
            Assert.Equal(summary, result[result.Length - 2]);
            Assert.Equal("结果表 LDJLYL=1,LDJLDY=1,LDJLCF=0,GCLBYZ=1,WJJ=0,DJHZ=0,DJJSZ=1,HJJC=1,DJPG=1,HBCF=0,工程量清单=0,措施项目=2", result[result.Length - 1]);
            Assert.True(File.Exists(Program + area + "/1.0/GB50500-2013.xsd"));
        }
    }
}
