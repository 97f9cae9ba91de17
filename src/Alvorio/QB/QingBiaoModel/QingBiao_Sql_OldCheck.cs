/*
 * Holds the old-store counterpart of QingBiao_Sql_NewCheck: three lists of SQL check entries
 * grouped by check kind. It is reached through QingBiao_Sql.oldCheckSql, and its lists stay null
 * after QingBiao_Sql creates it.
 */
using System.Collections.Generic;

namespace Alvorio.QB.QingBiaoModel
{
    /// <summary>
    /// 清标旧库校验信息
    /// </summary>
    public class QingBiao_Sql_OldCheck
    {
        /// <summary>
        /// Each getter returns the stored reference itself, so adding to a list read from it
        /// changes this object. Enumerating a list before it has been assigned throws
        /// NullReferenceException.
        /// </summary>
        private List<QingBiao_Sql_BSJC> _listBsJcSql;
        private List<QingBiao_Sql_KZJ> _listKzJSql;
        private List<QingBiao_Sql_TBTZ> _listTbTzSql;

        /// <summary>
        /// 遍历所有的文件中的编制标准检查的sql列表
        /// </summary>
        public List<QingBiao_Sql_BSJC> listOldCheckSqlBsjc
        {
            get { return _listBsJcSql; }
            set { _listBsJcSql = value; }
        }

        /// <summary>
        /// 遍历所有的文件中的控制价检查的sql列表
        /// </summary>
        public List<QingBiao_Sql_KZJ> listOldCheckSqlKzj
        {
            get { return _listKzJSql; }
            set { _listKzJSql = value; }
        }

        /// <summary>
        /// 遍历所有的文件中的投标逐项报价检查的sql列表
        /// </summary>
        public List<QingBiao_Sql_TBTZ> listOldCheckSqlTbtz
        {
            get { return _listTbTzSql; }
            set { _listTbTzSql = value; }
        }
    }
}
