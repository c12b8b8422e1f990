/*
 * Reads and writes inspection records through one ScriptTypeDAL built from the constructor's
 * connection string: operation-log rows, test-result rows and the list of registered vehicles.
 * Each save packs column names and values into a Hashtable and passes it to InsertOrUpdate with a
 * table name. For results, reflection turns every public property and every List<double> field of
 * the model into a column of the table named after its runtime class. Each save catches its own
 * exceptions, logs them through INIIO.saveLogInf and returns false. getEVCarList either builds a
 * fixed list in memory or maps CarbjModel rows back to objects by property name.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Reflection;
//实体类的命名空间
using EV_MODEL;
using ini;

namespace SYS_DAL
{
    /// <summary>
    /// Create one instance per connection string. The constructor first opens the data-access
    /// object and then fills the lookup dictionaries, so any later call can rely on both being set.
    /// </summary>
    public class dbControl
    {

        /// <summary>
        /// Every insert in this class goes through this object; saveResult also uses its return
        /// value as the count of affected rows. It is public, so callers can reach the same
        /// connection directly.
        /// </summary>
        public ScriptTypeDAL recordDb;
        /// <summary>
        /// The dictionaries come in pairs: a forward map from code to name and an R-prefixed
        /// reverse map from name to code. initDictionary fills all six at construction.
        /// </summary>
        Dictionary<string, string> Dic_hpzl;
        Dictionary<string, string> Dic_Rhpzl;
        Dictionary<string, string> Dic_cllx;
        Dictionary<string, string> Dic_Rcllx;
        Dictionary<string, string> Dic_syxz;
        Dictionary<string, string> Dic_Rsyxz;
        /// <summary>
        /// If arrays.hpzls, cllxs or syxzs holds a malformed or repeated entry, the constructor
        /// throws from initDictionary, because that method has no try/catch.
        /// </summary>
        public dbControl(string constr)
        {
            recordDb = new ScriptTypeDAL(constr);
            initDictionary();
        }

        /// <summary>
        /// Builds one DATA string from the parameter name, old value and new value. For paraname
        /// "speed", prevalue "10" and nowvalue "12", DATA becomes "参数名:speed|原值=10|新值=12". In this
        /// overload BZSM is written as an empty string.
        /// </summary>
        public bool saveParaLog(string proname, string stationid, string lineid, string czy, string paraname,
    string prevalue, string nowvalue, string bz)
        {
            try
            {
                // Keys are column names of the log table. Hashtable.Add throws on a repeated key,
                // so each column may appear only once.
                Hashtable hash = new Hashtable();
                // A fresh GUID string per call means repeated identical calls each produce a
                // separate PROID.
                hash.Add("PROID", Guid.NewGuid().ToString());
                hash.Add("PRONAME", proname);
                hash.Add("STATIONID", stationid);
                hash.Add("LINEID", lineid);
                hash.Add("CZY", czy);
                hash.Add("DATA", "参数名:" + paraname + "|原值=" + prevalue + "|新值=" + nowvalue);
                hash.Add("STATE", "");
                hash.Add("RESULT", "");
                // The timestamp is local time taken when the row is built, not when the insert
                // runs.
                hash.Add("BDRQ", DateTime.Now);
                hash.Add("BZSM", "");
                // The return value of InsertOrUpdate is ignored here, so true only means that no
                // exception was thrown. saveResult, by contrast, checks for a positive count.
                recordDb.InsertOrUpdate("[操作日志]", "", hash);
                return true;
            }
            catch (Exception e)
            {
                // Any failure while building or inserting the row is logged with its message and
                // reported as false; the exception does not propagate.
                INIIO.saveLogInf("保存日志信息时出现异常：" + e.Message);
                return false;
            }
        }


        #region 操作日志保存

        /// <summary>
        /// Same row layout as the overload above, but the caller supplies DATA preformatted, and bz
        /// is stored in BZSM instead of an empty string.
        /// </summary>
        public bool saveParaLog(string proname, string stationid, string lineid, string czy, string data,
            string bz)
        {
            try
            {
                Hashtable hash = new Hashtable();
                hash.Add("PROID", Guid.NewGuid().ToString());
                hash.Add("PRONAME", proname);
                hash.Add("STATIONID", stationid);
                hash.Add("LINEID", lineid);
                hash.Add("CZY", czy);
                hash.Add("DATA", data);
                hash.Add("STATE", "");
                hash.Add("RESULT", "");
                hash.Add("BDRQ", DateTime.Now);
                hash.Add("BZSM", bz);
                // Same table as the other overload, so both kinds of log entries end up in one
                // table and differ only in how DATA was formed.
                recordDb.InsertOrUpdate("[操作日志]", "", hash);
                return true;
            }
            catch (Exception e)
            {
                INIIO.saveLogInf("保存日志信息时出现异常：" + e.Message);
                return false;
            }
        }
        #endregion


        #region EV检测结果

        /// <summary>
        /// The saveEV_ wrappers only fix the model type at the call site. Storage depends on the
        /// runtime class, so a Result_ES goes to a table named Result_ES, a Process_Dyna to
        /// Process_Dyna, and so on.
        /// </summary>
        public bool saveEV_E1(Result_ES model)
        {
            return saveResult(model);
        }
        public bool saveEV_E2(Result_Charge model)
        {
            return saveResult(model);
        }
        public bool saveEV_E2_Process(Process_Charge model)
        {
            return saveResult(model);
        }
        public bool saveEV_E3(Result_Dyna model)
        {
            return saveResult(model);
        }

        public bool saveEV_E3_Process(Process_Dyna model)
        {
            return saveResult(model);
        }

        /// <summary>
        /// Stores the model as one row of the table named after its class, one column per member.
        /// A null value is stored empty, and a sample list as its values comma-separated in
        /// invariant culture, such as "35.5,36,36.25". Returns false when no row was stored.
        /// </summary>
        bool saveResult(Result_Parent model)
        {
            try
            {
                Hashtable hash = new Hashtable();
                // GetProperties returns public properties, including inherited ones from
                // Result_Parent. Their values go into the hash unconverted, so the data layer
                // receives the raw objects.
                foreach (PropertyInfo p in model.GetType().GetProperties())
                {
                    // The column name is the property name exactly as declared. Renaming a
                    // property therefore needs a matching column rename, or the insert fails and
                    // false is returned.
                    hash.Add(p.Name, p.GetValue(model, null));
                }
                // Every public field is assumed to be a List<double>. A public field of any other
                // type makes the cast below throw InvalidCastException, which the catch turns into
                // false.
                foreach (FieldInfo f in model.GetType().GetFields())
                {
                    // A null list is replaced by an empty one, so string.Join yields an empty
                    // string rather than failing.
                    List<double> samples = (List<double>)f.GetValue(model) ?? new List<double>();
                    // Invariant culture keeps the decimal point as "." whatever the machine's
                    // locale. This keeps a value such as 36.25 from being written as "36,25",
                    // which would clash with the comma that separates samples.
                    hash.Add(f.Name, string.Join(",", samples.Select(d => d.ToString(CultureInfo.InvariantCulture))));
                }
                // Only a positive affected-row count counts as success. A call that completes but
                // reports zero rows returns false without writing a log entry.
                return recordDb.InsertOrUpdate(model.GetType().Name, "", hash) > 0;
            }
            catch (Exception e)
            {
                // The message carries only e.Message, without the table name, so a failure from
                // any of the five wrappers reads the same in the log.
                INIIO.saveLogInf("保存检测结果时出现异常：" + e.Message);
                return false;
            }
        }
        #endregion


        /// <summary>
        /// With moni false, returns the vehicles of the CarbjModel table whose dlsj lies between
        /// starttime and endtime, both included, ordered by xh: an empty list where none does, and
        /// null only when the table cannot be read (the error logged). With moni true, starttime
        /// and endtime do not affect the result: a new list of 11 fixed entries is built on every
        /// call.
        /// </summary>
        public List<CarbjModel> getEVCarList(DateTime starttime, DateTime endtime, bool moni = false)
        {
            // The moni branch touches no database, so it works without a readable CarbjModel
            // table.
            if (moni)
            {
                // The list is rebuilt on every call, so callers may modify the returned objects
                // without affecting later calls.
                List<CarbjModel> list = new List<CarbjModel>();

                CarbjModel model = new CarbjModel();

                model.xh = "0001";
                model.jyjgbh = "001";
                model.jcxdh = "01";
                // jylsh is today's date as eight digits followed by xh. For xh "0001" that gives a
                // 12-character value ending in "0001", and the prefix changes from one day to the
                // next.
                model.jylsh = DateTime.Now.ToString("yyyyMMdd") + model.xh;
                model.jycs = "01";
                model.hphm = "川AB38055";
                model.hpzl = "01";
                model.clsbdh = "LSDVD5F24D01254M0";
                model.fdjh = "TESLAE";
                model.syxz = "A";
                model.ccdjrq = "2023-12-26";
                model.rlzl = "E";
                model.zj = 2890;
                model.zs = 2;
                model.zbzl = 1911;
                model.zzl = 2319;
                model.ccrq = "2023-12-01";
                model.qdxs = "4×2后驱";
                model.jylb = "01";
                model.jyxm = "E3";
                // dlsj is the same fixed instant for every entry and is parsed with the current
                // culture. It is not compared against starttime or endtime in this branch.
                model.dlsj = DateTime.Parse("2024-07-11 09:24:00");
                model.dly = "张三";
                model.ycy = "李四";
                model.wjy = "王五";
                model.dqjyy = "赵六";
                model.clpp1 = "特斯拉中国";
                model.clxh = "ModelY";
                model.syr = "孙明";
                model.cllx = "K25";
                model.zz1 = "1121";
                model.zz2 = "800";
                model.zz3 = "";
                model.zz4 = "";
                model.zz5 = "";
                model.zz6 = "";
                model.batteryType = "1";   //PHEV车型 电池类型三元1 铁锂0
                model.hasDCInterface = "1";    //PHEV车型是否有直流充电口
                model.ev_R = 286; //额定容量
                model.ev_zh = 0;    //综合满足度检测结果
                model.ev_targetF = 0; //检测用的变频器状态

                // The same variable is reassigned to a new CarbjModel before each block, so every
                // list element is a distinct object.
                list.Add(model);



                //理想L8 Pro行政车
                model = new CarbjModel();

                model.xh = "0002";
                model.jyjgbh = "001";
                model.jcxdh = "01";
                model.jylsh = DateTime.Now.ToString("yyyyMMdd") + model.xh;
                model.jycs = "01";
                model.hphm = "川AFR1743";
                model.hpzl = "01";
                model.clsbdh = "LSDVD5F24D85603M0";
                model.fdjh = "LIXIANGE";
                model.syxz = "A";
                model.ccdjrq = "2022-7-1";
                model.rlzl = "E";
                model.zj = 3005;
                model.zs = 2;
                model.zbzl = 2470;
                model.zzl = 3080;
                model.ccrq = "2022-6-15";
                model.qdxs = "4×4全驱";
                model.jylb = "01";
                model.jyxm = "E3";
                model.dlsj = DateTime.Parse("2024-07-11 09:24:00");
                model.dly = "张三";
                model.ycy = "李四";
                model.wjy = "王五";
                model.dqjyy = "赵六";
                model.clpp1 = "理想";
                model.clxh = "L8 Pro";
                model.syr = "钱立";
                model.cllx = "K25";
                model.zz1 = "1150";
                model.zz2 = "1320";
                model.zz3 = "";
                model.zz4 = "";
                model.zz5 = "";
                model.zz6 = "";
                model.batteryType = "0";   //PHEV车型 电池类型三元1 铁锂0
                model.hasDCInterface = "1";    //PHEV车型是否有直流充电口
                model.ev_R = 304; //额定容量
                model.ev_zh = 0;    //综合满足度检测结果
                model.ev_targetF = 0; //检测用的变频器状态

                list.Add(model);


                //零跑T03 轻享版行政车

                model = new CarbjModel();

                model.xh = "0003";
                model.jyjgbh = "001";
                model.jcxdh = "01";
                model.jylsh = DateTime.Now.ToString("yyyyMMdd") + model.xh;
                model.jycs = "01";
                model.hphm = "川AD00T03";
                model.hpzl = "01";
                model.clsbdh = "LSDVD5F24D8560Y03";
                model.fdjh = "T03FE";
                model.syxz = "A";
                model.ccdjrq = "2021-7-1";
                model.rlzl = "E";
                model.zj = 2400;
                model.zs = 2;
                model.zbzl = 995;
                model.zzl = 1295;
                model.ccrq = "2021-6-15";
                model.qdxs = "4×2前驱";
                model.jylb = "01";
                model.jyxm = "E3";
                model.dlsj = DateTime.Parse("2024-07-11 09:24:00");
                model.dly = "张三";
                model.ycy = "李四";
                model.wjy = "王五";
                model.dqjyy = "赵六";
                model.clpp1 = "零跑汽车";
                model.clxh = "T03 2024款轻享版";
                model.syr = "郑华";
                model.cllx = "K43";
                model.zz1 = "450";
                model.zz2 = "455";
                model.zz3 = "";
                model.zz4 = "";
                model.zz5 = "";
                model.zz6 = "";
                model.batteryType = "1";   //PHEV车型 电池类型三元1 铁锂0
                model.hasDCInterface = "1";    //PHEV车型是否有直流充电口
                model.ev_R = 248; //额定容量
                model.ev_zh = 0;    //综合满足度检测结果
                model.ev_targetF = 0; //检测用的变频器状态

                list.Add(model);

                model = new CarbjModel();

                model.xh = "0004";
                model.jyjgbh = "001";
                model.jcxdh = "01";
                model.jylsh = DateTime.Now.ToString("yyyyMMdd") + model.xh;
                model.jycs = "01";
                model.hphm = "川AXXX01";
                model.hpzl = "01";
                // Several entries share clsbdh and fdjh with the first entry, so those two fields
                // do not tell the entries apart; xh and hphm differ for every entry.
                model.clsbdh = "LSDVD5F24D01254M0";
                model.fdjh = "TESLAE";
                model.syxz = "A";
                model.ccdjrq = "2023-12-26";
                model.rlzl = "E";
                model.zj = 2300;
                model.zs = 2;
                model.zbzl = 1911;
                model.zzl = 2319;
                model.ccrq = "2023-12-01";
                model.qdxs = "4×2后驱";
                model.jylb = "01";
                model.jyxm = "E3";
                model.dlsj = DateTime.Parse("2024-07-11 09:24:00");
                model.dly = "张三";
                model.ycy = "李四";
                model.wjy = "王五";
                model.dqjyy = "赵六";
                model.clpp1 = "中货";
                model.clxh = "中货";
                model.syr = "孙明";
                model.cllx = "H21";
                model.zz1 = "1121";
                // The goods-vehicle entries are otherwise alike and differ mainly in zz2 (1400,
                // 1300, 1200 and so on down to 900), which gives a range of values to test with.
                model.zz2 = "1400";
                model.zz3 = "";
                model.zz4 = "";
                model.zz5 = "";
                model.zz6 = "";
                model.batteryType = "1";   //PHEV车型 电池类型三元1 铁锂0
                model.hasDCInterface = "1";    //PHEV车型是否有直流充电口
                model.ev_R = 286; //额定容量
                model.ev_zh = 0;    //综合满足度检测结果
                model.ev_targetF = 0; //检测用的变频器状态

                list.Add(model);

                model = new CarbjModel();

                model.xh = "0005";
                model.jyjgbh = "001";
                model.jcxdh = "01";
                model.jylsh = DateTime.Now.ToString("yyyyMMdd") + model.xh;
                model.jycs = "01";
                model.hphm = "川AXXX02";
                model.hpzl = "01";
                model.clsbdh = "LSDVD5F24D01254M0";
                model.fdjh = "TESLAE";
                model.syxz = "A";
                model.ccdjrq = "2023-12-26";
                model.rlzl = "E";
                model.zj = 2300;
                model.zs = 2;
                model.zbzl = 1911;
                model.zzl = 2319;
                model.ccrq = "2023-12-01";
                model.qdxs = "4×2后驱";
                model.jylb = "01";
                model.jyxm = "E3";
                model.dlsj = DateTime.Parse("2024-07-11 09:24:00");
                model.dly = "张三";
                model.ycy = "李四";
                model.wjy = "王五";
                model.dqjyy = "赵六";
                model.clpp1 = "中货";
                model.clxh = "中货";
                model.syr = "孙明";
                model.cllx = "H21";
                model.zz1 = "1121";
                model.zz2 = "1300";
                model.zz3 = "";
                model.zz4 = "";
                model.zz5 = "";
                model.zz6 = "";
                model.batteryType = "1";   //PHEV车型 电池类型三元1 铁锂0
                model.hasDCInterface = "1";    //PHEV车型是否有直流充电口
                model.ev_R = 286; //额定容量
                model.ev_zh = 0;    //综合满足度检测结果
                model.ev_targetF = 0; //检测用的变频器状态

                list.Add(model);

                model = new CarbjModel();

                // This entry is added sixth, between xh "0005" and "0006". Unlike the database
                // branch, the list is not ordered by xh, so consumers that rely on xh order see
                // "0011" out of place.
                model.xh = "0011";
                model.jyjgbh = "001";
                model.jcxdh = "01";
                model.jylsh = DateTime.Now.ToString("yyyyMMdd") + model.xh;
                model.jycs = "01";
                model.hphm = "川AXXX03";
                model.hpzl = "01";
                model.clsbdh = "LSDVD5F24D01254M0";
                model.fdjh = "TESLAE";
                model.syxz = "A";
                model.ccdjrq = "2023-12-26";
                model.rlzl = "E";
                model.zj = 2300;
                model.zs = 2;
                model.zbzl = 1911;
                model.zzl = 2319;
                model.ccrq = "2023-12-01";
                model.qdxs = "4×2后驱";
                model.jylb = "01";
                model.jyxm = "E3";
                model.dlsj = DateTime.Parse("2024-07-11 09:24:00");
                model.dly = "张三";
                model.ycy = "李四";
                model.wjy = "王五";
                model.dqjyy = "赵六";
                model.clpp1 = "中货";
                model.clxh = "中货";
                model.syr = "孙明";
                model.cllx = "H21";
                model.zz1 = "1121";
                model.zz2 = "1200";
                model.zz3 = "";
                model.zz4 = "";
                model.zz5 = "";
                model.zz6 = "";
                model.batteryType = "1";   //PHEV车型 电池类型三元1 铁锂0
                model.hasDCInterface = "1";    //PHEV车型是否有直流充电口
                model.ev_R = 286; //额定容量
                model.ev_zh = 0;    //综合满足度检测结果
                model.ev_targetF = 0; //检测用的变频器状态


                list.Add(model);


                model = new CarbjModel();

                model.xh = "0006";
                model.jyjgbh = "001";
                model.jcxdh = "01";
                model.jylsh = DateTime.Now.ToString("yyyyMMdd") + model.xh;
                model.jycs = "01";
                model.hphm = "川AXXX04";
                model.hpzl = "01";
                model.clsbdh = "LSDVD5F24D01254M0";
                model.fdjh = "TESLAE";
                model.syxz = "A";
                model.ccdjrq = "2023-12-26";
                model.rlzl = "E";
                model.zj = 2300;
                model.zs = 2;
                model.zbzl = 1911;
                model.zzl = 2319;
                model.ccrq = "2023-12-01";
                model.qdxs = "4×2后驱";
                model.jylb = "01";
                model.jyxm = "E3";
                model.dlsj = DateTime.Parse("2024-07-11 09:24:00");
                model.dly = "张三";
                model.ycy = "李四";
                model.wjy = "王五";
                model.dqjyy = "赵六";
                model.clpp1 = "中货";
                model.clxh = "中货";
                model.syr = "孙明";
                model.cllx = "H21";
                model.zz1 = "1121";
                model.zz2 = "1100";
                model.zz3 = "";
                model.zz4 = "";
                model.zz5 = "";
                model.zz6 = "";
                model.batteryType = "1";   //PHEV车型 电池类型三元1 铁锂0
                model.hasDCInterface = "1";    //PHEV车型是否有直流充电口
                model.ev_R = 286; //额定容量
                model.ev_zh = 0;    //综合满足度检测结果
                model.ev_targetF = 0; //检测用的变频器状态

                list.Add(model);


                model = new CarbjModel();

                model.xh = "0007";
                model.jyjgbh = "001";
                model.jcxdh = "01";
                model.jylsh = DateTime.Now.ToString("yyyyMMdd") + model.xh;
                model.jycs = "01";
                model.hphm = "川AXXX05";
                model.hpzl = "01";
                model.clsbdh = "LSDVD5F24D01254M0";
                model.fdjh = "TESLAE";
                model.syxz = "A";
                model.ccdjrq = "2023-12-26";
                model.rlzl = "E";
                model.zj = 2300;
                model.zs = 2;
                model.zbzl = 1911;
                model.zzl = 2319;
                model.ccrq = "2023-12-01";
                model.qdxs = "4×2后驱";
                model.jylb = "01";
                model.jyxm = "E3";
                model.dlsj = DateTime.Parse("2024-07-11 09:24:00");
                model.dly = "张三";
                model.ycy = "李四";
                model.wjy = "王五";
                model.dqjyy = "赵六";
                model.clpp1 = "中货";
                model.clxh = "中货";
                model.syr = "孙明";
                model.cllx = "H21";
                model.zz1 = "1121";
                model.zz2 = "1000";
                model.zz3 = "";
                model.zz4 = "";
                model.zz5 = "";
                model.zz6 = "";
                model.batteryType = "1";   //PHEV车型 电池类型三元1 铁锂0
                model.hasDCInterface = "1";    //PHEV车型是否有直流充电口
                model.ev_R = 286; //额定容量
                model.ev_zh = 0;    //综合满足度检测结果
                model.ev_targetF = 0; //检测用的变频器状态


                list.Add(model);


                model = new CarbjModel();

                model.xh = "0008";
                model.jyjgbh = "001";
                model.jcxdh = "01";
                model.jylsh = DateTime.Now.ToString("yyyyMMdd") + model.xh;
                model.jycs = "01";
                model.hphm = "川AXXX06";
                model.hpzl = "01";
                model.clsbdh = "LSDVD5F24D01254M0";
                model.fdjh = "TESLAE";
                model.syxz = "A";
                model.ccdjrq = "2023-12-26";
                model.rlzl = "E";
                model.zj = 2300;
                model.zs = 2;
                model.zbzl = 1911;
                model.zzl = 2319;
                model.ccrq = "2023-12-01";
                model.qdxs = "4×2后驱";
                model.jylb = "01";
                model.jyxm = "E3";
                model.dlsj = DateTime.Parse("2024-07-11 09:24:00");
                model.dly = "张三";
                model.ycy = "李四";
                model.wjy = "王五";
                model.dqjyy = "赵六";
                model.clpp1 = "中货";
                model.clxh = "中货";
                model.syr = "孙明";
                model.cllx = "H21";
                model.zz1 = "1121";
                model.zz2 = "1000";
                model.zz3 = "";
                model.zz4 = "";
                model.zz5 = "";
                model.zz6 = "";
                model.batteryType = "1";   //PHEV车型 电池类型三元1 铁锂0
                model.hasDCInterface = "1";    //PHEV车型是否有直流充电口
                model.ev_R = 286; //额定容量
                model.ev_zh = 0;    //综合满足度检测结果
                model.ev_targetF = 0; //检测用的变频器状态

                list.Add(model);


                model = new CarbjModel();

                model.xh = "0009";
                model.jyjgbh = "001";
                model.jcxdh = "01";
                model.jylsh = DateTime.Now.ToString("yyyyMMdd") + model.xh;
                model.jycs = "01";
                model.hphm = "川AXXX07";
                model.hpzl = "01";
                model.clsbdh = "LSDVD5F24D01254M0";
                model.fdjh = "TESLAE";
                model.syxz = "A";
                model.ccdjrq = "2023-12-26";
                model.rlzl = "E";
                model.zj = 2300;
                model.zs = 2;
                model.zbzl = 1911;
                model.zzl = 2319;
                model.ccrq = "2023-12-01";
                model.qdxs = "4×2后驱";
                model.jylb = "01";
                model.jyxm = "E3";
                model.dlsj = DateTime.Parse("2024-07-11 09:24:00");
                model.dly = "张三";
                model.ycy = "李四";
                model.wjy = "王五";
                model.dqjyy = "赵六";
                model.clpp1 = "长安";
                model.clxh = "深蓝";
                model.syr = "孙明";
                model.cllx = "H21";
                model.zz1 = "1121";
                model.zz2 = "900";
                model.zz3 = "";
                model.zz4 = "";
                model.zz5 = "";
                model.zz6 = "";
                model.batteryType = "1";   //PHEV车型 电池类型三元1 铁锂0
                model.hasDCInterface = "1";    //PHEV车型是否有直流充电口
                model.ev_R = 286; //额定容量
                model.ev_zh = 0;    //综合满足度检测结果
                model.ev_targetF = 0; //检测用的变频器状态


                list.Add(model);
                model = new CarbjModel();

                model.xh = "0010";
                model.jyjgbh = "001";
                model.jcxdh = "01";
                model.jylsh = DateTime.Now.ToString("yyyyMMdd") + model.xh;
                model.jycs = "01";
                model.hphm = "川AXXX08";
                model.hpzl = "01";
                model.clsbdh = "LSDVD5F24D01254M0";
                model.fdjh = "WLHG";
                model.syxz = "A";
                model.ccdjrq = "2023-12-26";
                model.rlzl = "E";
                // This last entry differs from the goods entries in zj, zbzl, zzl, zz1, zz2 and
                // ev_R, so the list covers a lighter vehicle as well.
                model.zj = 1940;
                model.zs = 2;
                model.zbzl = 665;
                model.zzl = 980;
                model.ccrq = "2023-12-01";
                model.qdxs = "4×2后驱";
                model.jylb = "01";
                model.jyxm = "E3";
                model.dlsj = DateTime.Parse("2024-07-11 09:24:00");
                model.dly = "张三";
                model.ycy = "李四";
                model.wjy = "王五";
                model.dqjyy = "赵六";
                model.clpp1 = "五菱汽车";
                model.clxh = "宏光miniEV";
                model.syr = "孙明";
                model.cllx = "H21";
                model.zz1 = "380";
                model.zz2 = "385";
                model.zz3 = "";
                model.zz4 = "";
                model.zz5 = "";
                model.zz6 = "";
                model.batteryType = "1";   //PHEV车型 电池类型三元1 铁锂0
                model.hasDCInterface = "1";    //PHEV车型是否有直流充电口
                model.ev_R = 222; //额定容量
                model.ev_zh = 0;    //综合满足度检测结果
                model.ev_targetF = 0; //检测用的变频器状态

                list.Add(model);




                // Eleven entries in all, in insertion order.
                return list;
            }
            else
            {
                try
                {
                    List<CarbjModel> list = new List<CarbjModel>();
                    // The bounds are passed as "yyyy-MM-dd HH:mm:ss" strings, and BETWEEN includes
                    // both ends. A row whose dlsj equals endtime to the second is therefore
                    // returned.
                    DataTable dt = SQLiteHelper.GetDataTable("select * from CarbjModel where dlsj between @starttime and @endtime order by xh",
                        new SqlParameter[] { ScriptTypeDAL.MakeParam("@starttime", starttime.ToString("yyyy-MM-dd HH:mm:ss")),
                            ScriptTypeDAL.MakeParam("@endtime", endtime.ToString("yyyy-MM-dd HH:mm:ss")) });
                    // With no matching rows the loop does not run and an empty list is returned,
                    // not null.
                    foreach (DataRow row in dt.Rows)
                    {
                        CarbjModel model = new CarbjModel();
                        // Mapping is by property name. A property with no column of the same name
                        // makes row[p.Name] throw, and the whole call then returns null instead of
                        // a partial list.
                        foreach (PropertyInfo p in typeof(CarbjModel).GetProperties())
                        {
                            // A NULL column leaves that property at the value CarbjModel gives it
                            // on construction, rather than forcing a conversion of DBNull.
                            if (row[p.Name] != DBNull.Value)
                            {
                                // Convert.ChangeType turns the stored value into the property's
                                // type using invariant culture. For example, a stored "2890"
                                // becomes 2890 for an int property. A value that cannot be
                                // converted throws, and the call returns null.
                                p.SetValue(model, Convert.ChangeType(row[p.Name], p.PropertyType, CultureInfo.InvariantCulture), null);
                            }
                        }
                        list.Add(model);
                    }
                    return list;
                }
                catch (Exception e)
                {
                    INIIO.saveLogInf("读取登录车辆时出现异常：" + e.Message);
                    // Null, not an empty list, marks a read failure, so callers need a null check
                    // to tell "no vehicles" from "could not read".
                    return null;
                }
            }
        }

        /// <summary>
        /// Fills the six lookup dictionaries from the three string arrays. Each entry is split into
        /// a code and a name, and both directions are stored. A name repeated under two codes
        /// therefore throws just as a repeated code does.
        /// </summary>
        void initDictionary()
        {
            //号牌种类初始化
            Dic_hpzl = new Dictionary<string, string>();
            Dic_Rhpzl = new Dictionary<string, string>();
            Dic_cllx = new Dictionary<string, string>();
            Dic_Rcllx = new Dictionary<string, string>();
            Dic_syxz = new Dictionary<string, string>();
            Dic_Rsyxz = new Dictionary<string, string>();
            // hpzls entries have the form name(code). For "X(01)", the text between the first "("
            // and the following ")" gives code "01", and the text before the "(" gives name "X".
            foreach(string hpzlstring in arrays.hpzls)
            {
                // An entry without "(" leaves index 1 out of range and throws
                // IndexOutOfRangeException. That exception escapes the constructor.
                string bth = hpzlstring.Split('(')[1].Split(')')[0];
                string xm = hpzlstring.Split('(')[0];
                // Dictionary.Add throws ArgumentException on a duplicate key, so codes must be
                // unique in the forward map and names unique in the reverse map.
                Dic_hpzl.Add(bth, xm);
                Dic_Rhpzl.Add(xm, bth);
            }

            // cllxs entries have the form code_name. For "K25_X" the code is "K25" and the name is
            // "X". Only the first two parts are used, so "A_B_C" maps A to B and drops C.
            foreach (string cllxstring in arrays.cllxs)
            {
                // An entry without "_" has no index 1, and the next line throws.
                string bth = cllxstring.Split('_')[0];
                string xm = cllxstring.Split('_')[1];
                Dic_cllx.Add(bth, xm);
                Dic_Rcllx.Add(xm, bth);
            }

            // syxzs uses the same code_name form and the same uniqueness rules as cllxs.
            foreach (string syxzString in arrays.syxzs)
            {
                string bth = syxzString.Split('_')[0];
                string xm = syxzString.Split('_')[1];
                Dic_syxz.Add(bth, xm);
                Dic_Rsyxz.Add(xm, bth);
            }

        }
    }
}
