using System;
using System.IO;
using SYS_DAL;
using Xunit;

// SQLiteHelper.connectionString is static, so tests that each open their own database run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SYS_DAL.Tests
{
    static class TestDb
    {
        /// <summary>A new database file in the temp folder, made from schema.sql; returns its connection string.</summary>
        public static string Create()
        {
            string constr = "Data Source=" + Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            SQLiteHelper.connectionString = constr;
            SQLiteHelper.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")));
            return constr;
        }

        public static string LogFile => Path.Combine(AppContext.BaseDirectory, "log.txt");

        public static string ReadLog() => File.Exists(LogFile) ? File.ReadAllText(LogFile) : "";
    }
}
