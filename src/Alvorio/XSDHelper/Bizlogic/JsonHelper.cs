/*
 * Converts a flat JSON object into a single DataRow by deserializing it to a dictionary and
 * building a throwaway DataTable with one column per key.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;

namespace Alvorio.XSDHelper.Bizlogic
{
    /// <summary>
    /// json和datatable转换
    /// </summary>
    public class JsonHelper
    {
        public static DataRow JsonToDataRow(string JsonStr)
        {
            try
            {
                // The JSON must be an object at top level, because each of its property names
                // becomes a column name.
                Dictionary<string, object> rowDictionary =
                    JsonConvert.DeserializeObject<Dictionary<string, object>>(JsonStr);
                DataTable dt = new DataTable();
                DataRow datarow = dt.NewRow();
                foreach (KeyValuePair<string, object> pair in rowDictionary)
                {
                    // Columns added by name alone are string-typed, so every value is stored in a
                    // string column.
                    if (dt.Columns.Contains(pair.Key) == false)
                    {
                        //动态生成该行列  
                        dt.Columns.Add(pair.Key.ToString());
                    }
                    datarow[pair.Key] = pair.Value;
                }
                dt.Rows.Add(datarow);
                // The returned row stays attached to its generated table, so that table's columns
                // stay reachable through it.
                return dt.Rows[0];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
