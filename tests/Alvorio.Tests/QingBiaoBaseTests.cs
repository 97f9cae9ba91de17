using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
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
using Alvorio.QB.ZLGLCommon;
using Alvorio.QB.ZLGLPicConvert;
using Alvorio.QB.ZLGLSenDog5;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using DSkin.Controls;
using Xunit;

namespace Alvorio.Tests
{
    /// <summary>
    /// 清标基础（004）：全局状态与设置资源、加密狗、清标中心服务客户端、图片转PDF、机器码。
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
            Stopwatch watch = Stopwatch.StartNew();
            Assert.True(GlobalQingBiao.InitQingBiao().isSuccess);
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(20));
            Assert.Empty(GlobalQingBiao.gInfo.listQingBiaoInfo);
            Assert.Equal("AREA_CODE", GlobalQingBiao.gSet.Instance.CurAreaInfo.AreaCode);
            Assert.Equal("", GlobalQingBiao.gSet.Instance.CurAreaInfo.FileFilter);
            Assert.Equal("", GlobalQingBiao.gPro.AreaCode);
            Assert.NotEmpty(GlobalQingBiao.gSet.listDQCheckInfo);
        }

        /// <summary>
        /// 查询语句在按说明建的检查库上执行，结果逐列放进清标模型（列类型须与属性类型一致）
        /// </summary>
        [Fact]
        public void SearchSqlReadsCheckDatabaseIntoModels()
        {
            string file = Path.Combine(data, "check.db");
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + file + ";Pooling=false"))
            {
                conn.Open();
                Exec(conn, @"create table CheckResult (ItemFrom TEXT, ErrorCode TEXT, DanWeiGCNo TEXT, DanWeiGCName TEXT, Bh TEXT, Mc TEXT, Summary TEXT, CheckType TEXT, Bz TEXT, StrRight TEXT, StrError TEXT, Xh TEXT, IsOK REAL, NumA TEXT, NumB TEXT, Bz2 TEXT);
                    create table QD_TB_QingDan (Row_ID REAL, BiaoDuanGuid TEXT, DanWeiGuid TEXT, DanWeiGCNo TEXT, DanWeiGCName TEXT, QdLb TEXT, Bh TEXT, Mc TEXT, Xmtz TEXT, Sl DECIMAL, Dw TEXT, Dj DECIMAL, Rgf DECIMAL, Clf DECIMAL, Jxf DECIMAL, Glf DECIMAL, JjcxId TEXT);
                    create table QD_CsXm_QingDan (DanWeiGuid TEXT, DanWeiGCNo TEXT, DanWeiGCName TEXT, lb TEXT, xh TEXT, mc TEXT, fl DECIMAL, Unit TEXT, je DECIMAL);
                    create table QD_TB_XiangMu (BiaoDuanGuid TEXT, DanWeiGuid TEXT, XmMc TEXT, ZbDl TEXT, TbDw TEXT, Zj DECIMAL, CsfHj DECIMAL);
                    create table QD_TB_DanWeiGc (Row_ID INTEGER, DanWeiGuid TEXT, DanWeiGCNo TEXT, DanWeiGCName TEXT, DogNum TEXT, MachineKey TEXT);
                    insert into CheckResult (ItemFrom, ErrorCode, Bh, Mc, IsOK) values ('DJHZ', 'QD004', '010101001001', '平整场地', 0);
                    insert into QD_TB_QingDan values (1, 'BD001', '2100001', '01', '土建', 'FBFX', '010101001001', '平整场地', '土壤类别：一类', 100.5, 'm2', 0, 1.5, 2.25, 0.5, 0.3, '');
                    insert into QD_TB_QingDan values (2, 'BD001', '2100001', '01', '土建', 'CSXM', '011701001001', '综合脚手架', '', 10, 'm2', 12.5, 1, 2, 3, 4, '1');
                    insert into QD_CsXm_QingDan values ('2100001', '01', '土建', '总价措施', '1', '安全文明施工费', 3.5, '项', 1200.75);
                    insert into QD_CsXm_QingDan values ('2100001', '01', '土建', '总价措施', '2', '夜间施工增加费', 1.0, '项', 0);
                    insert into QD_TB_XiangMu values ('BD001', '2100001', '综合楼工程', '某招标代理公司', '某建设公司', 98765.43, 1200.75);
                    insert into QD_TB_XiangMu values ('BD001', '2100002', '综合楼工程', '', '', 100000, 1500);
                    insert into QD_TB_DanWeiGc values (1, '2100001', '01', '土建', 'LOCK-001', '00-11-22-33-44-55');");
            }
            Assert.True(GlobalQingBiao.InitQingBiao().isSuccess);
            QingBiao_Sql_NewCheck sql = GlobalQingBiao.gSql.newCheckSql;
            Func<string, DataTable> run = s =>
            {
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + file + ";Pooling=false"))
                {
                    DataTable dt = new DataTable();
                    new SQLiteDataAdapter(s, conn).Fill(dt);
                    return dt;
                }
            };

            QD_TB_QingDan fbfx = ToList<QD_TB_QingDan>(run(sql.listNewCheckSqlBsjc.Single(b => b.Table == "工程量清单").Sql)).Single();
            Assert.Equal(100.5m, fbfx.Sl);
            Assert.Equal(1d, fbfx.Row_ID);
            Assert.Equal("12.5", ToList<QD_TB_QingDan>(run(sql.listNewCheckSqlBsjc.Single(b => b.Table == "措施项目清单").Sql)).Single().Dj.ToString());
            Assert.Equal("夜间施工增加费", ToList<QD_CsXm_QingDan>(run(sql.listNewCheckSqlBsjc.Single(b => b.Table == "措施项目").Sql)).Single().mc);
            QD_Data_Errors error = ToList<QD_Data_Errors>(run("SELECT * From CheckResult WHERE ItemFrom in ('LDJLYL','DJHZ')")).Single();
            Assert.Contains(error.ErrorCode, sql.listNewCheckSqlBsjc.Single(b => b.Table == "DJHZ").ErrorCode);
            Assert.Equal(0d, error.IsOK);

            DataTable zj = run(sql.listNewCheckSqlKzj.Single(k => k.Type == "TbZj").Sql);
            Assert.Equal("TBZJ", zj.Rows[0][0]);
            Assert.Equal(100000d, Convert.ToDouble(zj.Rows[1][1].ToString()));
            DataTable bd = run(sql.listNewCheckSqlTbtz.Single(k => k.Type == "BiaoDuanDatabase").Sql);
            Assert.Equal(new[] { "TBZJ|综合楼工程|98765.43", "ZBDL|综合楼工程|某招标代理公司", "TBDW|综合楼工程|某建设公司" },
                bd.Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1] + "|" + r[2]));
            DataRow msg = run(sql.listNewCheckSqlTbtz.Single(k => k.Type == "BiaoDuanMessage").Sql).Rows[0];
            Assert.Equal("01|土建|LOCK-001|00-11-22-33-44-55", string.Join("|", msg.ItemArray));
        }

        private static void Exec(SQLiteConnection conn, string sql)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 与清标引擎读结果的方式相同：同名列的值原样赋给属性
        /// </summary>
        private static List<T> ToList<T>(DataTable dt) where T : new()
        {
            return dt.Rows.Cast<DataRow>().Select(row =>
            {
                T item = new T();
                foreach (var p in typeof(T).GetProperties().Where(p => dt.Columns.Contains(p.Name) && row[p.Name] != DBNull.Value))
                {
                    p.SetValue(item, row[p.Name], null);
                }
                return item;
            }).ToList();
        }

        [Fact]
        public void Sense5AnswersNoDongle()
        {
            GlobalQingBiao.InitQingBiao();
            Assert.NotEqual(0, Sense5.GetSense5Key(null));
            string dwName = "";
            Assert.NotEqual(0u, Sense5.GetDWName(ref dwName));
            Assert.Equal("", dwName);
        }

        [Fact]
        public void AccountQuestionsUsageAndBillingAreAnsweredByServer()
        {
            StartServer();
            GlobalQingBiao.InitQingBiao();
            BridgeInvokeHel bridge = new BridgeInvokeHel();

            LoginEntity login = bridge.Login("zhangsan", "123456", "127.0.0.1", "", "Linux", "1.0.0", "");
            Assert.True(login.IfLoginSuccess);
            Assert.Equal("8c6f2a51-4d0e-4a7b-9f3e-2b1d5c7a9e01", login.UserGuid);
            Assert.Equal("张三", login.UserName);
            Assert.False(bridge.Login("zhangsan", "wrong", "127.0.0.1", "", "Linux", "1.0.0", "").IfLoginSuccess);

            Assert.Equal(new[] { "q-001", "q-002" }, bridge.GetQuestionInfos(login.UserGuid).Select(q => q.RowGuid));
            Assert.Equal("0", bridge.GetUserMoney(login.UserGuid).UserMoney);
            Assert.False(bridge.CostVirtualMoney(login.UserGuid, "1", "AREA_CODE"));
            Assert.False(bridge.CostQingBiaoMoney(login.UserGuid, "1", "AREA_CODE"));

            GlobalQingBiao.gUser.UserGuid = login.UserGuid;
            Assert.True(bridge.LogUseQingBiao(login.UserGuid, "AREA_CODE", "1.0", "127.0.0.1", "", "Linux", "1.0.0", "", "0"));
            string record = File.ReadAllText(Directory.GetFiles(Path.Combine(data, "usage")).Single());
            Assert.Contains("\"Kind\": \"清标\"", record);
            Assert.Contains(login.UserGuid, record);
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

        [Fact]
        public void FunctionGivesMachineKeyFromConfiguredCa()
        {
            string dir = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(Base);
            try
            {
                Function function = new Function();
                string key = function.GetMachineKey();
                Assert.Matches("^[0-9A-F]{32}$", key);
                Assert.Equal(key, function.GetMachineKey());
            }
            finally
            {
                Directory.SetCurrentDirectory(dir);
            }
        }
    }
}
