using System;

namespace Alvorio.QB.AnBiaoBizlogic
{
    /// <summary>
    /// 暗标公共方法
    /// </summary>
    public class Common
    {
        /// <summary>
        /// 暗标插件写检查结果（check_point_error）的数据库：程序目录下的 AnBiao.db
        /// </summary>
        public string GetNewDBPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory + "AnBiao.db";
        }
    }
}
