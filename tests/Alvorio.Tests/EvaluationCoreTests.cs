using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using Alvorio.ZTBIntelligentEvaluation.Common;
using Alvorio.ZTBIntelligentEvaluation.Common.ClmSpace;
using Alvorio.ZTBIntelligentEvaluation.Common.ScriptCalc;
using Alvorio.ZTBIntelligentEvaluation.Contract;
using Alvorio.ZTBIntelligentEvaluation.DataBase;
using Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using Alvorio.ZTBIntelligentEvaluation.Evaluation.BaoJiaCalc;
using Alvorio.ZTBIntelligentEvaluation.Evaluation.BaoJiaCalc.RegionIndividuation;
using Xunit;

namespace Alvorio.Tests
{
    [Collection("ZTB全局缓存")]
    public class EvaluationCoreTests
    {
        // 三家投标人的报价，招标控制价 1,000,000，价格分满分 30
        private static readonly decimal[] Prices = { 880000M, 940000M, 1180000M };

        private static DataView Bidders(params decimal[] prices)
        {
            List<CalcDanWeiEntity> list = new List<CalcDanWeiEntity>();
            for (int i = 0; i < prices.Length; i++)
            {
                list.Add(new CalcDanWeiEntity { DanWeiGuid = "DW" + i, DanWeiName = "投标单位" + i, TouBiaoPrice = prices[i] });
            }
            return Convert4DtAndList.ListToDt(list).DefaultView;
        }

        private static FormulaInfo Formula(string text, string paramValues)
        {
            FormulaInfo info = new FormulaInfo("", 1, "报价公式", text, "", "", "");
            info.ParamValues = paramValues;
            return info;
        }

        /// <summary>按公式算基准价与各家得分，返回 [基准价, 得分...]，steps 为最后一家的计算过程</summary>
        private static decimal[] Calc(string baseText, string baseParams, string kouFenText, string kouFenParams, out BiaoJiaCalcHelper helper, out string steps)
        {
            helper = new BiaoJiaCalcHelper(30M, Formula(baseText, baseParams), Formula(kouFenText, kouFenParams));
            decimal[] result = new decimal[Prices.Length + 1];
            result[0] = helper.CalcBasePrice(Bidders(Prices), new Dictionary<string, object> { { "ControlPrice", 1000000M } });
            steps = null;
            for (int i = 0; i < Prices.Length; i++)
            {
                result[i + 1] = helper.CalcEconMark(Prices[i], result[0], new Dictionary<string, object> { { "DanWeiGuid", "DW" + i } });
                steps = helper.KouFenBaoJiaCalc.GetCalcInfo();
            }
            return result;
        }

        [Fact]
        public void PriceScoreMatchesHandCalculation()
        {
            BiaoJiaCalcHelper helper;
            string steps;
            // 区间平均：均值 1,000,000，85%~115% 内为 880,000 与 940,000，基准价 910,000；线性：低于每 1% 扣 0.5，高于每 1% 扣 1
            decimal[] r = Calc("区间平均(A,B,C,D,E)", "A:85,B:115,C:3,D:1,E:1", "线性(A,B)", "A:0.5,B:1", out helper, out steps);
            Assert.Equal(new[] { 910000M, 28.35M, 26.70M, 0.33M }, r);
            Assert.Contains("线性(0.5,1)", steps);

            // 去极平均：去掉最高、最低各 1 家后 940,000 × 95% = 893,000；步进：高于每 1% 扣 0.5，低于每 1% 扣 0.25
            r = Calc("去极平均(A,B,C,D)", "A:3,B:1,C:1,D:95", "步进(A,B,C,D)", "A:1,B:0.5,C:1,D:0.25", out helper, out steps);
            Assert.Equal(new[] { 893000M, 29.64M, 27.37M, 13.93M }, r);
            Assert.Equal(32.14M, helper.KouFenBaoJiaCalc.GetChaElv());
            Assert.Contains("步进(1,0.5,1,0.25)", steps);
        }

