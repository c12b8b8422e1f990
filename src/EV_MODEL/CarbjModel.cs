/*
 * Defines in-memory records for a vehicle inspection run. CarbjModel carries the registered
 * vehicle and session data. The Result_ classes carry, for each test item, measured values beside
 * their limits and verdicts, all as strings. Result_Parent holds the identifiers shared by every
 * item: a result object is built with its item code, then filled from a CarbjModel through init so
 * it matches that run. Process_Charge and Process_Dyna collect raw samples as lists of doubles,
 * Limit holds numeric thresholds as constants, and none of the types validates, converts or
 * compares values itself.
 */
using System;

namespace EV_MODEL
{
    /// <summary>
    /// 检验过程登录车辆信息
    /// </summary>
    public class CarbjModel
    {

        #region SQL相关  
        //自增加的序号
        public string xh { get; set; }

        //检验机构编号
        public string jyjgbh { get; set; }

        //检测线代号
        public string jcxdh { get; set; }

        //检验流水号
        public string jylsh { get; set; }

        //检验次数
        public string jycs { get; set; }

        //号牌号码:一般来说是车牌号
        public string hphm { get; set; }

        //号牌种类:大型汽车01
        public string hpzl { get; set; }

        //车辆识别代码
        public string clsbdh { get; set; }

        //发动机号
        public string fdjh { get; set; }

        //使用性质  
        public string syxz { get; set; }

        //初次登记日期
        //1980-01-01
        public string ccdjrq { get; set; }

        //燃料种类
        public string rlzl { get; set; }

        //轴距
        public int zj { get; set; }

        //座位数
        public int zs { get; set; }

        //整备质量 kg
        public int zbzl { get; set; }

        //总质量 kg
        public int zzl { get; set; }

        //出厂日期
        public string ccrq { get; set; }

        //驱动形式
        public string qdxs { get; set; }

        //检验类别
        public string jylb { get; set; }

        //检验项目(电安全等)
        // ES;EMC;...
        public string jyxm { get; set; }

        //登录时间
        public DateTime dlsj { get; set; }

        //登录员
        public string dly { get; set; }

        //引车员
        public string ycy { get; set; }

        //外检员
        public string wjy { get; set; }

        //当前检验员
        public string dqjyy { get; set; }

        //车辆品牌
        public string clpp1 { get; set; }
        //车辆型号
        public string clxh { get; set; }

        //所有人
        public string syr { get; set; }

        //车辆类型
        public string cllx { get; set; }

        //轴组组成形式
        public string zz1 { get; set; }
        /// <summary>
        /// zz2 to zz6 continue the slots started by zz1; all are plain strings that default to
        /// null, and nothing here requires any of them to be set.
        /// </summary>
        public string zz2 { get; set; }
        public string zz3 { get; set; }
        public string zz4 { get; set; }
        public string zz5 { get; set; }
        public string zz6 { get; set; }

        /// <summary>
        /// Kept as strings, batteryType and hasDCInterface are not checked against any set of
        /// allowed values in this class.
        /// </summary>
        public string batteryType { get; set; }

        public string hasDCInterface { get; set; }

        /// <summary>
        /// ev_R is the only double in the model; the int fields here and above default to 0 when
        /// never assigned, which cannot be told apart from a real 0.
        /// </summary>
        public double ev_R { get; set; }
        public int ev_zh { get; set; }
        public int ev_targetF { get; set; }
        public int dyna_lx { get; set; }
        #endregion
    }
    /// <summary>
    /// 存放各项目检验结论
    /// </summary>
    public class Result_Parent//各检验项目Result继承类
    {
        /// <summary>
        /// These identifying fields are shared by every result and process type; four of them are
        /// filled by init and jyxm by each subclass constructor.
        /// </summary>
        public string jylsh { get; set; }
        public string jyjgbh { get; set; }
        public string jcxdh { get; set; }
        public string jyxm { get; set; }
        public string jycs { get; set; }
        /// <summary>
        /// kssj and jssj are assigned by nothing in this file, so they stay DateTime.MinValue until
        /// a caller sets them.
        /// </summary>
        public DateTime kssj { get; set; }
        public DateTime jssj { get; set; }
        public string jyy { get; set; }
        public string bz { get; set; }

