using System;
using System.Data;
using System.IO;
using SYS_DAL;

// The calling station's part: makes the database file named on the command line from schema.sql,
// constructs dbControl on it, logs a parameter change and a free-text action, and prints the log.
class Program
{
    static void Main(string[] args)
    {
        string constr = "Data Source=" + args[0];
        File.Delete(args[0]);
        SQLiteHelper.connectionString = constr;
        SQLiteHelper.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")));
        dbControl db = new dbControl(constr);

        db.saveParaLog("EV", "01", "01", "张三", "Insulation_DC_Limit", "100", "120", "");
        db.saveParaLog("EV", "01", "01", "张三", "登录车辆 川AB38055", "example");
        Print(db, "[操作日志]");
    }

    static void Print(dbControl db, string table)
    {
        Console.WriteLine(table);
        foreach (DataRow row in db.recordDb.GetTableDatatable(table, "").Rows)
        {
            Console.WriteLine("  " + string.Join(" | ", row.ItemArray));
        }
    }
}
