/*
 * Converts between typed object collections and DataTables by reflection over public properties.
 * ListToDt builds one column per property of T and adds one row per element, with values in
 * property order. The nested DtToList does the reverse: it matches DataTable columns to writable
 * properties by name and copies non-DBNull cells into new instances of T.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
namespace Alvorio.ZTBIntelligentEvaluation.Common
{
    public class Convert4DtAndList
    {
        #region List转datatable
        /// <summary>
		/// 将List转成DataTable
		/// </summary>
		/// <typeparam name="T">列表元素类型</typeparam>
		/// <param name="collection">List列表</param>
		/// <returns>转换后的DataTable数据表</returns>
		public static DataTable ListToDt<T>(IEnumerable<T> collection)
        {
            var props = typeof(T).GetProperties();
            var dt = new DataTable();
            // DataColumn does not accept Nullable<T> types, so an int? property becomes an int
            // column.
            dt.Columns.AddRange(props.Select(p => new DataColumn(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType)).ToArray());
            if (collection.Count() > 0)
            {
                // The collection is accessed through Count and ElementAt, so it is enumerated
                // again for each row.
                for (var i = 0; i < collection.Count(); i++)
                {
                    var array = new ArrayList();
                    foreach (var pi in props)
                    {
                        var obj = pi.GetValue(collection.ElementAt(i), null);
                        array.Add(obj);
                    }

                    var values = array.ToArray();

                    // Values line up with columns because both come from props in the same order.
                    // Passing true accepts changes, so loaded rows are Unchanged rather than
                    // Added.
                    dt.LoadDataRow(values, true);
                }
            }
            return dt;
        }

        #endregion

        #region datatatable转实体类
        public class DtToList<T> where T : new()
        {
            /// <summary>
            /// 把dt数据装成指定类型的model
            /// </summary>
            /// <param name="dt">DataTable类型数据集</param>
            /// <returns></returns>
            public static List<T> ConvertToModel(DataTable dt)
            {
                List<T> ts = new List<T>();// 定义集合    
                string tempName = "";
                foreach (DataRow dr in dt.Rows)
                {
                    T t = new T();
                    // Properties come from the runtime type of t, which for new T() is T itself.
                    PropertyInfo[] propertys = t.GetType().GetProperties();// 获得此模型的公共属性
                    foreach (PropertyInfo pi in propertys)
                    {
                        tempName = pi.Name;
                        // Properties with no column of the same name keep the values set by T's
                        // constructor.
                        if (dt.Columns.Contains(tempName))
                        {
                            // 属性与字段名称一致的进行赋值
                            if (pi.CanWrite)
                            {
                                object value = dr[tempName];
                                // DBNull cells are skipped and leave the property at its default.
                                // Other values are assigned as stored, so the column's type must
                                // be assignable to the property or SetValue throws.
                                if (value != DBNull.Value)
                                    pi.SetValue(t, value, null);
                            }
                        }
                    }
                    ts.Add(t);
                }
                return ts;
            }


        }
        #endregion
    }
}
