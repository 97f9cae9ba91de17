namespace StartupSupport
{
    /// <summary>
    /// 混淆器留下的运行时初始化（原为解密字符串与自校验）：这里的程序集未加密，无需处理
    /// </summary>
    internal static class RuntimeInitializer
    {
        internal static void Initialize()
        {
        }
    }
}
