// Stand-in for the vendor's QdHandle engine (新清标引擎): imports the tender, bid and control-price bills into the check database
// and checks the bid against them, writing one CheckResult row for each fault it finds.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Xml;
using DataBaseInterFace;
using QdBill;

namespace QdHandle
{
    public class QdFunctions
    {
        private readonly string key;
        private readonly string binPath;
        private Action<string, string> log;
        private string connString;
        private DbProviderFactory factory;
        private string zbFile;
        private readonly List<object[]> findings = new List<object[]>();

        /// <summary>检查项：ItemFrom、ErrorCode、说明及取出问题清单项的查询（列依次为 DanWeiGCNo, DanWeiGCName, Bh, Mc, CheckType, StrRight, StrError, Xh）</summary>
        private static readonly string[][] Checks =
        {
            new[] { "LDJLYL", "QD001", "投标清单遗漏了招标清单中的清单项",
                "SELECT z.DanWeiGCNo, z.DanWeiGCName, z.Bh, z.Mc, z.QdLb, z.Mc, '', z.Row_ID FROM QD_TB_QingDan z WHERE z.DanWeiGuid='2100000' " +
                "AND NOT EXISTS (SELECT 1 FROM QD_TB_QingDan t WHERE t.DanWeiGuid='2100001' AND t.DanWeiGCNo=z.DanWeiGCNo AND t.Bh=z.Bh) ORDER BY z.Row_ID" },
            new[] { "LDJLDY", "QD007", "投标清单中有招标清单没有的清单项",
                "SELECT t.DanWeiGCNo, t.DanWeiGCName, t.Bh, t.Mc, t.QdLb, '', t.Mc, t.Row_ID FROM QD_TB_QingDan t WHERE t.DanWeiGuid='2100001' " +
                "AND NOT EXISTS (SELECT 1 FROM QD_TB_QingDan z WHERE z.DanWeiGuid='2100000' AND z.DanWeiGCNo=t.DanWeiGCNo AND z.Bh=t.Bh) ORDER BY t.Row_ID" },
            new[] { "GCLBYZ", "QD008", "投标清单的工程量与招标清单不一致",
                "SELECT t.DanWeiGCNo, t.DanWeiGCName, t.Bh, t.Mc, t.QdLb, z.Sl, t.Sl, t.Row_ID FROM QD_TB_QingDan t JOIN QD_TB_QingDan z ON z.DanWeiGuid='2100000' " +
                "AND z.DanWeiGCNo=t.DanWeiGCNo AND z.Bh=t.Bh WHERE t.DanWeiGuid='2100001' AND ABS(IFNULL(t.Sl, 0) - IFNULL(z.Sl, 0)) > 0.000001 ORDER BY t.Row_ID" },
            new[] { "DJJSZ", "QD009", "清单合价不等于工程量乘综合单价",
                "SELECT t.DanWeiGCNo, t.DanWeiGCName, t.Bh, t.Mc, t.QdLb, ROUND(IFNULL(t.Sl, 0) * IFNULL(t.Dj, 0), 2), t.Hj, t.Row_ID FROM QD_TB_QingDan t " +
                "WHERE t.DanWeiGuid='2100001' AND ABS(IFNULL(t.Hj, 0) - ROUND(IFNULL(t.Sl, 0) * IFNULL(t.Dj, 0), 2)) > @tol ORDER BY t.Row_ID" },
            new[] { "HJJC", "QD010", "单位工程合计不等于清单合价与措施费之和",
                "SELECT d.DanWeiGCNo, d.DanWeiGCName, '', d.DanWeiGCName, '单位工程', " +
                "ROUND(IFNULL((SELECT SUM(q.Hj) FROM QD_TB_QingDan q WHERE q.DanWeiGuid=d.DanWeiGuid AND q.DanWeiGCNo=d.DanWeiGCNo), 0) + " +
                "IFNULL((SELECT SUM(c.je) FROM QD_CsXm_QingDan c WHERE c.DanWeiGuid=d.DanWeiGuid AND c.DanWeiGCNo=d.DanWeiGCNo), 0), 2) AS Hj, d.Zj, d.Row_ID " +
                "FROM QD_TB_DanWeiGc d WHERE d.DanWeiGuid='2100001' AND ABS(IFNULL(d.Zj, 0) - Hj) > @tol ORDER BY d.Row_ID" },
            new[] { "HJJC", "QD010", "投标总价不等于各单位工程合计之和",
                "SELECT '', x.XmMc, '', x.XmMc, '项目', ROUND(IFNULL((SELECT SUM(d.Zj) FROM QD_TB_DanWeiGc d WHERE d.DanWeiGuid=x.DanWeiGuid), 0), 2) AS Hj, x.Zj, 0 " +
                "FROM QD_TB_XiangMu x WHERE x.DanWeiGuid='2100001' AND ABS(IFNULL(x.Zj, 0) - Hj) > @tol" },
            new[] { "DJPG", "QD011", "投标综合单价高于控制价综合单价",
                "SELECT t.DanWeiGCNo, t.DanWeiGCName, t.Bh, t.Mc, t.QdLb, k.Dj, t.Dj, t.Row_ID FROM QD_TB_QingDan t JOIN QD_TB_QingDan k ON k.DanWeiGuid='2100002' " +
                "AND k.DanWeiGCNo=t.DanWeiGCNo AND k.Bh=t.Bh WHERE t.DanWeiGuid='2100001' AND t.Dj > k.Dj ORDER BY t.Row_ID" }
        };

