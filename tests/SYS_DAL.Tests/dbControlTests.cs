/*
 * Checks how saveParaLog fills the operation log table for both of its call forms.
 */
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace SYS_DAL.Tests
{
    public class dbControlTests
    {
        [Fact]
        public void SaveParaLog_WritesOneRowPerCall()
        {
            dbControl db = new dbControl(TestDb.Create());

            // The eight-argument change form ignores its last argument, leaving BZSM empty, and
            // writes DATA as 参数名:P|原值=10|新值=20.
            Assert.True(db.saveParaLog("EV", "01", "02", "张三", "P", "10", "20", "ignored"));
            Assert.True(db.saveParaLog("EV", "01", "02", "张三", "free text", "note"));

            DataTable change = db.recordDb.GetTableDatatable("[操作日志]", "DATA='参数名:P|原值=10|新值=20'");
            Assert.Single(change.Rows);
            Assert.Equal("", change.Rows[0]["BZSM"]);
            // BDRQ is stamped with the save time as yyyy-MM-dd HH:mm:ss.
            Assert.Matches(new Regex(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}$"), change.Rows[0]["BDRQ"].ToString());
            DataTable action = db.recordDb.GetTableDatatable("[操作日志]", "DATA='free text'");
            Assert.Equal("note", Assert.Single(action.Rows.Cast<DataRow>())["BZSM"]);

            // A null operator and a null remark are stored as empty strings.
            Assert.True(db.saveParaLog("EV", "01", "02", null, "no remark", null));
            DataRow bare = Assert.Single(db.recordDb.GetTableDatatable("[操作日志]", "DATA='no remark'").Rows.Cast<DataRow>());
            Assert.Equal(new object[] { "", "" }, new[] { bare["CZY"], bare["BZSM"] });
        }
    }
}
