using System;

namespace Alvorio.QB.QingBiaoModel
{
    /// <summary>
    /// Has exactly the members of QingBiao_Sql_KZJ, but it is a separate type. An instance of one
    /// cannot stand in for the other, and edits to one do not reach the other.
    /// </summary>
    public class QingBiao_Sql_TBTZ
    {
        /// <summary>
        /// 序号 Xh VARCHAR 序号
        /// </summary>
        public string Xh { get; set; }

        /// <summary>
        /// 名称 Mc VARCHAR 名称
        /// </summary>
        public string Mc { get; set; }

        /// <summary>
        /// 是否可用 IsVisibility 代码： 1、是 0、否
        /// </summary>
        public bool IsVisibility { get; set; }

        /// <summary>
        /// 行政区划    XiaQu varchar 行政区划
        /// </summary>
        public string XiaQu { get; set; }

        /// <summary>
        /// Type varchar 类型
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Key varchar 
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// SQL语句 Sql varchar SQL语句
        /// </summary>
        public string Sql { get; set; }
    }
}
