-- Tables that SYS_DAL writes and reads; run once on a new database file.
CREATE TABLE [操作日志] (PROID TEXT, PRONAME TEXT, STATIONID TEXT, LINEID TEXT, CZY TEXT, DATA TEXT,
  STATE TEXT, RESULT TEXT, BDRQ DATETIME, BZSM TEXT);

CREATE TABLE CarbjModel (xh TEXT, jyjgbh TEXT, jcxdh TEXT, jylsh TEXT, jycs TEXT, hphm TEXT, hpzl TEXT,
  clsbdh TEXT, fdjh TEXT, syxz TEXT, ccdjrq TEXT, rlzl TEXT, zj INTEGER, zs INTEGER, zbzl INTEGER,
  zzl INTEGER, ccrq TEXT, qdxs TEXT, jylb TEXT, jyxm TEXT, dlsj DATETIME, dly TEXT, ycy TEXT, wjy TEXT,
  dqjyy TEXT, clpp1 TEXT, clxh TEXT, syr TEXT, cllx TEXT, zz1 TEXT, zz2 TEXT, zz3 TEXT, zz4 TEXT,
  zz5 TEXT, zz6 TEXT, batteryType TEXT, hasDCInterface TEXT, ev_R REAL, ev_zh INTEGER,
  ev_targetF INTEGER, dyna_lx INTEGER);

CREATE TABLE Result_ES (jylsh TEXT, jyjgbh TEXT, jcxdh TEXT, jyxm TEXT, jycs TEXT, kssj DATETIME,
  jssj DATETIME, jyy TEXT, bz TEXT, Insulation_DC TEXT, Insulation_PositiveAndPE TEXT,
  Insulation_NegativeAndPE TEXT, Insulation_AC TEXT, Insulation_IRL1 TEXT, Insulation_IRL2 TEXT,
  Insulation_IRL3 TEXT, R_PEandShell TEXT, R_PEandPE TEXT, Insulation_DC_Limit TEXT,
  Insulation_AC_Limit TEXT, R_PEandShell_Limit TEXT, R_PEandPE_Limit TEXT, Insulation_DC_Judge TEXT,
  Insulation_AC_Judge TEXT, R_PEandShell_Judge TEXT, R_PEandPE_Judge TEXT);

CREATE TABLE Result_Charge (jylsh TEXT, jyjgbh TEXT, jcxdh TEXT, jyxm TEXT, jycs TEXT, kssj DATETIME,
  jssj DATETIME, jyy TEXT, bz TEXT, BatteryMaxTemp TEXT, BatteryMaxVolt TEXT, BatteryDivVolt TEXT,
  BatteryMaxTemp_Limit TEXT, BatteryDivVolt_Limit TEXT, BatteryMaxVolt_Limit TEXT,
  BatteryMaxTemp_Judge TEXT, BatteryMaxVolt_Judge TEXT, BatteryDivVolt_Judge TEXT);

CREATE TABLE Process_Charge (jylsh TEXT, jyjgbh TEXT, jcxdh TEXT, jyxm TEXT, jycs TEXT, kssj DATETIME,
  jssj DATETIME, jyy TEXT, bz TEXT, BatteryMaxTemp TEXT, BatteryCellMaxVolt TEXT,
  BatteryCellMinVolt TEXT, BatteryCellDivVolt TEXT);

CREATE TABLE Result_Dyna (jylsh TEXT, jyjgbh TEXT, jcxdh TEXT, jyxm TEXT, jycs TEXT, kssj DATETIME,
  jssj DATETIME, jyy TEXT, bz TEXT, BatteryMaxTemp TEXT, BatteryCellMinVolt TEXT, MotorTemp TEXT,
  MCSTemp TEXT, DCDCTemp TEXT, BatteryMaxTemp_Limit TEXT, BatteryCellMinVolt_Limit TEXT,
  MotorTemp_Limit TEXT, MCSTemp_Limit TEXT, DCDCTemp_Limit TEXT, BatteryMaxTemp_Judge TEXT,
  BatteryCellMinVolt_Judge TEXT, MotorTemp_Judge TEXT, MCSTemp_Judge TEXT, DCDCTemp_Judge TEXT);

CREATE TABLE Process_Dyna (jylsh TEXT, jyjgbh TEXT, jcxdh TEXT, jyxm TEXT, jycs TEXT, kssj DATETIME,
  jssj DATETIME, jyy TEXT, bz TEXT, BatteryMaxTemp TEXT, BatteryCellMinVolt TEXT, MotorTemp TEXT,
  MCSTemp TEXT, DCDCTemp TEXT, Speed TEXT, Force TEXT);
