using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Alvorio.ZTBIntelligentEvaluation;
using Alvorio.ZTBIntelligentEvaluation.Common.ClmSpace;
using Alvorio.ZTBIntelligentEvaluation.DataBase;
using Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using Alvorio.ZTBIntelligentEvaluation.Evaluation.ZTBImport;
using Alvorio.ZTBIntelligentEvaluation.Model;
using Alvorio.ZTBIntelligentEvaluation.Util;
using Xunit;

namespace Alvorio.Tests
{
    /// <summary>OCR、项目经理查询与企业信用查询的本机替身（地址见 App.config）</summary>
    public class ZtbServices : IDisposable
    {
        public static readonly string DataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "ztb");
        /// <summary>评标的程序目录（标段、数据库与文件都在其下）</summary>
        public static readonly string AppDir = Path.Combine(Path.GetTempPath(), "ztb-tests-" + Guid.NewGuid().ToString("N"));
        private readonly OCRWeb.OcrServer ocr = new OCRWeb.OcrServer("http://127.0.0.1:3579/OCRWeb/");
        private readonly PMQuery.PMQueryServer pm = new PMQuery.PMQueryServer("http://127.0.0.1:3580/api/", Path.Combine(DataDir, "pm-projects.json"));
        private readonly CreditPortal.CreditPortalServer credit = new CreditPortal.CreditPortalServer("http://127.0.0.1:3581/afsfrontservice/", Path.Combine(DataDir, "credit.json"));

        public ZtbServices()
        {
            ocr.Start();
            pm.Start();
            credit.Start();
        }