        /// <param name="userName">用户（未用）</param>
        /// <param name="key">客户端的授权码</param>
        /// <param name="password">密码（未用）</param>
        /// <param name="binPath">引擎工作目录</param>
        public QdFunctions(string userName, string key, string password, string binPath)
        {
            this.key = key;
            this.binPath = binPath;
        }

        public void SetLogMode(bool isLog, Action<string, string> log)
        {
            this.log = isLog ? log : null;
        }

        /// <summary>初始化：须有授权码，并准备工作目录</summary>
        public bool Initial()
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(binPath))
            {
                Directory.CreateDirectory(binPath);
            }
            return true;
        }

        /// <summary>业务数据库：本替身只支持 SQLite（经 DbProviderFactories 的 System.Data.SQLite）</summary>
        public void SetDbPara(string connString, DbProviderType providerType)
        {
            if (providerType != DbProviderType.SQLite)
            {
                throw new NotSupportedException("只支持 SQLite 数据库：" + providerType);
            }
            this.connString = connString;
            factory = DbProviderFactories.GetFactory("System.Data.SQLite");
        }

        /// <summary>判断清单类别：ztblb 0 投标，1 招标，-1 不限；返回问题（为空即正确）</summary>
        public List<string> CheckXsd(string qdFile, int ztblb)
        {
            List<string> errors = new List<string>();
            try
            {
                string kind = BillDb.Kind(BillDb.Load(qdFile));
                if (ztblb == 1 && kind != "ZB")
                {
                    errors.Add("不是招标清单：" + kind);
                }
                else if (ztblb == 0 && kind == "ZB")
                {
                    errors.Add("不是投标清单：" + kind);
                }
            }
            catch (Exception ex)
            {
                errors.Add(ex.Message);
            }
            return errors;
        }

        /// <summary>清单入库：招标（isZb）、投标（bdGuid 为 TB）或控制价（bdGuid 为 KZJ）清单，文件的 QDLx 须与之相符</summary>
        public bool Import2Db(bool isZb, string qdFile, string bdGuid, ref string checkMsg, string tbdwguid, string tbdwname, bool isDelData, bool isImportDe)
        {
            string kind = isZb ? "ZB" : bdGuid == "KZJ" ? "KZJ" : "TB";
            try
            {
                XmlDocument doc = BillDb.Load(qdFile);
                if (BillDb.Kind(doc) != kind)
                {
                    checkMsg = "清单类别不符：应为 " + kind + "，文件为 " + BillDb.Kind(doc);
                    Log(checkMsg);
                    return false;
                }
                using (DbConnection conn = Open())
                {
                    if (isDelData)
                    {
                        BillDb.Clear(conn, BillDb.GuidOf(kind));
                    }
                    BillDb.Import(conn, doc, BillDb.GuidOf(kind), !isDelData);
                }
                if (isZb)
                {
                    zbFile = qdFile;
                }
                Log(kind + " 清单入库：" + qdFile);
                return true;
            }
            catch (Exception ex)
            {
                checkMsg = ex.Message;
                Log("清单入库出错：" + ex.Message);
                return false;
            }
        }

        /// <summary>以招标清单为清标的依据（尚未入库时入库）</summary>
        public bool ImportZbFile(string zbQDFile)
        {
            if (zbQDFile == zbFile)
            {
                return true;
            }
            string msg = "";
            return Import2Db(true, zbQDFile, "Test", ref msg, null, null, true, false);
        }

        /// <summary>清标：逐项检查已入库的投标清单，金额差在 tolerance（元）之内不算错</summary>
        public bool QingBiao(string tbQDFile, string type, decimal tolerance)
        {
            findings.Clear();
            try
            {
                using (DbConnection conn = Open())
                {
                    BillDb.CreateTables(conn);
                    foreach (string[] check in Checks)
                    {
                        using (DbCommand cmd = BillDb.Command(conn, check[3].Replace("@tol", "@p0"), (double)tolerance))
                        using (DbDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                findings.Add(new object[] { check[0], check[1], Text(reader[0]), Text(reader[1]), Text(reader[2]), Text(reader[3]), check[2],
                                    Text(reader[4]), Text(reader[5]), Text(reader[6]), Text(reader[7]) });
                            }
                        }
                    }
                }
                Log("清标完成，问题 " + findings.Count + " 处");
                return true;
            }
            catch (Exception ex)
            {
                Log("清标出错：" + ex.Message);
                return false;
            }
        }

        /// <summary>把清标结果写入 CheckResult</summary>
        public bool Eval2Db(string type, string tbdwguid, string tbdwname)
        {
            try
            {
                using (DbConnection conn = Open())
                {
                    BillDb.Execute(conn, "DELETE FROM CheckResult");
                    foreach (object[] f in findings)
                    {
                        BillDb.Execute(conn, "INSERT INTO CheckResult (ItemFrom, ErrorCode, DanWeiGCNo, DanWeiGCName, Bh, Mc, Summary, CheckType, StrRight, StrError, Xh, IsOK, NumA, NumB, Bz) " +
                            "VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,0,@p8,@p9,@p11)", f[0], f[1], f[2], f[3], f[4], f[5], f[6], f[7], f[8], f[9], f[10], tbdwname ?? "");
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Log("写入清标结果出错：" + ex.Message);
                return false;
            }
        }

        private DbConnection Open()
        {
            if (factory == null)
            {
                throw new InvalidOperationException("未设置业务数据库（SetDbPara）");
            }
            DbConnection conn = factory.CreateConnection();
            conn.ConnectionString = connString;
            conn.Open();
            return conn;
        }

        /// <summary>数值去掉多余的零，整数的 Row_ID 不带小数</summary>
        private static string Text(object value)
        {
            if (value == null || value is DBNull)
            {
                return "";
            }
            if (value is double || value is decimal || value is long)
            {
                return Convert.ToDecimal(value).ToString("0.######", System.Globalization.CultureInfo.InvariantCulture);
            }
            return value.ToString();
        }

        private void Log(string msg)
        {
            if (log != null)
            {
                log(Guid.NewGuid().ToString(), msg);
            }
        }
    }
}
