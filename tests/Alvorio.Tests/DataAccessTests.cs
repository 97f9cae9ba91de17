using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Alvorio.Data;
using Alvorio.PingBiao.QingBiao;
using Alvorio.PingBiao.QingBiao.Entity;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Xunit;

namespace Alvorio.Tests
{
    public class DataAccessTests : IDisposable
    {
        private readonly string file = Path.Combine(Path.GetTempPath(), "alvorio-data-" + Guid.NewGuid().ToString("N") + ".db");
        private readonly DB db;

        public DataAccessTests()
        {
            db = new DB(file, "", ProviderType.Sqlite);
            db.ExecuteNonQuery("create table Item (Row_ID integer primary key, Code text unique, Name text, Qty integer)");
        }

        public void Dispose()
        {
            db.CloseConn();
            File.Delete(file);
        }

        [Fact]
        public void DbRunsSqlOnSqliteFile()
        {
            db.ExecuteNonQuery("insert into Item (Code, Name, Qty) values ('A', '钢筋', 3)");
            DataTable table = db.ExecuteDataView("select Code, Name, Qty from Item").Table;
            Assert.Equal(1, table.Rows.Count);
            Assert.Equal("钢筋", table.Rows[0]["Name"]);
            Assert.Equal(3, db.ExecuteToInt("select Qty from Item where Code = 'A'"));
            Assert.Empty(db.ExecuteDataView("select * from Item where Code = 'none'"));
            // 文字里的 true 不是布尔值，原样存入
            db.ExecuteNonQuery("insert into Item (Code, Name, Qty) values ('T', 'truest', 1)");
            Assert.Equal("truest", db.ExecuteToString("select Name from Item where Code = 'T'"));
        }

        [Fact]
        public void DbInsertBatchCommitsOrRollsBackAsOne()
        {
            db.InsertBatch("Item", Rows(new[] { "A", "B" }));
            Assert.Throws<System.Data.SQLite.SQLiteException>(() => db.InsertBatch("Item", Rows(new[] { "C", "A" })));
            Assert.Equal("A,B", db.ExecuteToString("select group_concat(Code) from (select Code from Item order by Code)"));
        }

        [Fact]
        public void CommonDataRowLoadsChangesSavesAndDeletesByKey()
        {
            db.ExecuteNonQuery("insert into Item (Code, Name, Qty) values ('A', '钢筋', 3)");
            CommonDataRow row = new CommonDataRow("Item", "Code", "A", file, "", ProviderType.Sqlite);
            Assert.True(row.R_HasFilled);
            Assert.Equal("钢筋", row["Name"]);

            row["Name"] = "水泥";
            Assert.True(row.Update());
            Assert.Equal("水泥", db.ExecuteToString("select Name from Item where Code = 'A'"));

            Assert.True(row.Delete());
            Assert.Equal(0, db.ExecuteToInt("select count(*) from Item"));
            Assert.False(new CommonDataRow("Item", "Code", "A", file, "", ProviderType.Sqlite).R_HasFilled);
        }

        [Fact]
        public void CommonDataRowInsertsNewRowWithKeySetLater()
        {
            CommonDataRow row = new CommonDataRow("Item", "Code", false, file, "", ProviderType.Sqlite);
            Assert.False(row.R_HasFilled);
            row.R_KeyField = new DataField("Code", typeof(string), "B");
            row["Name"] = "砂石";
            Assert.True(row.Insert());
            Assert.Equal("砂石", db.ExecuteToString("select Name from Item where Code = 'B'"));
        }

        [Fact]
        public void OtherItemsOfTenderAreReadFromSqlite()
        {
            db.ExecuteNonQuery("create table PingBiao_ZB_OtherItem (Row_ID integer primary key, BiaoDuanGuid text, OrderNum text, OtherItemName text, OtherItemType text, DW text, TotalPrice numeric, Remark text)");
            db.ExecuteNonQuery("create table BiaoDuan_ZB (RowGuid text, DANWEIGCGuid text)");
            db.ExecuteNonQuery("create table Project_DANWEIGC (DANWEIGCGuid text, DANWEIGCNO text, DanWeiGCName text, SinProId integer)");
            db.ExecuteNonQuery("create table Project_SinglePro (SinProId integer, DW text, DanWeiGuid text, DanWeiName text)");
            db.ExecuteNonQuery("insert into Project_SinglePro values (1, '一标', 'dw1', '施工单位甲')");
            db.ExecuteNonQuery("insert into Project_DANWEIGC values ('g1', '001', '土建工程', 1)");
            db.ExecuteNonQuery("insert into BiaoDuan_ZB values ('bd1', 'g1')");
            db.ExecuteNonQuery("insert into PingBiao_ZB_OtherItem (BiaoDuanGuid, OrderNum, OtherItemName, DW, TotalPrice) values ('bd1', '1', '暂列金额', '项', 1200.5)");
            db.ExecuteNonQuery("insert into PingBiao_ZB_OtherItem (BiaoDuanGuid, OrderNum, OtherItemName, DW, TotalPrice) values ('bd1', '2', '计日工', '项', '')");
            db.ExecuteNonQuery("insert into PingBiao_ZB_OtherItem (BiaoDuanGuid, OrderNum, OtherItemName, DW, TotalPrice) values ('bd1', '2', '总承包服务费', '项', 30)");

            QingBiaoBase qbBase = new QingBiaoBase { Db = DatabaseFactory.CreateDatabase(Connection.GetConnectionString(file, "", ProviderType.Sqlite), Connection.GetDBProviderFactory(ProviderType.Sqlite)) };
            PingBiao_ZB_OtherItem entity = new PingBiao_ZB_OtherItem(qbBase);

            Dictionary<string, PingBiao_ZB_OtherItem> items = entity.GetItems("bd1")["001"];
            Assert.Equal(1200.5m, items["1"].TotalPrice);
            Assert.Equal("一标", items["1"].UnitShortName);
            Assert.Equal(0m, items["2"].TotalPrice);
            Assert.True(items["2"].Isduplicate);

            items = entity.GetItems("bd1", "001");
            Assert.Equal(new[] { "1", "2" }, items.Keys);
            Assert.Equal("暂列金额", items["1"].OtherItemName);
            Assert.Equal("施工单位甲", items["1"].DanWeiName);
            Assert.Empty(entity.GetItems("bd2"));
        }

        private static DataTable Rows(string[] codes)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Code");
            table.Columns.Add("Name");
            foreach (string code in codes) table.Rows.Add(code, "材料" + code);
            return table;
        }
    }
}
