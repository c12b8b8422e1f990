using System;
using System.Data;
using SYS_DAL;
using System.Collections;
using System.Data.SqlClient;
using ini;
namespace SYS_DAL
{
    /// <summary>
    /// 3搂脡鹿HA搂脕鹿HA搂NE9_DHa搂NE9_DAC3搂UiDH摸.DH摸
    /// </summary>
    public class ScriptTypeDAL
    {
        /// <summary>
        /// Assigns a static member, so creating a second instance with another string redirects
        /// every existing instance as well.
        /// </summary>
        public ScriptTypeDAL(string constr)
        {
            SQLiteHelper.connectionString = constr;
        }
        /// <summary>
        /// 搂时DHa搂NE9_DAC3
        /// </summary>
        /// <param name="tabname">摸.DAC3</param>
        /// <returns>摸.DH摸</returns>
        public DataTable GetTabType(string tabname)
        {

            try
            {
                string sql = "PRAGMA table_info('" + tabname.Trim('[', ']').ToUpper() + "')";
                // OpenConn has an empty body, so this call changes no state; SQLiteHelper does the
                // connection work.
                OpenConn();
                return ReturnDataSet(sql);
            }
            catch (Exception ex)
            {
                INIIO.saveLogInf("GetTabType异常:" + ex.Message);
                // Callers get null on failure; GetoType tolerates a null table because its own
                // catch falls back to String with size 100.
                return null;
            }
        }

        public DataTable ReturnDataSet(String sql)
        {
            try
            {
                // Thin wrapper over SQLiteHelper.GetDataTable that only adds logging and a null
                // result on failure.
                return SQLiteHelper.GetDataTable(sql);
            }
            catch (Exception ex)
            {
                INIIO.saveLogInf("ReturnDataSet异常:" + ex.Message);
                return null;
            }
        }