        /// <summary>
        /// Copies the run identifiers jylsh, jyjgbh, jcxdh and jycs from model and stores the given
        /// inspector and remark. It leaves jyxm as the constructor set it, so calling init after
        /// construction keeps the item code. A null model throws NullReferenceException at the
        /// first read, before any field is changed.
        /// </summary>
        public void init(CarbjModel model, string jyy, string bz)
        {
            jylsh = model.jylsh;
            jyjgbh = model.jyjgbh;
            jcxdh = model.jcxdh;
            jycs = model.jycs;
            this.jyy = jyy;
            this.bz = bz;
        }
    }
    /// <summary>
    /// Each measured quantity is paired by name with a _Limit and a _Judge string;
    /// Insulation_PositiveAndPE, Insulation_NegativeAndPE and the three Insulation_IRL values have
    /// no such pair.
    /// </summary>
    public class Result_ES : Result_Parent//电安全参数
    {
        public string Insulation_DC { get; set; }
        public string Insulation_PositiveAndPE { get; set; }
        public string Insulation_NegativeAndPE { get; set; }
        public string Insulation_AC { get; set; }

        public string Insulation_IRL1 { get; set; }
        public string Insulation_IRL2 { get; set; }
        public string Insulation_IRL3 { get; set; }

        public string R_PEandShell { get; set; }
        public string R_PEandPE { get; set; }


        public string Insulation_DC_Limit { get; set; }
        public string Insulation_AC_Limit { get; set; }
        public string R_PEandShell_Limit { get; set; }
        public string R_PEandPE_Limit { get; set; }

        public string Insulation_DC_Judge { get; set; }
        public string Insulation_AC_Judge { get; set; }
        public string R_PEandShell_Judge { get; set; }
        public string R_PEandPE_Judge { get; set; }

        /// <summary>
        /// The item code is the only constructor argument and there is no parameterless
        /// constructor, so every result carries an item code from creation.
        /// </summary>
        public Result_ES(string jyxmdh)
        {
            jyxm = jyxmdh;
        }
    }
    /// <summary>
    /// Same value, _Limit and _Judge layout as Result_ES, here for the three battery readings of
    /// the charge test.
    /// </summary>
    public class Result_Charge : Result_Parent//慢充参数
    {
        public string BatteryMaxTemp { get; set; }
        public string BatteryMaxVolt { get; set; }
        public string BatteryDivVolt { get; set; }

        public string BatteryMaxTemp_Limit { get; set; }
        public string BatteryDivVolt_Limit { get; set; }
        public string BatteryMaxVolt_Limit { get; set; }

        public string BatteryMaxTemp_Judge { get; set; }
        public string BatteryMaxVolt_Judge { get; set; }
        public string BatteryDivVolt_Judge { get; set; }
        public Result_Charge(string jyxmdh)
        {
            jyxm = jyxmdh;
        }
    }
    /// <summary>
    /// The sample lists are public fields, each created empty with the object, so samples can be
    /// added at once.
    /// </summary>
    public class Process_Charge : Result_Parent//过程判定数值
    {
        
        /// <summary>
        /// Samples go into separate lists and no code here keeps their counts equal, so index i in
        /// one list need not match index i in another.
        /// </summary>
        public System.Collections.Generic.List<double> BatteryMaxTemp = new System.Collections.Generic.List<double>();
        public System.Collections.Generic.List<double> BatteryCellMaxVolt = new System.Collections.Generic.List<double>();
        public System.Collections.Generic.List<double> BatteryCellMinVolt = new System.Collections.Generic.List<double>();
        public System.Collections.Generic.List<double> BatteryCellDivVolt = new System.Collections.Generic.List<double>();
        public Process_Charge(string jyxmdh)
        {
            jyxm = jyxmdh;
        }
    }
    /// <summary>
    /// Five readings, each with a _Limit and a _Judge string; Speed and Force are sampled in
    /// Process_Dyna but have no result field here.
    /// </summary>
    public class Result_Dyna : Result_Parent//动模参数
    {
        public string BatteryMaxTemp { get; set; }
        public string BatteryCellMinVolt { get; set; }
        public string MotorTemp { get; set; }
        public string MCSTemp { get; set; }
        public string DCDCTemp { get; set; }

