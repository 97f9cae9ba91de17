using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using Alvorio.QB.QingBiaoHelper;
using Alvorio.QB.QingBiaoModel;
using Alvorio.QB.QingBiaoService;
using Alvorio.QB.ZLGLPicConvert;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using DSkin.Controls;
using Xunit;

namespace Alvorio.Tests
{
    /// <summary>
    /// 清标基础（004）：全局状态与设置资源、清标中心服务客户端、图片转PDF。
    /// 用到 REST_URL 端口与 GlobalQingBiao 的测试都放在这一组里，依次执行。
    /// </summary>
    [Collection("QingBiaoRest")]
    public class QingBiaoBaseTests : IDisposable
    {
        private static readonly string RestUrl = ConfigurationManager.AppSettings["REST_URL"];
        private static readonly string Base = AppDomain.CurrentDomain.BaseDirectory;
        private readonly string data = NewDir();
        private QingBiaoRest.RestServer server;

        public QingBiaoBaseTests()
        {
            foreach (string f in Directory.GetFiles(Path.Combine(Base, "data", "QingBiao")))
            {
                File.Copy(f, Path.Combine(data, Path.GetFileName(f)));
            }
        }

        public void Dispose()
        {
            if (server != null)
            {
                server.Stop();
            }
        }

        private static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "alvorio-qb-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private void StartServer()
        {
            server = new QingBiaoRest.RestServer(RestUrl, data);
            server.Start();
        }

        /// <summary>
        /// 在替身服务的下载目录里放一个带版本号的 DLL
        /// </summary>
        private string AddPackageDll(string package, string relPath)
        {
            string file = Path.Combine(data, "downloads", package, relPath);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.Copy(typeof(Newtonsoft.Json.JsonConvert).Assembly.Location, file);
            return FileVersionInfo.GetVersionInfo(file).FileVersion;
        }

        [Fact]
        public void InitQingBiaoFillsStateFromAreaServiceAndResources()
        {
            StartServer();
            Assert.True(GlobalQingBiao.InitQingBiao().isSuccess);

            Assert.Equal(new[] { "AREACODE1", "AREA_CODE" }, GlobalQingBiao.gInfo.listQingBiaoInfo.Select(a => a.AreaCode));
            Assert.Equal(2, GlobalQingBiao.gSet.Instance.AreasInfo.Count);
            Area cur = GlobalQingBiao.gSet.Instance.CurAreaInfo;
            Assert.Equal("AREA_CODE", cur.AreaCode);
            Assert.Equal("E6", cur.FileFilter);
            Assert.Equal("*.E6)|*.E6", cur.TBFileFilter);
            Assert.Equal("AREA_CODE", GlobalQingBiao.gPro.AreaCode);
            Assert.Equal("441900", GlobalQingBiao.gPro.CityCode);
            Assert.Equal("1001", GlobalQingBiao.gSet.LicenseID.QingBiaoServiceCode);

            QingBiao_Set_DQCheckInfo area = GlobalQingBiao.gSet.listDQCheckInfo.Single(c => c.XiaQu == "AREA_CODE");
            Assert.Contains(area.QingBiao_Set_DQCheckInfoMxLst, m => m.Mc == "清单记录遗漏" && m.Table == "LDJLYL" && m.ItemFrom == "BSJC" && m.IsVisibility);
            Assert.True(GlobalQingBiao.gSet.listNewDBCheckInfo.Single(n => n.AreaCode == "AREA_CODE").IsNewQb);
            Assert.Equal(1, GlobalQingBiao.gSet.listDQDecompress.Single().Jmfs);
            Assert.Equal(2, GlobalQingBiao.gSet.listDQXsdCheck.Count);

            QingBiao_Sql_NewCheck sql = GlobalQingBiao.gSql.newCheckSql;
            Assert.Equal("QD001", sql.listNewCheckSqlBsjc.Single(b => b.Table == "LDJLYL").ErrorCode);
            Assert.Contains("FROM QD_TB_QingDan", sql.listNewCheckSqlBsjc.Single(b => b.Table == "工程量清单").Sql);
            Assert.Equal(new[] { "TbZj", "TbCsf" }, sql.listNewCheckSqlKzj.Select(k => k.Type));
            Assert.Equal(new[] { "BiaoDuanDatabase", "BiaoDuanMessage" }, sql.listNewCheckSqlTbtz.Select(k => k.Type));
            Assert.Equal(13, GlobalQingBiao.gSql.oldCheckSql.listOldCheckSqlBsjc.Count);
        }

        [Fact]
        public void InitQingBiaoFallsBackQuietlyWithoutServer()
        {
            Assert.True(GlobalQingBiao.InitQingBiao().isSuccess);
            Assert.Empty(GlobalQingBiao.gInfo.listQingBiaoInfo);
            Assert.Equal("AREA_CODE", GlobalQingBiao.gSet.Instance.CurAreaInfo.AreaCode);
            Assert.Equal("", GlobalQingBiao.gSet.Instance.CurAreaInfo.FileFilter);
            Assert.Equal("", GlobalQingBiao.gPro.AreaCode);
            Assert.NotEmpty(GlobalQingBiao.gSet.listDQCheckInfo);
        }

