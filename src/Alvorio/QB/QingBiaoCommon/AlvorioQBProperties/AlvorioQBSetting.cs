namespace Alvorio.QB.QingBiaoCommon.AlvorioQBProperties
{
    /// <summary>
    /// 清标的提示用语
    /// </summary>
    public class AlvorioQBSetting
    {
        /// <summary>
        /// 提示中地区编码前的称呼
        /// </summary>
        public static string AreaCodeName
        {
            get { return "地区"; }
        }
    }
}