        public string BatteryMaxTemp_Limit { get; set; }
        public string BatteryCellMinVolt_Limit { get; set; }
        public string MotorTemp_Limit { get; set; }
        public string MCSTemp_Limit { get; set; }
        public string DCDCTemp_Limit { get; set; }

        public string BatteryMaxTemp_Judge { get; set; }
        public string BatteryCellMinVolt_Judge { get; set; }
        public string MotorTemp_Judge { get; set; }
        public string MCSTemp_Judge { get; set; }
        public string DCDCTemp_Judge { get; set; }
        public Result_Dyna(string jyxmdh)
        {
            jyxm = jyxmdh;
        }
    }
    /// <summary>
    /// As in Process_Charge, all seven lists are created empty with the object.
    /// </summary>
    public class Process_Dyna : Result_Parent//过程判定数值
    {
        
        public System.Collections.Generic.List<double> BatteryMaxTemp = new System.Collections.Generic.List<double>();
        public System.Collections.Generic.List<double> BatteryCellMinVolt = new System.Collections.Generic.List<double>();
        public System.Collections.Generic.List<double> MotorTemp = new System.Collections.Generic.List<double>();
        public System.Collections.Generic.List<double> MCSTemp = new System.Collections.Generic.List<double>();
        public System.Collections.Generic.List<double> DCDCTemp = new System.Collections.Generic.List<double>();
        /// <summary>
        /// Speed and Force have no matching constant in Limit.
        /// </summary>
        public System.Collections.Generic.List<double> Speed = new System.Collections.Generic.List<double>();
        public System.Collections.Generic.List<double> Force = new System.Collections.Generic.List<double>();
        public Process_Dyna(string jyxmdh)
        {
            jyxm = jyxmdh;
        }
    }
    /// <summary>
    /// All thresholds are const doubles, so they are read through the type name and the constructor
    /// is not needed for them. As consts, their values are copied into calling code at compile
    /// time, so a change takes effect there only after that code is rebuilt.
    /// </summary>
    public class Limit//检验限值
    {
        public Limit() { }

        //电绝缘检验
        public const double Insulation_DC = 100;
        public const double Insulation_AC = 1;
        public const double R_PEandShell = 0.1;
        public const double R_PEandPE = 0.2;

        //慢充检验
        public const double Charge_BatteryMaxTemp_syl= 60;
        /// <summary>
        /// Charge_BatteryMaxTemp has two values, suffixed _syl and _lstl, as does
        /// Charge_BatteryMaxVolt below; nothing in this file picks between them.
        /// </summary>
        public const double Charge_BatteryMaxTemp_lstl = 65;
        public const double Charge_BatteryMaxVolt_syl = 4.5;
        public const double Charge_BatteryMaxVolt_lstl= 3.85;
        public const double Charge_BatteryDivVolt= 3.85;

        //动模检验
        public const double Dyna_BatteryMaxTemp = 65;
        /// <summary>
        /// Dyna_BatteryCellMinVolt is split the same way into _syl and _lstl values.
        /// </summary>
        public const double Dyna_BatteryCellMinVolt_syl = 1.8;
        public const double Dyna_BatteryCellMinVolt_lstl = 1.5;
        /// <summary>
        /// The string _Limit fields in the Result_ classes are not filled from these constants
        /// anywhere in this file.
        /// </summary>
        public const double Dyna_MotorTemp = 175;
        public const double Dyna_MCSTemp = 95;
        public const double Dyna_DCDCTemp = 95;
    }
}
