namespace Alvorio.ZTBIntelligentEvaluation.DataBase
{
    public partial class DBOperateBase
    {
        /// <summary>
        /// 构造时的初始化（连接在构造函数中按提供者类型创建，此处无需另做处理）
        /// </summary>
        private static void InitDBOperateBase(DBOperateBase dbOperateBase)
        {
        }
    }
}
