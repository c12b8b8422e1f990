/*
 * Checks that each dbControl save writes one row, with identity columns taken from the shared
 * vehicle and values stored as text. Also checks that getEVCarList filters registered vehicles by
 * time and orders them. xUnit builds a new instance for every test, so db and car are created
 * afresh each time and ReadBack can insist on exactly one row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using EV_MODEL;
using Xunit;

namespace SYS_DAL.Tests
{
    public class EVResultTests
    {
        readonly dbControl db = new dbControl(TestDb.Create());
        readonly CarbjModel car = new CarbjModel { jylsh = "202612160001", jyjgbh = "001", jcxdh = "01", jycs = "02", jyxm = "E1;E2;E3" };

        /// <summary>
        /// Assert.Single fails unless the table holds exactly one row, and that row is returned for
        /// the column checks.
        /// </summary>
        DataRow ReadBack(string table) => Assert.Single(db.recordDb.GetTableDatatable(table, "").Rows.Cast<DataRow>());

        void Register(string xh, string dlsj)
        {
            Hashtable ht = new Hashtable();
            ht.Add("xh", xh);
            ht.Add("jylsh", "20261216" + xh);
            ht.Add("hphm", "川A" + xh);
            // zj and ev_R go in as an int and a double, so the list test can check that they are
            // read back as numbers.
            ht.Add("zj", 2890);
            ht.Add("ev_R", 286.5);
            ht.Add("dlsj", dlsj);
            db.recordDb.Insert("CarbjModel", ht);
        }

        [Fact]
        public void SaveEV_E1_StoresIdentityAndValues()
        {
            Result_ES model = new Result_ES("E1");
            model.init(car, "赵六", "bz");
            model.kssj = new DateTime(2026, 12, 16, 9, 0, 0);
            model.Insulation_DC = "520";
            Assert.True(db.saveEV_E1(model));

            DataRow row = ReadBack("Result_ES");
            // kssj is stored as yyyy-MM-dd HH:mm:ss text, and Insulation_AC, never assigned, comes
            // back as an empty string.
            Assert.Equal(new object[] { "202612160001", "001", "01", "E1", "02", "2026-12-16 09:00:00", "赵六", "bz", "520", "" },
                new[] { "jylsh", "jyjgbh", "jcxdh", "jyxm", "jycs", "kssj", "jyy", "bz", "Insulation_DC", "Insulation_AC" }.Select(c => row[c]));
        }

        [Fact]
        public void SaveEV_E2_StoresValues()
        {
            Result_Charge model = new Result_Charge("E2");
            // A null remark is expected to be stored as an empty string, as the bz check below
            // requires.
            model.init(car, "赵六", null);
            model.BatteryMaxTemp = "36.25";
            Assert.True(db.saveEV_E2(model));
            DataRow row = ReadBack("Result_Charge");
            Assert.Equal("36.25", row["BatteryMaxTemp"]);
            Assert.Equal("", row["bz"]);
        }

        [Fact]
        public void SaveEV_E2_Process_StoresSamplesInInvariantCulture()
        {
            Process_Charge model = new Process_Charge("E2");
            model.init(car, "赵六", "");
            model.BatteryMaxTemp.AddRange(new[] { 35.5, 36, 36.25 });
            // A null sample list must still save, and it is stored as an empty column.
            model.BatteryCellDivVolt = null;
            CultureInfo culture = CultureInfo.CurrentCulture;
            // Under de-DE the decimal separator is a comma, so 35.5 would print as 35,5 and clash
            // with the list separator. The expected text shows the save ignores the current
            // culture. The finally block restores the culture so later tests are unaffected.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.True(db.saveEV_E2_Process(model));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
            DataRow row = ReadBack("Process_Charge");
            Assert.Equal("35.5,36,36.25", row["BatteryMaxTemp"]);
            Assert.Equal("", row["BatteryCellDivVolt"]);
        }

        [Fact]
        public void SaveEV_E3_StoresValues()
        {
            Result_Dyna model = new Result_Dyna("E3");
            model.init(car, "赵六", "");
            model.MotorTemp = "88";
            Assert.True(db.saveEV_E3(model));
            Assert.Equal("88", ReadBack("Result_Dyna")["MotorTemp"]);
        }

        [Fact]
        public void SaveEV_E3_Process_StoresSamples()
        {
            Process_Dyna model = new Process_Dyna("E3");
            model.init(car, "赵六", "");
            model.Force.AddRange(new[] { 1200.5, 1300 });
            Assert.True(db.saveEV_E3_Process(model));
            Assert.Equal("1200.5,1300", ReadBack("Process_Dyna")["Force"]);
        }

        [Fact]
        public void SaveEV_MissingTable_ReturnsFalse()
        {
            // With the table gone, the save reports false rather than throwing.
            SQLiteHelper.ExecuteNonQuery("DROP TABLE Result_ES");
            Assert.False(db.saveEV_E1(new Result_ES("E1")));
        }

        [Fact]
        public void GetEVCarList_ReturnsRegisteredInRangeOrderedByXh()
        {
            // The rows are inserted out of order to prove sorting by xh, and 0002 falls on the
            // next day.
            Register("0003", "2026-12-16 09:10:00");
            Register("0001", "2026-12-16 08:00:00");
            Register("0002", "2026-12-17 08:00:00");

            // Each bound equals a registration time, 08:00:00 for 0001 and 09:10:00 for 0003,
            // which shows the range is inclusive at both ends.
            List<CarbjModel> list = db.getEVCarList(DateTime.Parse("2026-12-16 08:00:00"), DateTime.Parse("2026-12-16 09:10:00"));
            Assert.Equal(new[] { "0001", "0003" }, list.Select(c => c.xh));
            Assert.Equal("川A0001", list[0].hphm);
            Assert.Equal(2890, list[0].zj);
            Assert.Equal(286.5, list[0].ev_R);
            Assert.Equal(new DateTime(2026, 12, 16, 8, 0, 0), list[0].dlsj);

            // A range with no registrations gives an empty list, not null.
            Assert.Empty(db.getEVCarList(DateTime.Parse("2026-12-18"), DateTime.Parse("2026-12-19")));
        }

        [Fact]
        public void GetEVCarList_MoniGivesElevenDistinctJylsh()
        {
            // With the third argument true, both dates MinValue and nothing registered, eleven
            // distinct jylsh are still expected.
            List<CarbjModel> list = db.getEVCarList(DateTime.MinValue, DateTime.MinValue, true);
            Assert.Equal(11, list.Select(c => c.jylsh).Distinct().Count());
        }
    }
}
