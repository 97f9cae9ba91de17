namespace Alvorio.ZTBIntelligentEvaluation.Common.ClmSpace
{
    /// <summary>
    /// 数据库提供者类型名称枚举
    /// </summary>
    public enum ProviderType
    {
        /// <summary>
        /// SqlClient提供者
        /// </summary>
        SqlClient,
        /// <summary>
        /// OracleClient提供者
        /// </summary>
        OracleClient,
        /// <summary>
        /// OleDB 2007提供者
        /// </summary>
        Access2007,
        /// <summary>
        /// SQLite
        /// </summary>
        Sqlite

    }         
}
