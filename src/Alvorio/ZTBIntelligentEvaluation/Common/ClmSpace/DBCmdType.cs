/*
 * Numeric codes for the four SQL command kinds an entity builds.
 */
namespace Alvorio.ZTBIntelligentEvaluation.Common.ClmSpace
{
    /// <summary>
    /// 执行的命令类型
    /// </summary>
    public enum DBCmdType
    {
        Select = 0,
        Insert = 1,
        Update = 2,
        Delete = 3
    }         
}
