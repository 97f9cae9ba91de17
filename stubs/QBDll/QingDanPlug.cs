// Stand-in for the vendor's per-area bill plug-in (OldQingDan\<area>\QBDll.dll) of the old QingBiao engine: imports tender, bid and
// control-price bills (BioDataSheet XML, the kind taken from BaseInfo@QDLx) into the check database it is handed, and reads the bid's cover data.
using System;
using System.Data.Common;
using System.IO;
using System.Xml;
using QdBill;

namespace QingDanPlug
{
    /// <summary>导入进度：步骤、百分比、用时</summary>
    public delegate void ImportProgressHandler(string stepName, int percent, string stepUserTime);

    /// <summary>清单导入</summary>
    public class QingDanImport
    {
        public string AreaCode { get; set; }

        public event ImportProgressHandler ImportProgressClick;

        /// <summary>招标清单导入前：建表并清空上次的数据</summary>
        public void InitData(string bdGuid, object db, DbConnection conn)
        {
            BillDb.Clear(conn, null);
        }

        /// <summary>投标清单导入前：建表并清空上次的投标数据</summary>
        public void InitData(string bdGuid, string dwGuid, object db, DbConnection conn)
        {
            BillDb.Clear(conn, BillDb.TbGuid);
        }

        /// <summary>导入招标清单</summary>
        public void DataImport(string bdGuid, Stream qdFile, object db, DbConnection conn, string projectType, string other)
        {
            Import(qdFile, conn, "ZB");
        }

        /// <summary>导入投标或控制价清单</summary>
        public void DataImport(string bdGuid, string dwGuid, string dwName, Stream qdFile, object db, DbConnection conn, string projectType, string other)
        {
            Import(qdFile, conn, null);
        }

        private void Import(Stream qdFile, DbConnection conn, string expected)
        {
            XmlDocument doc;
            using (qdFile)
            {
                doc = BillDb.Load(qdFile);
            }
            string kind = BillDb.Kind(doc);
            if ((expected != null && kind != expected) || (expected == null && kind != "TB" && kind != "KZJ"))
            {
                throw new InvalidDataException("清单类别不符：" + kind);
            }
            Progress("正在导入" + kind + "清单", 30);
            BillDb.Clear(conn, BillDb.GuidOf(kind));
            BillDb.Import(conn, doc, BillDb.GuidOf(kind), false);
            Progress(kind + "清单导入完成", 50);
        }

        private void Progress(string step, int percent)
        {
            if (ImportProgressClick != null)
            {
                ImportProgressClick(step, percent, "");
            }
        }
    }

    /// <summary>投标（确认函）信息：取自投标清单的 BaseInfo</summary>
    public class TbtzHelper
    {
        public string GetQdzbdl(string tbQDFile) { return Attr(tbQDFile, "ZbDl"); }

        public string GetQdxmmc(string tbQDFile) { return Attr(tbQDFile, "XmMc"); }

        public string GetQdtbdw(string tbQDFile) { return Attr(tbQDFile, "TbDw"); }

        public string GetQdtbzj(string tbQDFile) { return Attr(tbQDFile, "Zj"); }

        public string GetQdbdbm(string tbQDFile) { return Attr(tbQDFile, "BdBh"); }

        private static string Attr(string file, string name)
        {
            return BillDb.BaseInfo(BillDb.Load(file)).GetAttribute(name);
        }
    }
}

namespace Alvorio.PingBiao.QingBiao
{
    /// <summary>分册清单导入：一份招标或投标文件分成若干册（gc、cost、finance 等），逐册导入后合在一起</summary>
    public class QingBiaoQD
    {
        public string AreaCode { get; set; }

        public event QingDanPlug.ImportProgressHandler ProgressBar;

        /// <summary>招标：建表并清空上次的数据</summary>
        public void Import(string type, object db, DbConnection conn)
        {
            BillDb.Clear(conn, null);
        }

        /// <summary>招标：导入一册</summary>
        public void Import(string part, Stream qdFile, object db, DbConnection conn)
        {
            ImportPart(part, qdFile, conn, "ZB");
        }

        /// <summary>投标：清空上次的投标数据</summary>
        public void Import(string type, string from, object db, DbConnection conn)
        {
            BillDb.Clear(conn, BillDb.TbGuid);
        }

        /// <summary>投标：导入一册</summary>
        public void Import(string type, string from, string part, Stream qdFile, object db, DbConnection conn)
        {
            ImportPart(part, qdFile, conn, "TB");
        }

        private void ImportPart(string part, Stream qdFile, DbConnection conn, string expected)
        {
            XmlDocument doc;
            using (qdFile)
            {
                doc = BillDb.Load(qdFile);
            }
            if (BillDb.Kind(doc) != expected)
            {
                throw new InvalidDataException(part + "：清单类别不符：" + BillDb.Kind(doc));
            }
            BillDb.Import(conn, doc, BillDb.GuidOf(expected), true);
            if (ProgressBar != null)
            {
                ProgressBar("已导入" + part, 40, "");
            }
        }
    }
}
