namespace ZaldaLio.Common
{
#pragma warning disable 1591

    /// <summary>
    /// 皮肤枚举
    /// </summary>
    public enum SkinType
    {
        /// <summary>
        /// 平静皮肤
        /// </summary>
        Calmness,
        /// <summary>
        /// 深青色皮肤
        /// </summary>
        DeepCyan,
        /// <summary>
        /// Values follow declaration order from Calmness = 0, so inserting or reordering members
        /// renumbers every later skin.
        /// </summary>
        Eighteen,
        /// <summary>
        /// 水晶蓝皮肤
        /// </summary>
        Emerald,
        /// <summary>
        /// 松香皮肤
        /// </summary>
        GlassBrown,
        /// <summary>
        /// 号角
        /// </summary>
        Longhorn,
        MacOS,
        /// <summary>
        /// 中夏
        /// </summary>
        Midsummer,
        MP10,
        /// <summary>
        /// MSN
        /// </summary>
        MSN,
        /// <summary>
        /// 蓝色皮肤
        /// </summary>
        OneBlue,
        Page,
        RealOne,
        /// <summary>
        /// 灰色皮肤
        /// </summary>
        Silver,
        /// <summary>
        /// 运动黑色皮肤
        /// </summary>
        SportsBlack,
        /// <summary>
        /// 钢黑色皮肤
        /// </summary>
        SteelBlack,
        /// <summary>
        /// Lowercase, unlike Vista2, so case-sensitive Enum.Parse only matches "vista1" exactly.
        /// </summary>
        vista1,
        /// <summary>
        /// 橄榄绿
        /// </summary>
        Vista2,
        /// <summary>
        /// 温暖
        /// </summary>
        Warm,
        /// <summary>
        /// 波浪
        /// </summary>
        Wave,
        /// <summary>
        /// 银色皮肤
        /// </summary>
        XPSilver
    }
}
