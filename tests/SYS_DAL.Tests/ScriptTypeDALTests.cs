/*
 * Exercises ScriptTypeDAL against a scratch table T whose DATE, DATETIME and CHAR(4) columns test
 * type lookup and date normalisation. The static SQL builders are checked as text, and the
 * instance methods by reading rows back. Every instance method is shown to catch a missing-table
 * error, log it and return 0 or null.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using Xunit;

namespace SYS_DAL.Tests
{
    public class ScriptTypeDALTests
    {
        readonly ScriptTypeDAL dal;

        public ScriptTypeDALTests()
        {
            dal = new ScriptTypeDAL(TestDb.Create());
            // This runs before every test. CREATE TABLE would throw if T already existed, so each
            // test starts with an empty T in the same database the dal reads.
            SQLiteHelper.ExecuteNonQuery("CREATE TABLE T (ID TEXT, NAME TEXT, D DATE, DT DATETIME, C CHAR(4))");
        }

        static Hashtable Row(string id, string name)
        {
            Hashtable ht = new Hashtable();
            ht.Add("ID", id);
            ht.Add("NAME", name);
            return ht;
        }

        string[] Ids(DataTable dt) => dt.Rows.Cast<DataRow>().Select(r => r["ID"].ToString()).ToArray();

        [Fact]
        public void GetTabType_FindsColumnsOfBracketedName()
        {
            // The square brackets around the table name are accepted, and the log table reports
            // ten columns.
            DataTable dt = dal.GetTabType("[操作日志]");
            Assert.Equal(10, dt.Rows.Count);
            Assert.Equal("DATETIME", dt.Select("name='BDRQ'")[0]["type"]);

            // CHAR(4) maps to DbType.StringFixedLength, with size 4 taken from the declared
            // length.
            ScriptTypeDAL.GetoType("C", dal.GetTabType("T"), out DbType type, out int size);
            Assert.Equal(new object[] { DbType.StringFixedLength, 4 }, new object[] { type, size });
        }

        [Fact]
        public void Insert_NormalisesDateColumns()
        {
            Hashtable ht = Row("1", "a");
            // A DATE column keeps only the date, so 2026/3/4 10:00:00 is stored as 2026-03-04. A
            // DateTime value in a DATETIME column becomes yyyy-MM-dd HH:mm:ss.
            ht.Add("D", "2026/3/4 10:00:00");
            ht.Add("DT", new DateTime(2026, 3, 4, 5, 6, 7));
            Assert.Equal(1, dal.Insert("T", ht));

            DataRow row = dal.ReturnDataSet("select * from T").Rows[0];
            Assert.Equal("2026-03-04", row["D"]);
            Assert.Equal("2026-03-04 05:06:07", row["DT"]);
        }

        [Fact]
        public void GetTableDatatable_AppliesWhereAndOrder()
        {
            foreach (string id in new[] { "2", "3", "1" })
            {
                dal.Insert("T", Row(id, "n" + id));
            }
            // The condition and the order clause are pasted into the select, giving 3 then 1, with
            // 2 filtered out.
            Assert.Equal(new[] { "3", "1" }, Ids(dal.GetTableDatatable("T", "ID<>'2'", "order by ID desc")));
            Assert.Equal(3, dal.GetRecordCount("select * from T"));
        }

        [Fact]
        public void Update_BindsKeyNamedInWhere()
        {
            dal.Insert("T", Row("1", "a"));
            dal.Insert("T", Row("2", "a"));
            // The @ID in the condition is bound from the row's own ID value, so only row 1 is
            // renamed.
            Assert.Equal(1, dal.Update("T", "ID=@ID", Row("1", "b")));
            Assert.Equal(new[] { "1" }, Ids(dal.GetTableDatatable("T", "NAME='b'")));
        }

        [Fact]
        public void InsertOrUpdate_InsertsThenUpdates()
        {
            Assert.Equal(1, dal.InsertOrUpdate("T", "ID='1'", Row("1", "a")));
            // The second call finds the ID='1' row and updates it, so both calls report one row
            // and the table still holds a single row.
            Assert.Equal(1, dal.InsertOrUpdate("T", "ID='1'", Row("1", "b")));
            DataTable dt = dal.GetTableDatatable("T", "");
            Assert.Equal("b", Assert.Single(dt.Rows.Cast<DataRow>())["NAME"]);
        }

        [Fact]
        public void DeleteAndDel_RemoveMatchingRows()
        {
            foreach (string id in new[] { "1", "2", "3" })
            {
                dal.Insert("T", Row(id, "a"));
            }
            Assert.Equal(1, dal.Delete("T", "ID='1'"));
            Hashtable key = new Hashtable();
            key.Add("ID", "2");
            // Del binds :ID from the key table rather than taking a literal condition.
            Assert.Equal(1, dal.Del("T", "ID=:ID", key));
            Assert.Equal(new[] { "3" }, Ids(dal.GetTableDatatable("T", "")));
        }

        [Fact]
        public void MissingTable_ReturnsZeroOrNullAndLogs()
        {
            // Only log text written after this point is checked, so earlier entries cannot satisfy
            // the assertions.
            int before = TestDb.ReadLog().Length;

            Assert.Equal(0, dal.Insert("NOPE", Row("1", "a")));
            Assert.Equal(0, dal.Update("NOPE", "", Row("1", "a")));
            Assert.Equal(0, dal.InsertOrUpdate("NOPE", "ID='1'", Row("1", "a")));
            Assert.Equal(0, dal.Delete("NOPE", "ID='1'"));
            Assert.Equal(0, dal.Del("NOPE", "ID=:ID", Row("1", "a")));
            Assert.Null(dal.GetTableDatatable("NOPE", ""));
            Assert.Null(dal.ReturnDataSet("select * from NOPE"));

            string log = TestDb.ReadLog().Substring(before);
            // Delete logs under Delete: without the 异常 suffix the other methods use, so a shared
            // prefix cannot be assumed.
            foreach (string entry in new[] { "Insert异常:", "Update异常:", "InsertOrUpdate异常:", "Delete:", "Del异常:", "GetTableDatatable异常:", "ReturnDataSet异常:" })
            {
                Assert.Contains(entry + "SQLite Error 1: 'no such table: NOPE'", log);
            }
        }

        [Fact]
        public void SqlBuilders_BuildStatements()
        {
            Hashtable one = new Hashtable();
            one.Add("K", "v");
            Assert.Equal("Insert into T(K) Values('v')", ScriptTypeDAL.GetInsertSqlbyHt("T", one));
            Assert.Equal("update T set K=@K where ID=1", ScriptTypeDAL.GetUpdateSqlbyHt("T", "ID=1", one));
            // A blank condition drops the where clause. Inserts inline quoted values, while
            // updates use @name parameters.
            Assert.Equal("update T set K=@K", ScriptTypeDAL.GetUpdateSqlbyHt("T", " ", one));
            Assert.Equal("select * from T where ID=1 order by ID", ScriptTypeDAL.GetContentSqlbyHt("T", "ID=1", "order by ID"));
            Assert.Equal("select * from T", ScriptTypeDAL.GetContentSqlbyHt("T", ""));
            Assert.Equal("Delete from T where K=:K", ScriptTypeDAL.GetDelSqlbyHt("T", "K=:K", one));

            Hashtable two = Row("1", "a");
            // Hashtable enumeration order is not fixed, so either column order is accepted as long
            // as the values follow the same order.
            Assert.Matches(@"^Insert into T\((ID,NAME|NAME,ID)\) Values\(('1','a'|'a','1')\)$", ScriptTypeDAL.GetInsertSqlbyHt("T", two));

            // The apostrophe in O'Neil must be escaped by the insert builder or the statement
            // would not parse, and reading the value back proves it was.
            SQLiteHelper.ExecuteNonQuery(ScriptTypeDAL.GetInsertSqlbyHt("T", Row("1", "O'Neil")));
            Assert.Equal("O'Neil", dal.ReturnDataSet("select NAME from T").Rows[0]["NAME"]);
        }
    }
}
