namespace StartupSupport
{
    internal partial class ModuleInitializer
    {
        /// <summary>
        /// 构造时的初始化（无字段需要设置，无需另做处理）
        /// </summary>
        private static void InitializeFields(ModuleInitializer initializer)
        {
        }
    }
}
