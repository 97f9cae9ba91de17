namespace Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity
{
    /// <summary>
    /// 实体公用字段名
    /// </summary>
    internal static class CIQGENGJSP
    {
        /// <summary>
        /// 主键字段（与 BaseDBEntity.RowGuid 记录的参数名一致）
        /// </summary>
        public const string UJCUWAOJAAAN = "RowGuid";
    }
}
