namespace Alvorio.XSDHelper.Bizlogic
{
    /// <summary>
    /// 字符串散列（编译器为字符串 switch 生成的 FNV-1a，32位）
    /// </summary>
    public static class StringHasher
    {
        public static uint ComputeStringHash(string s)
        {
            uint hash = 2166136261u;
            if (s != null)
            {
                foreach (char c in s)
                {
                    hash = (c ^ hash) * 16777619u;
                }
            }
            return hash;
        }
    }
}
