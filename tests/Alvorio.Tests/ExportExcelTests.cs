using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Alvorio.QB.QingBiaoBizlogic;
using Alvorio.QB.QingBiaoHelper;
using Alvorio.QB.QingBiaoModel;
using Alvorio.QB.ZLGLEntity;
using Alvorio.ZTBIntelligentEvaluation.Common.ClmSpace;
using Alvorio.ZTBIntelligentEvaluation.DataBase;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace Alvorio.Tests
{
    /// <summary>
    /// 清标结果导出Excel（004 ImportExcel、ExportToExcel）：一键导出、基础检查项导入模本、各单项表
    /// </summary>
    [Collection("QingBiaoRest")]
    public class ExportExcelTests
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "alvorio-xls-" + Guid.NewGuid().ToString("N"));

        public ExportExcelTests()
        {
            Directory.CreateDirectory(dir);
        }

        /// <summary>
        /// 工作表的数据行（第1行为表名，第2行为列名）：按列名取值
        /// </summary>
        internal static List<Dictionary<string, string>> Rows(IWorkbook book, string sheetName)
        {
            ISheet sheet = book.GetSheet(sheetName);
            Assert.True(sheet != null, "缺少工作表：" + sheetName);
            IRow header = sheet.GetRow(1);
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            for (int r = 2; r <= sheet.LastRowNum; r++)
            {
                rows.Add(header.Cells.ToDictionary(c => c.StringCellValue, c => sheet.GetRow(r).GetCell(c.ColumnIndex).ToString()));
            }
            return rows;
        }

        internal static IWorkbook Open(string file)
        {
            using (FileStream fs = File.OpenRead(file))
            {
                return new HSSFWorkbook(fs);
            }
        }

        [Fact]
        public void ImportAllWritesEachCheckTableWithTotalsControlPriceAndBillInfo()
        {
            string db = Path.Combine(dir, "QingBiao.db");
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + db + ";Pooling=false"))
            {
                conn.Open();
                new SQLiteCommand(@"create table CheckResult (ItemFrom TEXT, ErrorCode TEXT, DanWeiGCNo TEXT, DanWeiGCName TEXT, Bh TEXT, Mc TEXT, Summary TEXT, CheckType TEXT, Bz TEXT, StrRight TEXT, StrError TEXT, Xh TEXT, IsOK REAL, NumA TEXT, NumB TEXT, Bz2 TEXT);
                    create table QD_TB_QingDan (Row_ID REAL, BiaoDuanGuid TEXT, DanWeiGuid TEXT, DanWeiGCNo TEXT, DanWeiGCName TEXT, QdLb TEXT, Bh TEXT, Mc TEXT, Xmtz TEXT, Sl DECIMAL, Dw TEXT, Dj DECIMAL, Rgf DECIMAL, Clf DECIMAL, Jxf DECIMAL, Glf DECIMAL, JjcxId TEXT);
                    create table QD_CsXm_QingDan (DanWeiGuid TEXT, DanWeiGCNo TEXT, DanWeiGCName TEXT, lb TEXT, xh TEXT, mc TEXT, fl DECIMAL, Unit TEXT, je DECIMAL);
                    create table QD_TB_XiangMu (BiaoDuanGuid TEXT, DanWeiGuid TEXT, XmMc TEXT, ZbDl TEXT, TbDw TEXT, Zj DECIMAL, CsfHj DECIMAL);
                    create table QD_TB_DanWeiGc (Row_ID INTEGER, DanWeiGuid TEXT, DanWeiGCNo TEXT, DanWeiGCName TEXT, DogNum TEXT, MachineKey TEXT);
                    insert into CheckResult (ItemFrom, ErrorCode, DanWeiGCName, Bh, Mc, Summary, IsOK) values ('LDJLYL', 'QD001', '土建', '010101001001', '平整场地', '招标清单有而投标清单无', 1);
                    insert into CheckResult (ItemFrom, ErrorCode, DanWeiGCName, Bh, Mc, Summary, IsOK) values ('LDJLYL', 'QD001', '土建', '010101002001', '挖一般土方', '招标清单有而投标清单无', 1);
                    insert into CheckResult (ItemFrom, ErrorCode, DanWeiGCName, Bh, Mc, Summary, IsOK) values ('DJHZ', 'QD004', '土建', '010101003001', '挖沟槽土方', '单价为0', 0);
                    insert into QD_TB_QingDan values (1, 'BD001', '2100001', '01', '土建', 'FBFX', '010101003001', '挖沟槽土方', '', 20, 'm3', 0, 0, 0, 0, 0, '');
                    insert into QD_TB_QingDan values (2, 'BD001', '2100001', '01', '土建', 'FBFX', '010101004001', '挖基坑土方', '', 10, 'm3', 36, 10, 20, 3, 3, '');
                    insert into QD_TB_QingDan values (2, 'BD001', '2100002', '01', '土建', 'FBFX', '010101004001', '挖基坑土方', '', 10, 'm3', 40, 10, 25, 2, 3, '');
                    insert into QD_CsXm_QingDan values ('2100001', '01', '土建', '总价措施', '1', '安全文明施工费', 3.5, '项', 0);
                    insert into QD_TB_XiangMu values ('BD001', '2100001', '综合楼工程', '某招标代理公司', '某建设公司', 90000, 1200.75);
                    insert into QD_TB_XiangMu values ('BD001', '2100002', '综合楼工程', '', '', 100000, 1500);
                    insert into QD_TB_DanWeiGc values (1, '2100001', '01', '土建', 'LOCK-001', '00-11-22-33-44-55');", conn).ExecuteNonQuery();
            }
            Assert.True(GlobalQingBiao.InitQingBiao().isSuccess);
            GlobalQingBiao.gPro.AreaCode = "AREA_CODE";
            QingBiaoCommonHelper.GetShowQBCheckPoint("AREA_CODE");
            DBOperateBase dbBase = new DBOperateBase("Data Source=" + db + ";Pooling=false", ProviderType.Sqlite);
            NewQingBiaoDataHelper.GetQingBiaoDate(dbBase, true);
            NewQingBiaoDataHelper.BiddingFeature(dbBase);

            string file = Path.Combine(dir, "导出文件.xls");
            new ImportExcel().ImportAll(file, 1);

            IWorkbook book = Open(file);
            Dictionary<string, string> totals = Rows(book, "报价格式清单汇总").ToDictionary(r => r["序号"], r => r["数量"]);
            Assert.Equal(GlobalQingBiao.gSet.showDQCheckInfo.Select(c => c.Mc), totals.Keys);
            Assert.Equal("2", totals["清单记录遗漏"]);
            Assert.Equal("1", totals["单价和合价为0的清单"]);
            Assert.Equal("0", totals["清单记录重复"]);
            foreach (QingBiao_Set_DQCheckInfoMx item in GlobalQingBiao.gSet.showDQCheckInfo)
            {
                Assert.Equal(totals[item.Mc], Rows(book, item.Mc).Count.ToString());
            }
            Assert.Equal(new[] { "010101001001", "010101002001" }, Rows(book, "清单记录遗漏").Select(r => r["项目编码"]));
            Assert.Equal("挖沟槽土方", Rows(book, "工程量清单").Single()["项目名称"]);
            Assert.Equal("安全文明施工费", Rows(book, "措施项目").Single()["项目名称"]);

            Dictionary<string, string> zj = Rows(book, "投标报价汇总").ToDictionary(r => r["项目"], r => r["数值"]);
            Assert.Equal("90000", zj["投标总价"]);
            Assert.Equal("100000", zj["控制总价"]);
            Assert.Equal("-0.10", zj["下浮率"]);
            Dictionary<string, string> dj = Rows(book, "投标报价").Single(r => r["项目编码"] == "010101004001");
            Assert.Equal("36", dj["投标综合单价"]);
            Assert.Equal("40", dj["控制价综合单价"]);
            Assert.Equal("-0.20", Rows(book, "RcjDj").Single(r => r["项目编码"] == "010101004001")["材料费"]);
            Assert.Equal("1200.75", Rows(book, "CsfHj").First()["MARK"]);

            Dictionary<string, string> qdxx = Rows(book, "清单信息").Single();
            Assert.Equal("LOCK-001", qdxx["清单加密锁号"]);
            Assert.Equal("00-11-22-33-44-55", qdxx["机器MAC地址"]);
            Assert.Equal("90000", qdxx["投标总价"]);
        }

        /// <summary>
        /// 旧库清标的结果在清单标准化检测（错误类型为检查项名称）、清单项目列表、措施项目清单项目里
        /// </summary>
        [Fact]
        public void ImportAllTakesOldEngineResultsFromTheirOwnLists()
        {
            GlobalQingBiao.gPro = new QingBiao_Pro { IsEcoCheck = true, IsNewQb = false };
            GlobalQingBiao.gSet = new QingBiao_Set
            {
                showDQCheckInfo = new[] { "LDJLYL|清单记录遗漏", "LDJLCF|清单记录重复", "工程量清单|工程量清单", "措施项目|措施项目" }
                    .Select(t => new QingBiao_Set_DQCheckInfoMx { Table = t.Split('|')[0], Mc = t.Split('|')[1], IsVisibility = true, ItemFrom = "BSJC" }).ToList()
            };
            GlobalQingBiao.gDate = new QingBiao_Date();
            GlobalQingBiao.gDate.listQingDanAccordCheck.Add(new QingBiao_Date_QingDanAccordCheck { QingDanNO = "010101001001", ErrorType = "清单记录遗漏" });
            GlobalQingBiao.gDate.listQingDanAccordCheck.Add(new QingBiao_Date_QingDanAccordCheck { QingDanNO = "010101002001", ErrorType = "清单记录重复" });
            GlobalQingBiao.gDate.listQingDanItem.Add(new QingBiao_Date_QingDanItem { QingDanNO = "010101003001", QingDanName = "挖沟槽土方", Quantity = "20", ZongHeUnitPrice = "0" });
            GlobalQingBiao.gDate.listMeasuresXMCheck.Add(new QingBiao_Date_MeasuresXMCheck { mc = "安全文明施工费", je = "1200.75" });

            string file = Path.Combine(dir, "旧库.xls");
            new ImportExcel().ImportAll(file, 1);

            IWorkbook book = Open(file);
            Assert.Equal("1|1|1|1", string.Join("|", Rows(book, "报价格式清单汇总").Select(r => r["数量"])));
            Assert.Equal("010101002001", Rows(book, "清单记录重复").Single()["项目编码"]);
            Assert.Equal("挖沟槽土方|20", string.Join("|", Rows(book, "工程量清单").Single()["项目名称"], Rows(book, "工程量清单").Single()["工程量"]));
            Assert.Equal("1200.75", Rows(book, "措施项目").Single()["金额"]);
        }

        [Fact]
        public void CheckItemTemplateHasTheRowsAndValueColumnTheParameterImportReads()
        {
            string file = Path.Combine(dir, "基础检查项导入模本.xls");
            new ImportExcel().ExportExcelCommonNameModel(file, 1);

            ISheet sheet = Open(file).GetSheet("参数检查表");
            Assert.Equal(new[] { "序号", "参数名称", "参数值" }, sheet.GetRow(1).Cells.Select(c => c.StringCellValue));
            // CheckData_CanshuErr 自第3行起按行读第3列：工程名称、标段名称、分部名称、工程类型……计价方式、是否项目管理招标、电缆类型、编辑系数
            Assert.Equal(12, sheet.LastRowNum);
            Assert.Equal("工程名称", sheet.GetRow(2).GetCell(1).StringCellValue);
            Assert.Equal("工程类型", sheet.GetRow(5).GetCell(1).StringCellValue);
            Assert.StartsWith("计价方式", sheet.GetRow(9).GetCell(1).StringCellValue);
            Assert.StartsWith("电缆类型", sheet.GetRow(11).GetCell(1).StringCellValue);
            Assert.Equal("编辑系数", sheet.GetRow(12).GetCell(1).StringCellValue);
            Assert.All(Enumerable.Range(2, 11), r => Assert.Equal("", sheet.GetRow(r).GetCell(2).ToString()));
        }

        [Fact]
        public void SingleSheetsCarryBadBehaviourWarningsProjectManagersBidFeaturesAndCheckPointErrors()
        {
            GlobalQingBiao.gPro = new QingBiao_Pro { IsEcoCheck = true };
            GlobalQingBiao.gSet = new QingBiao_Set { showDQCheckInfo = new List<QingBiao_Set_DQCheckInfoMx>() };
            GlobalQingBiao.gDate = new QingBiao_Date();
            GlobalQingBiao.gDate.listBadBehavior.Add(new BadBehaviorEntity { Xu = 1, BadBehaviorTitle = "串通投标", PubDate = "2023-05-01" });
            GlobalQingBiao.gDate.listOriginalWarn.Add(new OriginalWarnEntity { Xu = 1, PageNo = "12", Details = "报价低于成本" });
            GlobalQingBiao.gDate.listPMProject.Add(new PMProjectEntity { Xu = 1, ProjectName = "某在建道路工程", PMName = "张三", GongQi = "180" });
            GlobalQingBiao.gDate.listBidFeature.Add(new BidFeatureEntity { PrjName = "综合楼工程", DanWeiName = "某建设公司", DaiLiName = "某招标代理公司" });
            GlobalQingBiao.gDate.gTbtz_Qdxx.listTbTz_QingDanMessage = new List<QingBiao_Data_TbTz_QingDanMessage>
            {
                new QingBiao_Data_TbTz_QingDanMessage { DwgcNo = "01", Dwgc = "土建", Qdjmssh = "LOCK-001" }
            };

            ImportExcel import = new ImportExcel();
            DataTable pm = import.Sheet_xmjlzj();
            Assert.Equal("张三|某在建道路工程|180", string.Join("|", pm.Rows[0]["项目经理姓名"], pm.Rows[0]["项目名称"], pm.Rows[0]["工期"]));
            DataTable errors = import.GetAnBiaoErrDatilaTable(new QingBiao_Data_AnBiaoErrDetail
            {
                ErrType = "101",
                listAnBiaoErrDetail = new List<CheckPointError> { new CheckPointError { CheckPointType = "101", CheckPointName = "投标人名称", ErrorSummary = "正文出现投标人名称" } }
            });
            Assert.Equal("detail101", errors.TableName);
            Assert.Equal("投标人名称|正文出现投标人名称", errors.Rows[0]["检查点编码"] + "|" + errors.Rows[0]["正文检查内容"]);

            string file = Path.Combine(dir, "单项.xls");
            import.GetQYXYExcel();
            import.ImportAll(file, 1);
            IWorkbook book = Open(file);
            Assert.Equal("串通投标|2023-05-01", string.Join("|", Rows(book, "QYXY").Single().Values));
            Assert.Equal("报价低于成本", Rows(book, "YJTX").Single()["预警内容"]);
            ISheet bsxx = book.GetSheet("报送信息");
            Assert.Equal("综合楼工程", bsxx.GetRow(2).GetCell(1).StringCellValue);
            Assert.Equal("某建设公司", bsxx.GetRow(6).GetCell(1).StringCellValue);
            Assert.Equal("LOCK-001", bsxx.GetRow(14).GetCell(2).StringCellValue);
        }
    }
}
