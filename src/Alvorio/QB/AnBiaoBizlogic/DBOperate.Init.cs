namespace Alvorio.QB.AnBiaoBizlogic
{
    public partial class DBOperate
    {
        /// <summary>
        /// 构造时的初始化（连接在构造函数中创建，此处无需另做处理）
        /// </summary>
        private static void InitializeInstance(DBOperate dbOperate)
        {
        }
    }
}