        [Fact]
        public void AnHuiAreaUsesAnHuiFormulas()
        {
            ZTBIntelligentEvaluationGlobalCache.Instance.AreaCode = PublicRes.STRAnHuiCode;
            try
            {
                BiaoJiaCalcHelper helper;
                string steps;
                // 不足 5 家：全部均值 1,000,000 × 0.95；扣分为偏差率 × 0.5
                decimal[] r = Calc("安徽平均下浮(A)", "A:0.95", "安徽偏差率(A)", "A:0.5", out helper, out steps);
                Assert.IsType<BiaoJiaCalc_AnHui>(helper.KouFenBaoJiaCalc);
                Assert.Equal(new[] { 950000M, 26.32M, 29.47M, 17.89M }, r);
                Assert.False(string.IsNullOrEmpty(steps));
                // 没有不低于参数价 90% 的报价：基准价只取参数价的加权
                r = Calc("安徽去极加权(A,B,C)", "A:1400000,B:50,C:1", "安徽偏差率(A)", "A:0.5", out helper, out steps);
                Assert.Equal(700000M, r[0]);
            }
            finally
            {
                ZTBIntelligentEvaluationGlobalCache.Instance.AreaCode = null;
            }
        }

        [Fact]
        public void PriceScoreRuleBranches()
        {
            // 无投标人：基准价为 0
            BiaoJiaCalc calc = new BiaoJiaCalc("");
            Assert.Equal(0M, calc.GetJJZ(Bidders(), 1000000M, "去极平均(3,1,1,95)"));
            // 扣分超过满分时得分为 0
            Assert.Equal(0M, new BiaoJiaCalc("").GetEconMark(30M, 910000M, 1180000M, "DW2", "线性(0.5,2)"));
            // 未知的公式函数报错
            Assert.ThrowsAny<Exception>(() => new BiaoJiaCalc("").GetJJZ(Bidders(Prices), 1000000M, "没有的函数(1)"));
        }

        [Fact]
        public void ScriptCalcEvaluatesVariablesAndFunctions()
        {
            Dictionary<string, decimal> vars = new Dictionary<string, decimal> { { "A", 6M }, { "满分", 4M } };
            ScriptCalc.VariableEventHandler handler = (ref string name, ref decimal value, ref short accept) =>
            {
                if (name.StartsWith("MAX("))
                {
                    value = decimal.MinValue;
                    foreach (string arg in name.Substring(4, name.Length - 5).Split(','))
                    {
                        value = Math.Max(value, vars.ContainsKey(arg) ? vars[arg] : decimal.Parse(arg));
                    }
                    accept = 1;
                }
                else if (vars.ContainsKey(name))
                {
                    value = vars[name];
                    accept = 1;
                }
            };
            Assert.Equal(18M, ScriptCalc.CalcStr("(A+满分)*2-MAX(A,3)/3", handler));
            Assert.Equal(-20M, ScriptCalc.CalcStr("-(A+满分)*2", handler));

            ScriptCalc calc = new ScriptCalc();
            calc.Variable += handler;
            calc.Function("A*2-满分");
            Assert.Equal(8M, calc.Val);
        }

        [Fact]
        public void BasicProgramRunsLoopIfAndArithmetic()
        {
            string prog = string.Join("\r\n", new[]
            {
                "s = 0",
                "t = 20 - 8 / 2 / 2",
                "for i = 1 to 5",
                "if i % 2 = 1 then",
                "s = s + i * 2",
                "else",
                "s = s - 1",
                "endif",
                "next",
                "for j = 3 to 1",
                "s = s + 100",
                "next",
                "print \"s=\";s;\"t=\";t",
                "end"
            });
            BasicInterpreter basic = new BasicInterpreter(prog);
            basic.Run();
            Assert.Equal("", basic.ErrOutPut);
            Assert.Equal("s= 16 t= 18", basic.OutPut);
            Assert.Equal(6, basic.Variables["i"].Val);

            // 只用 LF 换行、末行不换行；倒数的循环；跳过的块里有嵌套的 if
            basic = new BasicInterpreter("n = 0\nfor k = 3 to 1 step -1\nif k = 2 then\nif n = 0 then\nn = 100\nendif\nelse\nn = n + k\nendif\nnext\nm = n");
            basic.Run();
            Assert.Equal("", basic.ErrOutPut);
            Assert.Equal(4, basic.Variables["m"].Val);
        }

