using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Alvorio.PingBiao.QingBiao
{
    /// <summary>
    /// 旧版清标：在地区清单插件导入的清标库上逐项检查投标清单，结果写入 CheckResult
    /// （招标、投标、控制价清单的 DanWeiGuid 分别为 2100000、2100001、2100002）
    /// </summary>
    public class QingBiaoHelper
    {
        /// <summary>
        /// 进度：步骤、单位、单位工程、百分比
        /// </summary>
        public delegate void ProcessHandle(string stepName, string dWName, string dWGCName, int process);

        public event ProcessHandle processEvent;

        /// <summary>金额允许的误差（元）</summary>
        private const decimal Tolerance = 0.05M;

        /// <summary>地区清单插件</summary>
        private string _dllPath;

        /// <summary>
        /// 检查项：ItemFrom、ErrorCode、说明、取出问题清单项的语句（列依次为 单位工程编码、单位工程名称、编码、名称、类别、正确值、错误值、序号）
        /// </summary>
        private static readonly string[][] CheckItems =
        {
            new[] { "LDJLYL", "QD001", "投标清单遗漏了招标清单中的清单项",
                "SELECT z.DanWeiGCNo, z.DanWeiGCName, z.Bh, z.Mc, z.QdLb, z.Mc, '', CAST(z.Row_ID AS INTEGER) FROM QD_TB_QingDan z WHERE z.DanWeiGuid = '2100000' " +
                "AND NOT EXISTS (SELECT 1 FROM QD_TB_QingDan t WHERE t.DanWeiGuid = '2100001' AND t.DanWeiGCNo = z.DanWeiGCNo AND t.Bh = z.Bh) ORDER BY z.Row_ID" },
            new[] { "LDJLDY", "QD007", "投标清单中有招标清单没有的清单项",
                "SELECT t.DanWeiGCNo, t.DanWeiGCName, t.Bh, t.Mc, t.QdLb, '', t.Mc, CAST(t.Row_ID AS INTEGER) FROM QD_TB_QingDan t WHERE t.DanWeiGuid = '2100001' " +
                "AND NOT EXISTS (SELECT 1 FROM QD_TB_QingDan z WHERE z.DanWeiGuid = '2100000' AND z.DanWeiGCNo = t.DanWeiGCNo AND z.Bh = t.Bh) ORDER BY t.Row_ID" },
            new[] { "GCLBYZ", "QD008", "投标清单的工程量与招标清单不一致",
                "SELECT t.DanWeiGCNo, t.DanWeiGCName, t.Bh, t.Mc, t.QdLb, z.Sl, t.Sl, CAST(t.Row_ID AS INTEGER) FROM QD_TB_QingDan t JOIN QD_TB_QingDan z ON z.DanWeiGuid = '2100000' " +
                "AND z.DanWeiGCNo = t.DanWeiGCNo AND z.Bh = t.Bh WHERE t.DanWeiGuid = '2100001' AND IFNULL(t.Sl, 0) <> IFNULL(z.Sl, 0) ORDER BY t.Row_ID" },
            new[] { "DJJSZ", "QD009", "清单合价不等于工程量乘综合单价",
                "SELECT t.DanWeiGCNo, t.DanWeiGCName, t.Bh, t.Mc, t.QdLb, round(IFNULL(t.Sl, 0) * IFNULL(t.Dj, 0), 2), t.Hj, CAST(t.Row_ID AS INTEGER) FROM QD_TB_QingDan t " +
                "WHERE t.DanWeiGuid = '2100001' AND ABS(IFNULL(t.Hj, 0) - round(IFNULL(t.Sl, 0) * IFNULL(t.Dj, 0), 2)) > @tol ORDER BY t.Row_ID" },
            new[] { "HJJC", "QD010", "单位工程合计不等于清单合价与措施费之和",
                "SELECT d.DanWeiGCNo, d.DanWeiGCName, '', d.DanWeiGCName, '单位工程', " +
                "round(IFNULL((SELECT SUM(q.Hj) FROM QD_TB_QingDan q WHERE q.DanWeiGuid = d.DanWeiGuid AND q.DanWeiGCNo = d.DanWeiGCNo), 0) + " +
                "IFNULL((SELECT SUM(c.je) FROM QD_CsXm_QingDan c WHERE c.DanWeiGuid = d.DanWeiGuid AND c.DanWeiGCNo = d.DanWeiGCNo), 0), 2) AS Hj, d.Zj, d.Row_ID " +
                "FROM QD_TB_DanWeiGc d WHERE d.DanWeiGuid = '2100001' AND ABS(IFNULL(d.Zj, 0) - Hj) > @tol ORDER BY d.Row_ID" },
            new[] { "HJJC", "QD010", "投标总价不等于各单位工程合计之和",
                "SELECT '', x.XmMc, '', x.XmMc, '项目', round(IFNULL((SELECT SUM(d.Zj) FROM QD_TB_DanWeiGc d WHERE d.DanWeiGuid = x.DanWeiGuid), 0), 2) AS Hj, x.Zj, 0 " +
                "FROM QD_TB_XiangMu x WHERE x.DanWeiGuid = '2100001' AND ABS(IFNULL(x.Zj, 0) - Hj) > @tol" },
            new[] { "DJPG", "QD011", "投标综合单价高于控制价综合单价",
                "SELECT t.DanWeiGCNo, t.DanWeiGCName, t.Bh, t.Mc, t.QdLb, k.Dj, t.Dj, CAST(t.Row_ID AS INTEGER) FROM QD_TB_QingDan t JOIN QD_TB_QingDan k ON k.DanWeiGuid = '2100002' " +
                "AND k.DanWeiGCNo = t.DanWeiGCNo AND k.Bh = t.Bh WHERE t.DanWeiGuid = '2100001' AND t.Dj > k.Dj ORDER BY t.Row_ID" }
        };

        /// <param name="dllPath">地区清单插件的路径</param>
        public QingBiaoHelper(string dllPath)
        {
            _dllPath = dllPath;
        }

        /// <summary>
        /// 清标前清空上次的检查结果
        /// </summary>
        public void QingBiaoReset(string bdGuid, Database db, DbConnection conn, string areaCode, string projectType)
        {
            Execute(conn, "CREATE TABLE IF NOT EXISTS CheckResult (ItemFrom TEXT, ErrorCode TEXT, DanWeiGCNo TEXT, DanWeiGCName TEXT, Bh TEXT, Mc TEXT, Summary TEXT, CheckType TEXT, Bz TEXT, StrRight TEXT, StrError TEXT, Xh TEXT, IsOK REAL, NumA TEXT, NumB TEXT, Bz2 TEXT)", null);
            Execute(conn, "DELETE FROM CheckResult", null);
            OnProcess("清空检查结果", "", "", 60);
        }

        /// <summary>
        /// 逐项检查投标清单，每处问题写一行 CheckResult
        /// </summary>
        public void CheckItem(string bdGuid, string dwGuid, string dwName, Database db, DbConnection conn, string areaCode, string projectType)
        {
            for (int i = 0; i < CheckItems.Length; i++)
            {
                string[] item = CheckItems[i];
                Execute(conn, "WITH r (c1, c2, c3, c4, c5, c6, c7, c8) AS (" + item[3] + ") " +
                    "INSERT INTO CheckResult (DanWeiGCNo, DanWeiGCName, Bh, Mc, CheckType, StrRight, StrError, Xh, ItemFrom, ErrorCode, Summary, IsOK, NumA, NumB) " +
                    "SELECT c1, c2, c3, c4, c5, c6, c7, c8, '" + item[0] + "', '" + item[1] + "', '" + item[2] + "', 0, c6, c7 FROM r", Tolerance);
                OnProcess("检查：" + item[2], dwName, "", 60 + 30 * (i + 1) / CheckItems.Length);
            }
            OnProcess("导入检查结果", dwName, "", 95);
        }

        private void Execute(DbConnection conn, string sql, object tolerance)
        {
            using (DbCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
                if (tolerance != null)
                {
                    DbParameter p = cmd.CreateParameter();
                    p.ParameterName = "@tol";
                    p.Value = Convert.ToDouble(tolerance);
                    cmd.Parameters.Add(p);
                }
                cmd.ExecuteNonQuery();
            }
        }

        private void OnProcess(string stepName, string dWName, string dWGCName, int process)
        {
            if (processEvent != null)
            {
                processEvent(stepName, dWName, dWGCName, process);
            }
        }
    }
}
