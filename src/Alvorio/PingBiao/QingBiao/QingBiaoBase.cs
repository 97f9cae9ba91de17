using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Alvorio.PingBiao.QingBiao
{
    /// <summary>
    /// 清标的公共基础：当前清标数据库
    /// </summary>
    public class QingBiaoBase
    {
        /// <summary>   清标数据库 </summary>
        public Database Db { get; set; }
    }
}
