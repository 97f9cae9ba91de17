/*
 * Reads check point error rows from a SQLite file through Dapper, mapping each row onto
 * CheckPointError by its column aliases. The constructor builds one connection that both queries
 * share: one filters by check point type, the other returns rows whose line is zero.
 */
using Dapper;
using Alvorio.QB.ZLGLEntity;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Alvorio.QB.AnBiaoBizlogic
{
    /// <summary>
    /// 数据库操作类
    /// </summary>
    public partial class DBOperate
    {
        /// <summary>
        /// Set in the constructor and never opened here, so Dapper opens and closes it around each
        /// query.
        /// </summary>
        private IDbConnection connection;

        /// <summary>
        /// 构造函数，初始化数据库连接
        /// </summary>
        /// <param name="dbPath">数据库文件路径</param>
        public DBOperate(string dbPath)
        {
            // Runs before connection is assigned, so connection is still null during this call.
            InitializeInstance(this);
            // 创建SQLite连接
            connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + dbPath);
        }

        /// <summary>
        /// 根据核查点类型获取错误信息
        /// </summary>
        /// <param name="cpType">核查点类型</param>
        /// <returns>错误信息列表</returns>
        public List<CheckPointError> GetErrorInfo(string cpType)
        {
            string sql = "select cp_type as CheckPointType, cp as CheckPointName, requirement as CheckPointRequirement, doc_name as DocName, section_index as SectionIndex, cast(line as text) as ErrorParagraph, cast(run as text) as ErrorRun, error_summary as ErrorSummary, error_desc as ErrorSummaryDetail, check_date as Date, checkpoint_id as CheckPointId FROM check_point_error WHERE cp_type = @cpType";
            // The anonymous object's cpType binds to @cpType as a parameter, keeping the value out
            // of the SQL text.
            var result = connection.Query<CheckPointError>(sql, new { cpType });
            return result.ToList();
        }

        /// <summary>
        /// 获取显示的错误信息
        /// </summary>
        /// <returns>错误信息列表</returns>
        public List<CheckPointError> GetShowErrorInfo()
        {
            // Same columns and aliases as GetErrorInfo, and only the filter differs.
            string sql = "select cp_type as CheckPointType, cp as CheckPointName, requirement as CheckPointRequirement, doc_name as DocName, section_index as SectionIndex, cast(line as text) as ErrorParagraph, cast(run as text) as ErrorRun, error_summary as ErrorSummary, error_desc as ErrorSummaryDetail, check_date as Date, checkpoint_id as CheckPointId FROM check_point_error WHERE line = 0";
            var result = connection.Query<CheckPointError>(sql);
            return result.ToList();
        }
    }
}
