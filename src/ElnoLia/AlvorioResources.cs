namespace ElnoLia
{
    /// <summary>
    /// 公共资源名
    /// </summary>
    public static class AlvorioResources
    {
        /// <summary>
        /// 清单包中知识树索引文件的文件名（根节点 ZBDJInfo，各 Knowledge 指向 databus 下的文件）
        /// </summary>
        public static string XmKnowledge
        {
            get { return "XmKnowledge.xml"; }
        }
    }
}
