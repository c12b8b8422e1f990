using System.Data;
using System.Data.SqlClient;
using Microsoft.Data.Sqlite;

namespace SYS_DAL
{
    /// <summary>
    /// Runs ScriptTypeDAL's SQL on the SQLite database file of connectionString, one connection a
    /// call. Each SqlParameter is bound by its own name and value, so @KEY and :KEY both bind.
    /// </summary>
    public class SQLiteHelper
    {
        public static string connectionString;

        public static DataTable GetDataTable(string sql, SqlParameter[] p = null)
        {
            using (SqliteConnection conn = new SqliteConnection(connectionString))
            using (SqliteDataReader reader = MakeCommand(conn, sql, p).ExecuteReader())
            {
                DataTable dt = new DataTable();
                dt.Load(reader);
                return dt;
            }
        }

        public static int ExecuteNonQuery(string sql)
        {
            return ExecuteNonQuery(sql, null);
        }

        /// <summary>
        /// Runs every statement of sql, so a whole schema runs at once; returns the rows changed.
        /// </summary>
        public static int ExecuteNonQuery(string sql, SqlParameter[] p)
        {
            using (SqliteConnection conn = new SqliteConnection(connectionString))
            {
                return MakeCommand(conn, sql, p).ExecuteNonQuery();
            }
        }

        static SqliteCommand MakeCommand(SqliteConnection conn, string sql, SqlParameter[] p)
        {
            conn.Open();
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            if (p != null)
            {
                foreach (SqlParameter item in p)
                {
                    cmd.Parameters.AddWithValue(item.ParameterName, item.Value);
                }
            }
            return cmd;
        }
    }
}