        /// <summary>
        /// 搂脤脨脗iKo赂脗
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetTableDatatable(string TableName, string strWhere, string order = "")
        {
            try
            {
                // The where clause and order text are inserted verbatim, so the caller supplies
                // any quoting and the "order by" keyword itself.
                string strsql = GetContentSqlbyHt(TableName, strWhere, order);
                // The full statement text is logged before it runs, so a failing query can be read
                // back from the log.
                INIIO.saveLogInf(strsql);
                return SQLiteHelper.GetDataTable(strsql);
            }
            catch (Exception ex)
            {
                INIIO.saveLogInf("GetTableDatatable异常:" + ex.Message);
                // Null here means either the statement failed or the helper threw; callers cannot
                // tell which.
                return null;
            }
        }
        /// <summary>
        /// 卤赂脘搂禄篓膜虏脽录
        /// </summary>
        /// <param name="ht"></param>
        /// <returns>录脴脤煤  tocal</returns>
        public int Insert(string TableName, Hashtable ht)
        {
            try
            {
                // One slot per Hashtable entry; the loop below fills them in the Hashtable's own
                // enumeration order.
                SqlParameter[] p_array = new SqlParameter[ht.Count];//虏脤脢没脰碌脌pram
                IDictionaryEnumerator ide = ht.GetEnumerator();

                // Column metadata is fetched once per call and reused for every key in the loop.
                DataTable dt = GetTabType(TableName);
                DbType oType;
                int size = 0;
                int i = 0;
                while (ide.MoveNext())
                {
                    // Insert passes the key unchanged while Update and Del upper-case it first; a
                    // key with no matching column gets String with size 100.
                    GetoType(ide.Key.ToString(), dt, out oType, out size);//脰脨鹿脻掳脰潞熴聟又碌脛脢脳赂脳脳脰路没恶脢脟路帽脦陋芦拢卢录碌脛脳脰路没恶脢脟路帽脦陋膠潞
                    // Values for DATE and DATETIME columns are parsed and rewritten as text in a
                    // fixed pattern. Unparsable or null values become the current local time
                    // instead of failing the insert.
                    if (oType == DbType.DateTime)
                    {
                        DateTime dtime = DateTime.Now;
                        // The initial DateTime.Now is overwritten by TryParse either way; the
                        // ternary picks the parsed value or a fresh DateTime.Now.
                        SqlParameter p_new = MakeParam("@" + ide.Key.ToString(), oType, size
                            , DateTime.TryParse(Convert.ToString(ide.Value), out dtime) ? dtime.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));//脲顶脤卯虏铆脨脦虏脦脢媒

                        p_array[i] = p_new;
                    }
                    else if (oType == DbType.Date)
                    {
                        DateTime dtime = DateTime.Now;
                        SqlParameter p_new = MakeParam("@" + ide.Key.ToString(), oType, size
                            , DateTime.TryParse(Convert.ToString(ide.Value), out dtime) ? dtime.ToString("yyyy-MM-dd") : DateTime.Now.ToString("yyyy-MM-dd"));//脲顶脤卯虏铆脨脦虏脦脢媒
                        p_array[i] = p_new;
                    }
                    else
                    {
                        // Non-date values go in as strings from Convert.ToString, which yields an
                        // empty string for null, and the parameter's DbType then determines how
                        // they are sent.
                        SqlParameter p_new = MakeParam("@" + ide.Key.ToString(), oType, size, Convert.ToString(ide.Value));//脲顶脤卯虏铆脨脦虏脦脢媒
                        p_array[i] = p_new;
                    }
                    i++;
                }
                // The statement is built from the same Hashtable, so it names exactly the keys
                // that received parameters, each as "@" followed by the key.
                string sql = GetInsertParamSqlbyHt(TableName, ht);//脳煤录艂Insert
                // The return value is whatever count SQLiteHelper.ExecuteNonQuery reports; the SQL
                // text is logged only after a successful run.
                int Result = SQLiteHelper.ExecuteNonQuery(sql, p_array);
                INIIO.saveLogInf(sql);
                return Result;
            }
            catch (Exception ex)
            {
                INIIO.saveLogInf("Insert异常:" + ex.Message);
                // Zero is returned both on failure and when no row was affected, so callers cannot
                // distinguish the two.
                return 0;
            }
        }
        /// <summary>
        /// 赂眉脨脗脪禄脤玫录脟脗录   isole      
        /// </summary>
        /// <param name="TableName">卤铆  Hd  </param>
        /// <param name="strWhere">脤玫录镁   Hx脴              脨碌脽录脰脨露脧碌脬vcc  </param>
        /// <param name="ht">  霉赂继so               so脨脜脧垄</param>
        /// <returns> 潞  脰碌</returns>
        public int Update(string TableName, string strWhere, Hashtable ht)
        {
            try
            {
                SqlParameter[] p_array = new SqlParameter[ht.Count];//虏脤脢没脰碌脌pram
                IDictionaryEnumerator ide = ht.GetEnumerator();
                DataTable dt = GetTabType(TableName);
                DbType oType;
                int size = 0;
                int i = 0;

                while (ide.MoveNext())
                {
                    // The key is upper-cased only for the metadata lookup; the parameter name
                    // below keeps the key's original spelling.
                    GetoType(ide.Key.ToString().ToUpper(), dt, out oType, out size);//脰脨鹿脻掳脰潞
                    if (oType == DbType.DateTime)
                    {
                        DateTime dtime = DateTime.Now;
                        SqlParameter p_new = MakeParam("@" + ide.Key.ToString(), oType, size
                            , DateTime.TryParse(Convert.ToString(ide.Value), out dtime) ? dtime.ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));//脲顶脤卯虏铆脨脦虏脦脢媒
                        p_array[i] = p_new;
                    }
                    else if (oType == DbType.Date)
                    {
                        DateTime dtime = DateTime.Now;
                        SqlParameter p_new = MakeParam("@" + ide.Key.ToString(), oType, size
                            , DateTime.TryParse(Convert.ToString(ide.Value), out dtime) ? dtime.ToString("yyyy-MM-dd") : DateTime.Now.ToString("yyyy-MM-dd"));//脲顶脤卯虏铆脨脦虏脦脢媒
                        p_array[i] = p_new;
                    }
                    else
                    {
                        SqlParameter p_new = MakeParam("@" + ide.Key.ToString(), oType, size, Convert.ToString(ide.Value));//脲顶脤卯虏铆脨脦虏脦脢媒
                        p_array[i] = p_new;
                    }
                    i++;
                }
                // A key already bound in strWhere may be left out of the SET list by
                // GetUpdateSqlbyHt, but it still has a parameter here, so it supplies the where
                // clause's @ value.
                string sql = GetUpdateSqlbyHt(TableName, strWhere, ht);//卤铆脙没
                INIIO.saveLogInf(sql);
                int Result = SQLiteHelper.ExecuteNonQuery(sql, p_array);
                return Result;
            }
            catch (Exception ex)
            {
                INIIO.saveLogInf("Update异常:" + ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// insert脦脼脢媒戮脻脭貌卤脿录颅脭貌卤铆脰脨脥卢录眉IDk录脟脗录禄掳露炉卢戮
        /// </summary>
        /// <param name="TableName">卤铆  Hd  </param>
        /// <param name="strWhere">  脤玫录镁</param>
        /// <param name="ht">掳荒脕   脪贸脸腾碌              脨碌脽录脰脨露脧碌脬顶炒禄  </param>
        /// <returns>  Result脢媒戮脻      itef  录掳煤脰碌   eqb  </returns>
        public int InsertOrUpdate(string TableName, string strWhere, Hashtable ht)
        {


            try
            {
                // With an empty where clause the count query is skipped and a plain insert runs.
                // Otherwise a count above zero chooses Update with the same strWhere, so strWhere
                // must be valid both in the count query and in the update.
                if (!string.IsNullOrEmpty(strWhere) && GetRecordCount("select * from " + TableName + " where " + strWhere) > 0)
                {
                    return Update(TableName, strWhere, ht);
                }
                else
                    return Insert(TableName, ht);
            }
            catch (Exception ex)
            {
                INIIO.saveLogInf("InsertOrUpdate异常:" + ex.Message);
                return 0;
            }
        }
        /// <summary>
        /// 卤铆脩霉掳卯隆芦禄掳脧卤院卯       itef    隆芦 
        /// </summary>
        /// <param name="TableName">卤铆脙没 </param>
        /// <param name="strWhere">掳脧卤院卯脤玫录镁</param>
        /// <returns>脢媒戮脻    itef   录掳煤脰碌  </returns>
        public int Delete(string TableName, string strWhere)
        {
            try
            {
                // The table name and condition are concatenated as given with no parameters; an
                // empty strWhere yields "delete from T where ", which the catch turns into 0.
                string sql = "delete from " + TableName + " where " + strWhere;
                int Result = SQLiteHelper.ExecuteNonQuery(sql);
                return Result;
            }
            catch (Exception ex)
            {
                INIIO.saveLogInf("Delete:" + ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// insert脦脼脢媒戮脻脭貌卤脿录颅脭貌卤铆脰脨脥卢录眉IDk录脟脗录禄掳露炉卢戮
        /// </summary>
        /// <param name="TableName">卤铆  Hd  </param>
        /// <param name="strWhere">  脤玫录镁</param>
        /// <param name="ht">掳荒脕   脪贸脸腾碌              脨碌脽录脰脨露脧碌脬顶炒禄  </param>
        /// <returns>  Result脢媒戮脻  除名  录掳煤脰碌   eqb  </returns>
        public int Del(string TableName, string strWhere, Hashtable ht)
        {
            try
            {

                SqlParameter[] p_array = new SqlParameter[ht.Count];//虏脤脢没脰碌脌pram
                IDictionaryEnumerator ide = ht.GetEnumerator();
                DataTable dt = GetTabType(TableName);
                DbType oType;
                int size = 0;
                int i = 0;

                while (ide.MoveNext())
                {

                    GetoType(ide.Key.ToString().ToUpper(), dt, out oType, out size);//脰脨鹿脻掳脰潞
                    // Del uses the two-argument MakeParam, so parameters are prefixed with ":" and
                    // carry only the value text, without a DbType or size. A null value throws
                    // here and the call returns 0.
                    SqlParameter p_new = MakeParam(":" + ide.Key.ToString(), ide.Value.ToString());//脲顶脤卯虏铆脨脦虏脦脢媒
                    p_array[i] = p_new;
                    i++;
                }
                // The generated statement is "Delete from T" plus " where " and strWhere when
                // strWhere has non-space text.
                string sql = GetDelSqlbyHt(TableName, strWhere, ht);//卤铆脙没
                int Result = SQLiteHelper.ExecuteNonQuery(sql, p_array);
                return Result;
            }
            catch (Exception ex)
            {
                INIIO.saveLogInf("Del异常:" + ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// 掳脩脗脣碌录脦碌脛Ht脙禄iKo禄禄脡脡    
        /// </summary>
        /// <param name="TableName">  虏脕潞麓Hd  </param>
        /// <param name="ht">潞麓   far</param>
        /// <returns>录neq潞麓 qweda潞脩脺脜</returns>
        private static string GetInsertParamSqlbyHt(string TableName, Hashtable ht)
        {
            // Two strings are grown in step, column names and placeholders, and a comma is added
            // to both before every key after the first.
            string strKey = "";
            string strValue = "";
            IDictionaryEnumerator ide = ht.GetEnumerator();
            while (ide.MoveNext())
            {
                if (strKey != "")
                {
                    strKey += ",";
                    strValue += ",";
                }
                strKey += ide.Key;
                strValue += "@" + ide.Key;
            }
            // Example: keys A and B give "Insert into T(A,B) Values(@A,@B)", in the Hashtable's
            // enumeration order. An empty Hashtable gives "Insert into T() Values()".
            return "Insert into " + TableName + "(" + strKey + ") Values(" + strValue + ")";
        }

        /// <summary>
        /// Builds a literal-value insert rather than a parameterised one: every value is wrapped in
        /// single quotes with embedded quotes doubled.
        /// </summary>
        public static string GetInsertSqlbyHt(string TableName, Hashtable ht)
        {
            //脢碌脢氓脧脰若潞麓碌脛摸梦氓palue脰碌脜脨露段
            int loopCount = 0;
            int Count = ht.Count;
            IDictionaryEnumerator ide = ht.GetEnumerator();
            string strKey = "";
            string strValue = "";
            while (ide.MoveNext())
            {

                //脡煤鲁铆碌煤脰碌
                if (loopCount == 0)
                {
                    // The opening parenthesis goes on the first key and the closing one on the
                    // last. With a single key both happen here, giving "(A)".
                    strKey = "(" + ide.Key + (Count == 1 ? ")" : "");
                }
                else if (loopCount + 1 == Count)
                {
                    strKey += "," + ide.Key + ")";
                }
                else
                {
                    strKey += "," + ide.Key;
                }
                loopCount++;
            }
            //脡煤鲁脡碌煤脰碌
            ide = ht.GetEnumerator();
            loopCount = 0;
            while (ide.MoveNext())
            {
                //脡煤鲁铆碌煤脰碌
                if (loopCount == 0)
                {
                    strValue = "('" + Convert.ToString(ide.Value).Replace("'", "''") + "'" + (Count == 1 ? ")" : "");
                }
                else if (loopCount + 1 == Count)
                {
                    strValue += ",'" + Convert.ToString(ide.Value).Replace("'", "''") + "')";
                }
                else
                {
                    strValue += ",'" + Convert.ToString(ide.Value).Replace("'", "''") + "'";
                }

                loopCount++;
            }
            // Values written as DateTimeS then text then DateTimeE become
            // to_date('text','yyyy-MM-dd hh24:mi:ss'), which drops the quotes that were added
            // around them. An empty Hashtable yields "Insert into T Values".
            strValue = strValue.Replace("'DateTimeS", "to_date('").Replace("DateTimeE'", "','yyyy-MM-dd hh24:mi:ss')");
            strValue = " Values" + strValue;
            return "Insert into " + TableName + strKey + strValue;
        }



        /// <summary>
        /// 掳脩脗脣碌录脦碌脛Ht脙禄iKo禄禄脡脡    
        /// </summary>
        /// <param name="Table">  虏脕潞麓Hd  </param>
        /// <param name="ht">潞麓   far</param>
        /// <returns>录neq潞麓 qweda潞脩脺脜</returns>
        public static string GetUpdateSqlbyHt(string Table, string strWhere, Hashtable ht)
        {
            //脢碌脢氓脧脰若潞麓碌脛摸梦氓palue脰碌脜脨露段
            string strUpdate = "";
            int loopCount = 0;
            IDictionaryEnumerator ide = ht.GetEnumerator();


            while (ide.MoveNext())
            {
                //脡煤鲁铆碌煤脰碌
                if (loopCount == 0)
                {

                    // The first key is left out of SET when strWhere already holds "key=@key",
                    // compared case-insensitively. Later keys are tested against ":key " instead.
                    if ((strWhere ?? "").ToLower().IndexOf((ide.Key + "=@" + ide.Key).ToLower()) == -1)
                    {
                        strUpdate = ide.Key + "=@" + ide.Key + "";
                    }

                }
                else
                {
                    if ((strWhere ?? "").ToLower().IndexOf((":" + ide.Key + " ").ToLower()) == -1)
                    {
                        // Every entry after the first adds a leading comma, so if the first key
                        // was skipped the list starts with ",".
                        strUpdate += "," + ide.Key + "=@" + ide.Key + "";
                    }

                }
                loopCount++;
            }


            // A null, empty or all-space strWhere produces an update with no where clause, which
            // touches every row of the table.
            if (strWhere == null || strWhere.Replace(" ", "") == "")
            {
                strUpdate = "update " + Table + " set " + strUpdate;
            }
            else
            {
                strUpdate = "update " + Table + " set " + strUpdate + " where " + strWhere;
            }
            // Removes the stray comma left by a skipped first key. Example: keys ID then NAME with
            // strWhere "ID=@ID" give "update T set NAME=@NAME where ID=@ID".
            strUpdate = strUpdate.Replace("set ,", "set ").Replace("update ,", "update ");
            return strUpdate;
        }



        /// <summary>
        /// 掳脩脗脣碌录脦碌脛Ht脙禄iKo禄禄脡脡    
        /// </summary>
        /// <param name="Table">  虏脕潞麓Hd  </param>
        /// <param name="ht">潞麓   far</param>
        /// <returns>录neq潞麓 qweda潞脩脺脜</returns>
        public static string GetContentSqlbyHt(string Table, string strWhere, string order = "")
        {
            //脢碌脢氓脧脰若潞麓碌脛摸梦氓palue脰碌脜脨露段
            string strsql = "";

            // Whitespace-only conditions count as empty, so "   " yields "select * from T".
            if (strWhere == null || strWhere.Replace(" ", "") == "")
            {
                strsql = "select * from " + Table;
            }
            else
            {
                strsql = "select * from " + Table + " where " + strWhere;
            }
            if (!string.IsNullOrEmpty(order))
            {
                // The order text follows a single space, so order "order by ID" gives "select *
                // from T where X=1 order by ID".
                strsql = strsql + " " + order;
            }
            return strsql;
        }

        /// <summary>
        /// 掳脩脗脣碌录脦碌脛Ht脙禄iKo禄禄脡脡    
        /// </summary>
        /// <param name="Table">  虏脕潞麓Hd  </param>
        /// <param name="ht">潞麓   far</param>
        /// <returns>录neq潞麓 qweda潞脩脺脜</returns>
        public static string GetDelSqlbyHt(string Table, string strWhere, Hashtable ht)
        {
            //脢碌脢氓脧脰若潞麓碌脛摸梦氓palue脰碌脜脨露段
            string strDelete = "";
            int loopCount = 0;
            IDictionaryEnumerator ide = ht.GetEnumerator();

            while (ide.MoveNext())
            {
                //脡煤鲁铆碌煤脰碌
                if (loopCount == 0)
                {

                    // The strWhere.ToLower calls here run before the null check below, so a null
                    // strWhere with a non-empty Hashtable throws at this point.
                    if (strWhere.ToLower().IndexOf((ide.Key + "=:" + ide.Key).ToLower()) == -1)
                    {
                        strDelete = ide.Key + "=:" + ide.Key + "";
                    }

                }
                else
                {
                    if (strWhere.ToLower().IndexOf((":" + ide.Key + " ").ToLower()) == -1)
                    {
                        strDelete += "," + ide.Key + "=:" + ide.Key + "";
                    }

                }
                loopCount++;
            }


            // The returned text depends only on Table and strWhere: "Delete from T", or "Delete
            // from T where " followed by strWhere.
            if (strWhere == null || strWhere.Replace(" ", "") == "")
            {
                strDelete = "Delete from " + Table;
            }
            else
            {
                strDelete = "Delete from " + Table + " where " + strWhere;
            }
            return strDelete;
        }
        /// <summary>
        /// 脪霉虏脴碌脛脮芦掳眉卤戮
        /// </summary>
        /// <param name="ParamName"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static SqlParameter MakeParam(String ParamName, DbType otype, int size, object Value)
        {
            //脥陆露脭脢媒戮脻驴芒脰脨录蔚脰掳路拦赂帽脢陆鹿脌脰碌脅铆录脴虏陆脰脨脢鹿脫脙碌脛虏脦脢媒
            SqlParameter parameter = new SqlParameter(ParamName, Value);//露碌脢媒戮脻驴芒虏脦脢媒
            // Setting DbType after construction replaces the type inferred from Value; Size then
            // caps the length the provider uses.
            parameter.DbType = otype;
            parameter.Size = size;

            return parameter;
        }

        public static SqlParameter MakeParam(string ParamName, string Value)
        {
            // Only name and value are set, so the type is inferred from the string value.
            SqlParameter parameter = new SqlParameter(ParamName, Value);
            return parameter;
        }
        /// <summary>
        /// Key脡煤鲁脡碌脛脰碌
        /// </summary>
        /// <param name="key"></param>
        /// <param name="dt"></param>
        /// <param name="otype"></param>
        /// <param name="size"></param>
        public static void GetoType(string key, DataTable dt, out DbType otype, out int size)
        {
            try
            {
                //脢媒戮脻驴芒脰脨碌脛父梅脰脰脛卢脠脧脰碌
                DataView dv = dt.DefaultView; dv.RowFilter = "name='" + key + "'"; // fieldNameRow鲁媒脪禄脜卤露隆
                // The text before "(" is the base type: "VARCHAR(20)" gives "VARCHAR". A key with
                // no matching row makes dv[0] throw, which also reaches the catch.
                string type = dv[0]["type"].ToString().Split(new char[] { '(' })[0];
                //脟脨脟
                switch (type.ToUpper())
                {
                    case "DATE":
                        otype = DbType.Date;
                        size = 50;
                        break;
                    case "DATETIME":
                        otype = DbType.DateTime;
                        size = 50;
                        break;
                    case "CHAR":
                        otype = DbType.StringFixedLength;
                        // The size is the number between "(" and ")": "CHAR(10)" gives 10. A bare
                        // "CHAR" has no part after "(", so indexing [1] throws and the catch gives
                        // String with size 100.
                        size = int.Parse(dv[0]["type"].ToString().Split(new char[] { '(' })[1].Split(new char[] { ')' })[0]);
                        break;
                    case "INT":
                        otype = DbType.Int32;
                        // A declared "INT" with no length in parentheses takes the same fallback,
                        // String with size 100, not Int32.
                        size = int.Parse(dv[0]["type"].ToString().Split(new char[] { '(' })[1].Split(new char[] { ')' })[0]);
                        break;
                    case "INT64":
                        otype = DbType.Int64;
                        size = int.Parse(dv[0]["type"].ToString().Split(new char[] { '(' })[1].Split(new char[] { ')' })[0]);
                        break;
                    case "VARCHAR":
                        otype = DbType.String;
                        size = int.Parse(dv[0]["type"].ToString().Split(new char[] { '(' })[1].Split(new char[] { ')' })[0]);
                        break;
                    default:
                        // Any other declared type, such as TEXT or INTEGER, is treated as a string
                        // of size 100.
                        otype = DbType.String;
                        size = 100;
                        break;
                }
            }
            catch
            {
                // The fallback covers a null metadata table, a missing column, an unparsable
                // length and a bad filter expression.
                otype = DbType.String;
                size = 100;
            }
        }

        /// <summary>
        /// 脭么潞贸陆酶脨脨sql虏脵脳梅
        /// </summary>
        public void OpenConn()
        {
        }

        /// <summary>
        /// 脭么潞贸禄霉卤戮虏脵脳梅陆谩脢酶
        /// </summary>
        public void CloseConn()
        {
        }
        /// <summary>
        /// 脟贸虏茅煤脢媒卤戮禄毛sql盲脰脨碌脛脢媒戮脻脨脨脢媒
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public int GetRecordCount(string sql)
        {
            // Loads every matching row only to count them. There is no try block here, so errors
            // reach the caller; InsertOrUpdate catches them and returns 0.
            DataTable dt = SQLiteHelper.GetDataTable(sql);
            return dt.Rows.Count;
        }
    }
}