        [Fact]
        public void BiaoDuanRowRoundTripsOnSQLite()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            DBOperateBase db = new DBOperateBase("Data Source=" + file + ";Pooling=true;FailIfMissing=false", ProviderType.Sqlite);
            db.ExecuteNonQuery("CREATE TABLE PingBiao_BiaoDuan (RowGuid TEXT PRIMARY KEY, BiaoDuanGuid TEXT, BiaoDuanNo TEXT, BiaoDuanName TEXT, KaiBiaoDate TEXT, JianSheDw TEXT, ZhaoBiaoDL TEXT, ProjectName TEXT)");

            new PingBiao_BiaoDuan { RowGuid = "R1", BiaoDuanGuid = "BD1", BiaoDuanNo = "2024-001", BiaoDuanName = "一标段", ProjectName = "道路工程" }.Insert(db);
            DBCmdParameter byGuid = new DBCmdParameter { FieldName = "BiaoDuanGuid", DbType = DbType.String, Value = "BD1" };
            PingBiao_BiaoDuan row = PingBiao_BiaoDuan.QueryOne(db, "", byGuid);
            Assert.Equal("一标段", row.BiaoDuanName);
            Assert.Equal("道路工程", row.ProjectName);

            row.BiaoDuanName = "二标段";
            row.Update(db);
            List<PingBiao_BiaoDuan> rows = PingBiao_BiaoDuan.QueryList(db, " and BiaoDuanNo='2024-001'");
            Assert.Single(rows);
            Assert.Equal("二标段", rows[0].BiaoDuanName);
            PingBiao_BiaoDuan loaded = new PingBiao_BiaoDuan { RowGuid = "R1" };
            loaded.Select(db);
            Assert.Equal("二标段", loaded.BiaoDuanName);

            row.Delete(db);
            Assert.Null(PingBiao_BiaoDuan.QueryOne(db, "", byGuid));
            Assert.Equal(0, db.ExecuteToInt("select count(*) from PingBiao_BiaoDuan"));
        }

        [Fact]
        public void ZipKeepsGbkNamesAndLogIsWritten()
        {
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string src = Path.Combine(root, "src");
            Directory.CreateDirectory(Path.Combine(src, "PackageInfo"));
            File.WriteAllText(Path.Combine(src, "投标文件.xml"), "<doc/>");
            File.WriteAllText(Path.Combine(src, "PackageInfo", "document.xml"), "<package/>");
            string zip = Path.Combine(root, "package.zip");
            new ZipFile().Zip(zip, src, 6, src);

            byte[] raw = File.ReadAllBytes(zip);
            byte[] gbkName = Encoding.GetEncoding("gbk").GetBytes("投标文件.xml");
            Assert.True(IndexOf(raw, gbkName) >= 0, "文件名应按GBK存放");

            ZipFile.UnZipFile(zip, Path.Combine(root, "all"), "");
            Assert.Equal("<doc/>", File.ReadAllText(Path.Combine(root, "all", "投标文件.xml")));

            ZipFile.XceedUnZipFile(zip, Path.Combine(root, "one"), "PackageInfo/document.xml", "");
            Assert.Equal("<package/>", File.ReadAllText(Path.Combine(root, "one", "PackageInfo", "document.xml")));
            Assert.False(File.Exists(Path.Combine(root, "one", "投标文件.xml")));

            string message = "评标核心日志" + Guid.NewGuid().ToString("N");
            Log.Write2LogFiles(message);
            // 测试宿主的 BaseDirectory 末尾可能不带分隔符，日志目录按代码的拼法定位
            string logFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory + "Log", "MainAPI" + DateTime.Now.ToString("yyyyMMdd") + ".log");
            Assert.Contains(message, File.ReadAllText(logFile));
        }

        private static int IndexOf(byte[] data, byte[] part)
        {
            for (int i = 0; i + part.Length <= data.Length; i++)
            {
                int j = 0;
                while (j < part.Length && data[i + j] == part[j])
                {
                    j++;
                }
                if (j == part.Length)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
