/*
 * Describes one command parameter as a name, a System.Data DbType and an untyped value, built
 * either field by field or through constructors that fill all three at once.
 */
using System.Data;

namespace Alvorio.ZTBIntelligentEvaluation.Entity
{
    public class DBCmdParameter
    {
        /// <summary>
        /// Leaves FieldName empty, DbType at the enum's default member and Value null.
        /// </summary>
        public DBCmdParameter()
        {
        }

        /// <summary>
        /// Fills all three fields directly; the two-argument overload routes here with
        /// DbType.String whatever the value's runtime type.
        /// </summary>
        public DBCmdParameter(string p_sFieldName, DbType p_dbType, object p_Value)
        {
            _FieldName = p_sFieldName;
            _DbType = p_dbType;
            _Value = p_Value;
        }

        /// <summary>
        /// 按字段名与值（字符串类型）
        /// </summary>
        public DBCmdParameter(string p_sFieldName, object p_Value)
            : this(p_sFieldName, DbType.String, p_Value)
        {
        }

        /// <summary>
        /// 字段名
        /// </summary>
        private string _FieldName = string.Empty;

        public string FieldName
        {
            get { return _FieldName; }
            set { _FieldName = value; }
        }

        /// <summary>
        /// 参数名（同字段名）
        /// </summary>
        public string ParameterName
        {
            // Reads and writes the same field as FieldName, so setting either name changes both.
            get { return _FieldName; }
            set { _FieldName = value; }
        }

        /// <summary>
        /// Sql语句类型
        /// </summary>
        private DbType _DbType;

        public DbType DbType
        {
            get { return _DbType; }
            set { _DbType = value; }
        }

        /// <summary>
        /// 值
        /// </summary>
        private object _Value;

        public object Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
    }
}
