using System.Collections.Generic;

namespace Alvorio.ZTBIntelligentEvaluation.Evaluation.BaoJiaCalc
{
    /// <summary>
    /// 报价计算用到的字符串：百分号换算、计算过程XML的元素与属性名、提示文字
    /// </summary>
    internal static class EncryptedStrings
    {
        private static readonly Dictionary<int, string> strings = new Dictionary<int, string>
        {
            { 12982, "%" },
            { 12988, "/100" },
            { 13000, "=" },
            { 13006, "%" },
            { 13012, "/100" },
            { 13024, "=" },
            { 13030, "价格分" },
            { 13040, "-" },
            { 13046, "满分减去扣分值" },
            { 13064, "(" },
            { 13070, "," },
            { 13076, ")" },
            { 13082, "CalcSteps" },
            { 13104, "fun" },
            { 13114, "Step" },
            { 13126, "fun" },
            { 13136, "contents" },
            { 13156, "value" },
            { 13170, "desc" },
            { 13182, "index" },
            { 13196, "value" },
            { 13210, "0" },
            { 13216, "fun" },
            { 13226, "contents" },
            { 13246, "value" },
            { 13260, "value" },
            { 13274, "contents" },
            { 13294, "=" },
            { 13300, "fun" },
            { 13310, "fun" },
            { 13320, "value" },
            { 13334, "contents" },
            { 13354, "%" },
            { 13360, "/100" },
            { 13372, "只能转换单个字符" },
        };

        /// <summary>
        /// 按编号取字符串
        /// </summary>
        public static string Get(int id)
        {
            return strings[id];
        }
    }
}
