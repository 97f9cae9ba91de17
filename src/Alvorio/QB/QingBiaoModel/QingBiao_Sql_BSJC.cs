namespace Alvorio.QB.QingBiaoModel
{
    /// <summary>
    /// Holds one SQL entry with its serial number, name, area code, table name and error code.
    /// IsVisibility is a bool, so the 1/0 code above maps to true/false.
    /// </summary>
    public class QingBiao_Sql_BSJC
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
        /// 表名    Table varchar 表名
        /// </summary>
        public string Table { get; set; }

        /// <summary>
        /// 错误编号 ErrorCode VARCHAR 错误编号
        /// </summary>
        public string ErrorCode { get; set; }

        /// <summary>
        /// SQL语句 Sql varchar SQL语句
        /// </summary>
        public string Sql { get; set; }


    }

}
