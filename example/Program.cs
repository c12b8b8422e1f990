/*
 * Rebuilds the database file named by the first argument, then drives dbControl end to end: the
 * operation log, vehicle registration, a dated vehicle query, and one save per test item. The
 * schema has to exist before dbControl and the inserts touch any table. Every result and process
 * model takes its vehicle identity through init from the first vehicle the query returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using EV_MODEL;
using SYS_DAL;

// The calling station's part: makes the database file named on the command line from schema.sql,
// constructs dbControl on it, logs a parameter change and a free-text action, registers three
// vehicles, lists two of them, saves the five results of one, and prints what each table holds.
class Program
{
    static void Main(string[] args)
    {
        string constr = "Data Source=" + args[0];
        // File.Delete does not throw when the file is absent, so a first run and a rerun both
        // start from an empty database.
        File.Delete(args[0]);
        // The static connection string is assigned before the schema script runs, because
        // ExecuteNonQuery is given only SQL text and gets its connection from this field.
        SQLiteHelper.connectionString = constr;
        SQLiteHelper.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")));
        dbControl db = new dbControl(constr);

        // This eight-argument form records a parameter change. DATA becomes
        // 参数名:Insulation_DC_Limit|原值=<old limit>|新值=120, and the last argument is not stored.
        db.saveParaLog("EV", "01", "01", "张三", "Insulation_DC_Limit", Limit.Insulation_DC.ToString(), "120", "");
        db.saveParaLog("EV", "01", "01", "张三", "登录车辆 川AB38055", "example");
        Print(db, "[操作日志]");

        Register(db, "0001", "川AB38055", "2026-12-16 08:30:00");
        Register(db, "0002", "川AFR1743", "2026-12-16 09:10:00");
        Register(db, "0003", "川AD00T03", "2026-12-17 08:00:00");
        // Both bounds are inclusive and rows come back ordered by xh. This range therefore yields
        // 0001 and 0002, leaves out 0003 (registered on the 17th), and makes cars[0] vehicle 0001.
        List<CarbjModel> cars = db.getEVCarList(DateTime.Parse("2026-12-16 00:00:00"), DateTime.Parse("2026-12-16 23:59:59"));
        Console.WriteLine("registered on 2026-12-16: " + string.Join(", ", cars.ConvertAll(c => c.xh + " " + c.hphm)));
        CarbjModel car = cars[0];

        // The constructor argument becomes the stored jyxm. init copies jylsh, jyjgbh, jcxdh and
        // jycs from the vehicle, along with the inspector and the remark.
        Result_ES es = new Result_ES("E1");
        es.init(car, "赵六", "");
        es.kssj = DateTime.Parse("2026-12-16 09:00:00");
        es.jssj = DateTime.Parse("2026-12-16 09:05:00");
        es.Insulation_DC = "520";
        es.Insulation_DC_Limit = Limit.Insulation_DC.ToString();
        es.Insulation_DC_Judge = "合格";
        Result_Charge charge = new Result_Charge("E2");
        charge.init(car, "赵六", "");
        charge.BatteryMaxTemp = "36.25";
        charge.BatteryMaxTemp_Limit = Limit.Charge_BatteryMaxTemp_lstl.ToString();
        Process_Charge chargeProcess = new Process_Charge("E2");
        chargeProcess.init(car, "赵六", "");
        // The samples are saved as one comma-joined text column, here 35.5,36,36.25.
        chargeProcess.BatteryMaxTemp.AddRange(new[] { 35.5, 36, 36.25 });
        Result_Dyna dyna = new Result_Dyna("E3");
        dyna.init(car, "赵六", "");
        dyna.MotorTemp = "88";
        dyna.MotorTemp_Limit = Limit.Dyna_MotorTemp.ToString();
        Process_Dyna dynaProcess = new Process_Dyna("E3");
        dynaProcess.init(car, "赵六", "");
        dynaProcess.Speed.AddRange(new[] { 0, 20.5, 40 });
        dynaProcess.MotorTemp.AddRange(new[] { 60, 75.5, 88 });

        // Each save returns false instead of throwing when its write fails, so this prints five
        // True or False words in the order listed.
        Console.WriteLine("saved: " + db.saveEV_E1(es) + " " + db.saveEV_E2(charge) + " " + db.saveEV_E2_Process(chargeProcess)
            + " " + db.saveEV_E3(dyna) + " " + db.saveEV_E3_Process(dynaProcess));
        foreach (string table in new[] { "Result_ES", "Result_Charge", "Process_Charge", "Result_Dyna", "Process_Dyna" })
        {
            Print(db, table);
        }
    }

    // The station's registration of a vehicle for inspection.
    static void Register(dbControl db, string xh, string hphm, string dlsj)
    {
        // The keys are column names. jylsh is the date prefix plus xh, so 0001 gives 202612160001,
        // and dlsj is the time that getEVCarList filters on.
        Hashtable ht = new Hashtable();
        ht.Add("xh", xh);
        ht.Add("jyjgbh", "001");
        ht.Add("jcxdh", "01");
        ht.Add("jylsh", "20261216" + xh);
        ht.Add("jycs", "01");
        ht.Add("hphm", hphm);
        ht.Add("jyxm", "E1;E2;E3");
        ht.Add("dlsj", dlsj);
        db.recordDb.Insert("CarbjModel", ht);
    }

    static void Print(dbControl db, string table)
    {
        Console.WriteLine(table);
        // An empty condition selects every row of the table.
        foreach (DataRow row in db.recordDb.GetTableDatatable(table, "").Rows)
        {
            Console.WriteLine("  " + string.Join(" | ", row.ItemArray));
        }
    }
}