        [Fact]
        public void UsageIsRecordedAndCountedAndUnpaidChargeIsRefused()
        {
            StartServer();
            GlobalQingBiao.InitQingBiao();
            BridgeInvokeHel bridge = new BridgeInvokeHel();

            LoginEntity login = bridge.Login("zhangsan", "123456", "127.0.0.1", "", "Linux", "1.0.0", "");
            Assert.False(bridge.CostVirtualMoney(login.UserGuid, "1", "AREA_CODE"));
            Assert.False(bridge.CostQingBiaoMoney(login.UserGuid, "1", "AREA_CODE"));

            GlobalQingBiao.gUser.UserGuid = login.UserGuid;
            Assert.True(bridge.LogUseQingBiao(login.UserGuid, "AREA_CODE", "1.0", "127.0.0.1", "", "Linux", "1.0.0", "", "0"));
            Service_QingBiaoUsage usage = new Service_QingBiaoUsage(new Dictionary<string, object>());
            Assert.True(usage.GetTask().Result);
            Assert.Equal(1, usage.Used);
            Assert.Equal(0, usage.Remain);
        }

        /// <summary>
        /// DownDllHelper 按 AppDomain.BaseDirectory + "Dll\\…" 拼路径：程序运行时它以分隔符结尾，
        /// 测试宿主给的没有，所以在以程序目录（带分隔符）为基目录的应用域里下载
        /// </summary>
        [Fact]
        public void DownloadDllUnpacksServerPackagesIntoProgramFolders()
        {
            string areaVersion = AddPackageDll("QB/AREA_CODE", "QDPDFWriterDlg.Dll");
            string pbVersion = AddPackageDll("PingBiaoQingBiao", "Dll/PingBiaoQingBiao.dll");
            AddPackageDll("ZTBCore", "Dll/ZTBCore.dll");
            AddPackageDll("XSD", "Common/Alvorio.XSDCheck.dll");
            string program = Base.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            foreach (string dir in new[] { "Dll", "Common" })
            {
                if (Directory.Exists(program + dir))
                {
                    Directory.Delete(program + dir, true);
                }
                Directory.CreateDirectory(program + dir);
            }
            StartServer();
            GlobalQingBiao.InitQingBiao();
            Assert.Equal(areaVersion, GlobalQingBiao.gInfo.listQingBiaoInfo.Single(a => a.AreaCode == "AREA_CODE").DllVersion);
            Assert.Equal(pbVersion, new BridgeInvokeHel().GetPingBiaoQingBiaoVersion());

            AppDomain domain = AppDomain.CreateDomain("program", null, new AppDomainSetup
            {
                ApplicationBase = program,
                ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile
            });
            try
            {
                domain.DoCallBack(DownloadInProgram);
                Assert.Equal("40 QDPDFWriterDlg.dll下载校验完成", domain.GetData("progress"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
            foreach (string file in new[] { "Dll/AREA_CODE/QDPDFWriterDlg.Dll", "Dll/PingBiaoQingBiao.dll", "Dll/ZTBCore.dll", "Common/Alvorio.XSDCheck.dll" })
            {
                Assert.Equal(pbVersion, DownDllHelper.GetVersion(program + file));
            }
            Assert.Empty(Directory.GetFiles(program + "Dll", "*.zip"));
        }

        private static void DownloadInProgram()
        {
            GlobalQingBiao.InitQingBiao();
            DSkinProgressBar bar = new DSkinProgressBar();
            DSkinLabel msg = new DSkinLabel(), percent = new DSkinLabel();
            DownDllHelper.DownloadDll(bar, msg, percent);
            AppDomain.CurrentDomain.SetData("progress", bar.Value + " " + msg.Text);
        }

        /// <summary>
        /// 服务出错、没有 response、response 缺少所读的键：调用都以失败告终
        /// </summary>
        [Theory]
        [InlineData(500, "{\"result\":{\"status\":\"error\",\"exception\":\"服务异常\"}}")]
        [InlineData(200, "{\"result\":{\"status\":\"error\",\"exception\":\"解密异常\"}}")]
        [InlineData(200, "{\"result\":{\"status\":\"success\"},\"checkResult\":{\"status\":\"success\"}}")]
        [InlineData(200, "{\"result\":{\"status\":\"success\"},\"checkResult\":{\"status\":\"success\"},\"response\":{\"data\":[]}}")]
        public void ServiceCallFailsOnErrorStatusMissingResponseOrMissingKey(int status, string reply)
        {
            HttpListener fake = new HttpListener();
            fake.Prefixes.Add(RestUrl);
            fake.Start();
            fake.BeginGetContext(Answer, null);
            void Answer(IAsyncResult ar)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = fake.EndGetContext(ar);
                    fake.BeginGetContext(Answer, null);
                }
                catch (Exception)
                {
                    return;
                }
                byte[] body = Encoding.UTF8.GetBytes(reply);
                ctx.Response.StatusCode = status;
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }
            try
            {
                Assert.ThrowsAny<Exception>(() => new BridgeInvokeHel().GetInitInfo2());
            }
            finally
            {
                fake.Close();
            }
        }

        [Fact]
        public void PicConvertPutsEachImageOnItsOwnPage()
        {
            string dir = NewDir();
            string[] images = { Path.Combine(dir, "a.png"), Path.Combine(dir, "b.png") };
            SaveImage(images[0], 400, 300);
            SaveImage(images[1], 200, 100);
            string pdf = Path.Combine(dir, "pics.pdf");

            new PicConvert().ConvertToPDF(images, dir, 400, 0, pdf);

            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(pdf);
            Assert.Equal(2, reader.NumberOfPages);
            Assert.Equal(300f, reader.GetPageSize(1).Width);
            Assert.Equal(225f, reader.GetPageSize(1).Height);
            Assert.Equal(150f, reader.GetPageSize(2).Height);
            reader.Close();
        }

        private static void SaveImage(string file, int width, int height)
        {
            using (Bitmap bmp = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.SteelBlue);
                }
                bmp.Save(file, ImageFormat.Png);
            }
        }
    }
}
