namespace StringTable
{
    /// <summary>
    /// 混淆器留下的字符串表：Get(偏移) 取出 ComFunction 用的字符串。
    /// 原表已丢失，按调用处的用法与偏移推得的长度补写：
    /// GetErrorType 的键为逗号连接的 QingDanErrType 编号组合，值为标记颜色（原文无法还原）；
    /// FormatSpecialStr 把全角标点换成半角。
    /// </summary>
    internal static class ComFunctionStrings
    {
        internal static string Get(int offset)
        {
            switch (offset)
            {
                // GetErrorType：错误编号组合
                case 6: return "1,2,3,4";
                case 24: return "1,2,3";
                case 38: return "1,2";
                case 48: return "1";
                case 54: return "1,2,4";
                case 68: return "1,3";
                case 78: return "1,4";
                case 88: return "1,3,4";
                case 102: return "2,3";
                case 112: return "2,4";
                case 122: return "2";
                case 128: return "3,4";
                case 138: return "3";
                case 144: return "4";
                case 150: return "10";
                case 158: return "2,3,4";
                // GetErrorType：对应的标记
                case 172: return "深红";
                case 180: return "大红";
                case 188: return "粉红";
                case 196: return "红";
                case 202: return "橙";
                case 208: return "黄";
                case 214: return "棕";
                case 220: return "土黄";
                case 228: return "浅蓝";
                case 236: return "深蓝";
                case 244: return "天蓝";
                case 252: return "绿";
                case 258: return "青";
                case 264: return "紫";
                case 270: return "浅灰";
                case 278: return "墨绿";
                // FormatSpecialStr：全角标点 → 半角
                case 350: return "（";
                case 356: return "(";
                case 362: return "）";
                case 368: return ")";
                case 374: return "，";
                case 380: return ",";
                case 386: return "：";
                case 392: return ":";
                case 398: return "；";
                case 404: return ";";
                case 410: return "　";
                case 416: return " ";
                default: return "";
            }
        }
    }
}
