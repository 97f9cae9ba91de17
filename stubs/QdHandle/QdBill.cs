// Stand-in helper shared by the QdHandle and QBDll stand-ins: reads a bill-of-quantities file (BioDataSheet XML) into the tables of the check database.
using System;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Xml;

namespace QdBill
{
    /// <summary>
    /// 清单文件：BioDataSheet/BaseInfo（QDLx：ZB 招标、TB 投标、KZJ 控制价）、DanWeiGc（单位工程）下的 QingDan（清单项）与 CsXm（总价措施）。
    /// 招标、投标、控制价清单分别以 DanWeiGuid 2100000、2100001、2100002 存放。
    /// </summary>
    internal static class BillDb
    {
        public const string ZbGuid = "2100000";
        public const string TbGuid = "2100001";
        public const string KzjGuid = "2100002";

        private static readonly string[] CreateSql =
        {
            "CREATE TABLE IF NOT EXISTS QD_TB_XiangMu (BiaoDuanGuid TEXT, DanWeiGuid TEXT, XmMc TEXT, ZbDl TEXT, TbDw TEXT, Zj DECIMAL, CsfHj DECIMAL)",
            "CREATE TABLE IF NOT EXISTS QD_TB_DanWeiGc (Row_ID INTEGER, DanWeiGuid TEXT, DanWeiGCNo TEXT, DanWeiGCName TEXT, DogNum TEXT, MachineKey TEXT, Zj DECIMAL)",
            "CREATE TABLE IF NOT EXISTS QD_TB_QingDan (Row_ID REAL, BiaoDuanGuid TEXT, DanWeiGuid TEXT, DanWeiGCNo TEXT, DanWeiGCName TEXT, QdLb TEXT, Bh TEXT, Mc TEXT, Xmtz TEXT, Sl DECIMAL, Dw TEXT, Dj DECIMAL, Rgf DECIMAL, Clf DECIMAL, Jxf DECIMAL, Glf DECIMAL, JjcxId TEXT, Hj DECIMAL)",
            "CREATE TABLE IF NOT EXISTS QD_CsXm_QingDan (DanWeiGuid TEXT, DanWeiGCNo TEXT, DanWeiGCName TEXT, lb TEXT, xh TEXT, mc TEXT, fl DECIMAL, Unit TEXT, je DECIMAL)",
            "CREATE TABLE IF NOT EXISTS CheckResult (ItemFrom TEXT, ErrorCode TEXT, DanWeiGCNo TEXT, DanWeiGCName TEXT, Bh TEXT, Mc TEXT, Summary TEXT, CheckType TEXT, Bz TEXT, StrRight TEXT, StrError TEXT, Xh TEXT, IsOK REAL, NumA TEXT, NumB TEXT, Bz2 TEXT)"
        };

        private static readonly string[] DataTables = { "QD_TB_XiangMu", "QD_TB_DanWeiGc", "QD_TB_QingDan", "QD_CsXm_QingDan" };

        public static void CreateTables(DbConnection conn)
        {
            foreach (string sql in CreateSql)
            {
                Execute(conn, sql);
            }
        }

        /// <summary>清空清单数据（danWeiGuid 为空时清空全部）</summary>
        public static void Clear(DbConnection conn, string danWeiGuid)
        {
            CreateTables(conn);
            foreach (string table in DataTables)
            {
                if (string.IsNullOrEmpty(danWeiGuid))
                {
                    Execute(conn, "DELETE FROM " + table);
                }
                else
                {
                    Execute(conn, "DELETE FROM " + table + " WHERE DanWeiGuid=@p0", danWeiGuid);
                }
            }
        }

        public static XmlDocument Load(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(stream);
            return doc;
        }

        public static XmlDocument Load(string file)
        {
            using (FileStream fs = File.OpenRead(file))
            {
                return Load(fs);
            }
        }

        public static XmlElement BaseInfo(XmlDocument doc)
        {
            XmlElement info = doc.SelectSingleNode("BioDataSheet/BaseInfo") as XmlElement;
            if (info == null)
            {
                throw new InvalidDataException("不是清单文件：缺少 BioDataSheet/BaseInfo");
            }
            return info;
        }

        /// <summary>清单类别：ZB、TB 或 KZJ</summary>
        public static string Kind(XmlDocument doc)
        {
            return BaseInfo(doc).GetAttribute("QDLx").ToUpper();
        }

        public static string GuidOf(string kind)
        {
            return kind == "ZB" ? ZbGuid : kind == "KZJ" ? KzjGuid : TbGuid;
        }

