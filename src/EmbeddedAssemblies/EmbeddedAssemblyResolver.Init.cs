namespace EmbeddedAssemblies
{
    internal partial class EmbeddedAssemblyResolver
    {
        /// <summary>
        /// 构造时的初始化（字段均取默认值，无需另做处理）
        /// </summary>
        private static void InitializeFields(EmbeddedAssemblyResolver resolver)
        {
        }
    }
}
