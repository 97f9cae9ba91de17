using System;
using System.Collections.Generic;
using System.Reflection;

namespace Alvorio.Data
{
    /// <summary>
    /// POCO 实体与数据行字段之间的转换（属性名与字段名相同，不区分大小写）
    /// </summary>
    public static class EntityHelper
    {
        private const BindingFlags PropertyFlags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;

        /// <summary>   表名即实体类名 </summary>
        public static string GetTableName_From_PocoName<T>()
        {
            return typeof(T).Name;
        }

        /// <summary>   取实体的属性值，无此属性时返回null </summary>
        public static object GetPropertyValue<T>(T entity, string propertyName)
        {
            PropertyInfo property = typeof(T).GetProperty(propertyName, PropertyFlags);
            return property == null ? null : property.GetValue(entity, null);
        }

        /// <summary>   以字段值新建实体 </summary>
        public static object ConvertAllFields_2_Entity<T>(Dictionary<string, DataField> allFields)
        {
            T entity = Activator.CreateInstance<T>();
            foreach (KeyValuePair<string, DataField> kvPair in allFields)
            {
                PropertyInfo property = typeof(T).GetProperty(kvPair.Key, PropertyFlags);
                object value = kvPair.Value.FieldValue;
                if (property == null || !property.CanWrite || value == null || Convert.IsDBNull(value)) continue;

                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                property.SetValue(entity, type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type), null);
            }
            return entity;
        }
    }
}