        /// <summary>把清单写入各表；append 为 true 时（分册导入）项目合计累加到已有的项目行上</summary>
        public static void Import(DbConnection conn, XmlDocument doc, string danWeiGuid, bool append)
        {
            CreateTables(conn);
            XmlElement info = BaseInfo(doc);
            //检查库只放一个标段，其 BiaoDuanGuid 为 BD001（清标读人材机单价时按它取），与清单的标段编号 BdBh 无关
            string bd = "BD001";
            object rowId = Scalar(conn, "SELECT IFNULL(MAX(Row_ID), 0) FROM QD_TB_QingDan WHERE DanWeiGuid=@p0", danWeiGuid);
            double row = Convert.ToDouble(rowId);
            int dwRow = Convert.ToInt32(Scalar(conn, "SELECT COUNT(*) FROM QD_TB_DanWeiGc WHERE DanWeiGuid=@p0", danWeiGuid));
            decimal csf = 0;
            foreach (XmlElement dw in doc.SelectNodes("BioDataSheet/DanWeiGc"))
            {
                string no = dw.GetAttribute("Bh");
                string name = dw.GetAttribute("Mc");
                Execute(conn, "INSERT INTO QD_TB_DanWeiGc VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6)",
                    ++dwRow, danWeiGuid, no, name, dw.GetAttribute("DogNum"), dw.GetAttribute("MachineKey"), Num(dw, "Zj"));
                foreach (XmlElement qd in dw.SelectNodes("QingDan"))
                {
                    string lb = qd.GetAttribute("Lb") == "" ? "FBFX" : qd.GetAttribute("Lb");
                    Execute(conn, "INSERT INTO QD_TB_QingDan VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,@p15,@p16,@p17)",
                        ++row, bd, danWeiGuid, no, name, lb, qd.GetAttribute("Bh"), qd.GetAttribute("Mc"), qd.GetAttribute("Xmtz"),
                        Num(qd, "Sl"), qd.GetAttribute("Dw"), Num(qd, "Dj"), Num(qd, "Rgf"), Num(qd, "Clf"), Num(qd, "Jxf"), Num(qd, "Glf"),
                        qd.GetAttribute("JjcxId"), Num(qd, "Hj"));
                    if (lb == "CSXM" && qd.HasAttribute("Hj"))
                    {
                        csf += (decimal)Num(qd, "Hj");
                    }
                }
                foreach (XmlElement cs in dw.SelectNodes("CsXm"))
                {
                    Execute(conn, "INSERT INTO QD_CsXm_QingDan VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8)",
                        danWeiGuid, no, name, cs.GetAttribute("Lb"), cs.GetAttribute("Xh"), cs.GetAttribute("Mc"), Num(cs, "Fl"), cs.GetAttribute("Dw"), Num(cs, "Je"));
                    if (cs.HasAttribute("Je"))
                    {
                        csf += (decimal)Num(cs, "Je");
                    }
                }
            }
            object zj = Num(info, "Zj");
            if (append && Convert.ToInt32(Scalar(conn, "SELECT COUNT(*) FROM QD_TB_XiangMu WHERE DanWeiGuid=@p0", danWeiGuid)) > 0)
            {
                Execute(conn, "UPDATE QD_TB_XiangMu SET Zj = IFNULL(Zj, 0) + IFNULL(@p1, 0), CsfHj = IFNULL(CsfHj, 0) + @p2 WHERE DanWeiGuid=@p0", danWeiGuid, zj, csf);
                return;
            }
            Execute(conn, "INSERT INTO QD_TB_XiangMu VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6)",
                bd, danWeiGuid, info.GetAttribute("XmMc"), info.GetAttribute("ZbDl"), info.GetAttribute("TbDw"), zj, csf);
        }

        private static object Num(XmlElement e, string attr)
        {
            string value = e.GetAttribute(attr);
            return value == "" ? (object)DBNull.Value : decimal.Parse(value, NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        public static void Execute(DbConnection conn, string sql, params object[] args)
        {
            using (DbCommand cmd = Command(conn, sql, args))
            {
                cmd.ExecuteNonQuery();
            }
        }

        public static object Scalar(DbConnection conn, string sql, params object[] args)
        {
            using (DbCommand cmd = Command(conn, sql, args))
            {
                return cmd.ExecuteScalar();
            }
        }

        public static DbCommand Command(DbConnection conn, string sql, params object[] args)
        {
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < args.Length; i++)
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = "@p" + i;
                p.Value = args[i] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }
    }
}