        public void Dispose()
        {
            ocr.Stop();
            pm.Stop();
            credit.Stop();
            if (Directory.Exists(AppDir))
            {
                Directory.Delete(AppDir, true);
            }
        }
    }

    [Collection("ZTB全局缓存")]
    public class ZTBEvaluationTests : IClassFixture<ZtbServices>
    {
        private const string Company = "江苏恒远建设有限公司";
        private static readonly string AppDir = ZtbServices.AppDir;

        private static string Sample(string name)
        {
            return Path.Combine(ZtbServices.DataDir, name);
        }

        /// <summary>新开一次评标（README 中的例子同此）</summary>
        private static ZTBIntelEvalHelper NewSession()
        {
            return new ZTBIntelEvalHelper(Guid.NewGuid().ToString(), "评标专家", "127.0.0.1", "南京", "Linux", "1.0", "00-1A-2B-3C-4D-5E", "320000", AppDir);
        }

        private static DataView Query(ZTBIntelEvalHelper helper, string sql)
        {
            return helper.DBOptBase.ExecuteDataView(sql);
        }

        [Fact]
        public void ExecValuationImportsTenderBidAndSectionFiles()
        {
            ZTBIntelEvalHelper helper = NewSession();
            string biaoDuanGuid = helper.BiaoDuan.Value;
            helper.ZTBFileIntelEvalModel.ExecValuation(Sample("zb.xml"), Sample("tb.zip"), Sample("bd.xml"));

            Assert.True(File.Exists(Path.Combine(AppDir, "TempFiles", helper.DanWei.Value, biaoDuanGuid, "Config", "CalculatePrice.db")));
            Assert.Equal("综合评估法", Query(helper, "select ReviewMethod from PingBiao_BiaoDuan where BiaoDuanGuid='" + biaoDuanGuid + "'")[0][0]);
            DataView bidder = Query(helper, "select DanWeiName, TouBiaoTotal, WeiTuoRenName, IsBid from PingBiao_KaiBiaoTouBiao where DanWeiGuid='" + helper.DanWei.Value + "'");
            Assert.Equal(Company, bidder[0]["DanWeiName"]);
            Assert.Equal("9456000.00", bidder[0]["TouBiaoTotal"]);
            Assert.Equal("李明", bidder[0]["WeiTuoRenName"]);
            PingBiao_KaiBiaoTouBiao loaded = new PingBiao_KaiBiaoTouBiao { RowGuid = (string)Query(helper, "select RowGuid from PingBiao_KaiBiaoTouBiao")[0][0] };
            loaded.Select(helper.DBOptBase);
            Assert.Equal(Company, loaded.DanWeiName);
            DataView techFiles = Query(helper, "select FilePath from PingBiao_TB_TechFile where MarkGuid='05' and DanWeiGuid='" + helper.DanWei.Value + "'");
            Assert.Equal(1, techFiles.Count);
            Assert.True(File.Exists(AppDir + ((string)techFiles[0][0]).Substring(1)));
            Assert.Equal("zbwj.pdf", Query(helper, "select FileName from PingBiao_ZB_TechFile where Status='1'")[0][0]);
            // 标段文件的回标（清单）经清标插件导入 ConnStr 库
            DataView qingDan = new DBOperateBase(AppCore.ConnStr, ProviderType.Sqlite).ExecuteDataView("select MingCheng from QB_QingDan where BiaoDuanGuid='" + biaoDuanGuid + "' order by XuHao");
            Assert.Equal(new object[] { "平整场地", "砖基础" }, new[] { qingDan[0][0], qingDan[1][0] });
        }

        [Fact]
        public void ReviewListsComeFromTheImportedFiles()
        {
            ZTBIntelEvalHelper helper = NewSession();
            ZTBFileIntelEval eval = helper.ZTBFileIntelEvalModel;
            eval.ExecValuation(Sample("zb.xml"), Sample("tb.zip"), Sample("bd.xml"));

            List<OriginalWarnEntity> warns = eval.GetOriginalInfo();
            Assert.Equal("警告：本招标文件内容不得擅自修改，否则由此产生的后果自负", Assert.Single(warns).Details);
            Assert.Equal("第1页", warns[0].PageNo);

            BidFeatureEntity feature = Assert.Single(eval.GetBidFeatureInfo());
            Assert.Equal("00-1A-2B-3C-4D-5E", feature.TBMakeMacAddress);
            Assert.Equal("南京市鼓楼区第二中学教学楼改造工程", feature.PrjName);

            // 资质证书扫描件经 OCR 读出的有效期
            QualificationInfoEntity qualification = Assert.Single(eval.GetZiZhiExpDate());
            Assert.Equal("资质证书", qualification.ZiZhiName);
            Assert.Equal("2025年02月28日", qualification.ZiZhiExpDate);
            Assert.True(qualification.IfOutDate);

            PMProjectEntity project = Assert.Single(eval.GetPMProjects());
            Assert.Equal("南京市江宁区档案馆新建工程", project.ProjectName);
            Assert.Equal("未按规定履行安全生产管理职责", Assert.Single(eval.GetCompanyBadBehavior()).BadBehaviorTitle);
            Assert.Equal(new[] { "投标报价", "施工组织设计" }, eval.GetScoreAndBidInfo().ConvertAll(p => p.PFDName).ToArray());

            string tenderInfo = Path.Combine(AppDir, "zbxx.xml");
            File.WriteAllText(tenderInfo, "<root><招标文件信息 /></root>");
            Assert.True(new CheckUtil().CheckIsZhaoBiaoFile(tenderInfo));
            Assert.False(new CheckUtil().CheckIsZhaoBiaoFile(Sample("tb.xml")));
        }

        [Fact]
        public void BidFileInStreamedXmlFormIsImported()
        {
            ZTBIntelEvalHelper helper = NewSession();
            helper.ZTBFileIntelEvalModel.ExecValuation(Sample("zb.xml"), Sample("tb.xml"), Sample("no-such-bd.xml"));
            Assert.Equal(Company, Query(helper, "select DanWeiName from PingBiao_KaiBiaoTouBiao")[0][0]);
            Assert.Equal(1, Query(helper, "select * from PingBiao_TB_TechFile where MarkGuid='05'").Count);
        }

        [Fact]
        public void MissingTenderOrBidFileIsRefused()
        {
            ZTBFileIntelEval eval = NewSession().ZTBFileIntelEvalModel;
            Exception ex = Assert.Throws<Exception>(() => eval.ExecValuation(Sample("no-such-zb.xml"), Sample("tb.zip"), Sample("bd.xml")));
            Assert.Contains("no-such-zb.xml", ex.Message);
            ex = Assert.Throws<Exception>(() => eval.ExecValuation(Sample("zb.xml"), Sample("no-such-tb.zip"), Sample("bd.xml")));
            Assert.StartsWith("投标文件不存在", ex.Message);
        }

        [Fact]
        public void PdfWithoutTextHasNoWarnings()
        {
            Assert.Empty(new OriginalWarn(NewSession()).GetOriginalWarnInfo(Sample("blank.pdf"), "警告："));
        }
    }
}
