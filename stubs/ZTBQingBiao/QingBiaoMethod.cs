// Stand-in for the vendor's QingBiao plug-in DLL (path in the setting ZTB_QB_NAEM): imports the bill-of-quantities
// items of an echo (QingBiao) file -- a zip holding an XML, or the XML itself -- into table QB_QingDan of the database it is given.
using System;
using System.Data.Common;
using System.IO;
using System.IO.Compression;
using System.Xml;

namespace Alvorio.PingBiao.QingBiao
{
    public class QingBiaoMethod
    {
        /// <summary>数据库连接字符串（调用方设置，导入用调用方给的连接）</summary>
        public string ConnStr { get; set; }

        /// <summary>项目基本信息：建表并登记标段</summary>
        public void SetBiaoDuanBasicInfo(string biaoDuanGuid, object database, DbConnection connection)
        {
            Execute(connection, "CREATE TABLE IF NOT EXISTS QB_BiaoDuan (BiaoDuanGuid TEXT PRIMARY KEY, ImportTime TEXT)");
            Execute(connection, "CREATE TABLE IF NOT EXISTS QB_QingDan (BiaoDuanGuid TEXT, DanWeiGuid TEXT, DanWeiName TEXT, ImportType TEXT, XuHao TEXT, BianMa TEXT, MingCheng TEXT, DanWei TEXT, GongChengLiang TEXT, ZongHeDanJia TEXT, HeJia TEXT)");
            Execute(connection, "DELETE FROM QB_BiaoDuan WHERE BiaoDuanGuid=@p0", biaoDuanGuid);
            Execute(connection, "INSERT INTO QB_BiaoDuan (BiaoDuanGuid, ImportTime) VALUES (@p0, @p1)", biaoDuanGuid, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        /// <summary>清标数据导入（所有数据）</summary>
        public int ReadQDFile(string biaoDuanGuid, byte[] qdFile, object database, DbConnection connection, string projectType, string biaoDuanType)
        {
            return Import(connection, "hebing", biaoDuanGuid, "", "", qdFile);
        }

        /// <summary>报价分析：清空该投标人已导入的数据</summary>
        public void ImportPriceQBforBidder_fenxi(string biaoDuanGuid, string danWeiGuid, object database, DbConnection connection)
        {
            SetBiaoDuanBasicInfo(biaoDuanGuid, database, connection);
            Execute(connection, "DELETE FROM QB_QingDan WHERE BiaoDuanGuid=@p0 AND DanWeiGuid=@p1", biaoDuanGuid, danWeiGuid);
        }

        /// <summary>报价分析：导入该投标人的清标文件</summary>
        public int ReadQDFile_fenxi(string biaoDuanGuid, string danWeiGuid, string danWeiName, byte[] qdFile, object database, DbConnection connection, string projectType, string biaoDuanType)
        {
            return Import(connection, "fenxi", biaoDuanGuid, danWeiGuid, danWeiName, qdFile);
        }

        /// <summary>否决标数据导入</summary>
        public int ImportData_jujue(string biaoDuanGuid, string danWeiGuid, string danWeiName, string qdFilePath, object database, DbConnection connection)
        {
            SetBiaoDuanBasicInfo(biaoDuanGuid, database, connection);
            return Import(connection, "jujue", biaoDuanGuid, danWeiGuid, danWeiName, File.ReadAllBytes(qdFilePath));
        }

        private int Import(DbConnection connection, string importType, string biaoDuanGuid, string danWeiGuid, string danWeiName, byte[] qdFile)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(ReadXml(qdFile));
            int count = 0;
            foreach (XmlElement item in doc.SelectNodes("//QingDan"))
            {
                Execute(connection, "INSERT INTO QB_QingDan (BiaoDuanGuid, DanWeiGuid, DanWeiName, ImportType, XuHao, BianMa, MingCheng, DanWei, GongChengLiang, ZongHeDanJia, HeJia) VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10)",
                    biaoDuanGuid, danWeiGuid, danWeiName, importType, item.GetAttribute("XuHao"), item.GetAttribute("BianMa"), item.GetAttribute("MingCheng"),
                    item.GetAttribute("DanWei"), item.GetAttribute("GongChengLiang"), item.GetAttribute("ZongHeDanJia"), item.GetAttribute("HeJia"));
                count++;
            }
            return count;
        }

        /// <summary>清标文件：压缩包取其中第一个 XML，否则整个文件即 XML</summary>
        private static string ReadXml(byte[] qdFile)
        {
            if (qdFile.Length > 1 && qdFile[0] == 'P' && qdFile[1] == 'K')
            {
                using (ZipArchive zip = new ZipArchive(new MemoryStream(qdFile), ZipArchiveMode.Read))
                {
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        if (entry.Name.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                        {
                            using (StreamReader reader = new StreamReader(entry.Open()))
                            {
                                return reader.ReadToEnd();
                            }
                        }
                    }
                }
                throw new Exception("清标文件中没有 XML");
            }
            using (StreamReader reader = new StreamReader(new MemoryStream(qdFile)))
            {
                return reader.ReadToEnd();
            }
        }

        private static void Execute(DbConnection connection, string sql, params object[] values)
        {
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                {
                    DbParameter parameter = command.CreateParameter();
                    parameter.ParameterName = "@p" + i;
                    parameter.Value = values[i] ?? "";
                    command.Parameters.Add(parameter);
                }
                command.ExecuteNonQuery();
            }
        }
    }
}
