using System;

namespace Alvorio.Data
{
    /// <summary>
    /// 数据行中的一个字段：字段名、值、类型
    /// </summary>
    [Serializable]
    public class DataField
    {
        public DataField(string strFieldName, Type fieldType)
        {
            FieldName = strFieldName;
            FieldType = fieldType;
        }

        public DataField(string strFieldName, Type fieldType, object fieldValue)
            : this(strFieldName, fieldType)
        {
            FieldValue = fieldValue;
        }

        /// <summary>   字段名 </summary>
        public string FieldName { get; set; }

        /// <summary>   字段值 </summary>
        public object FieldValue { get; set; }

        /// <summary>   字段类型 </summary>
        public Type FieldType { get; set; }

        /// <summary>   是否自动增加（关键字段） </summary>
        public bool AutoIncrement { get; set; }

        /// <summary>   是否为Oracle的clob字段 </summary>
        public bool ClobField { get; set; }
    }
}
