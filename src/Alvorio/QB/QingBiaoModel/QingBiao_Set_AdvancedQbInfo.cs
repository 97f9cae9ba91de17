/*
 * Holds one area's advanced settings as a plain mutable record with no logic. Each property reads
 * and writes its own backing field, and nothing checks that the values agree with AreaCode.
 */
namespace Alvorio.QB.QingBiaoModel
{
    /// <summary>
    /// 地区独有功能特殊配置 高级配置信息
    /// </summary>
    public class QingBiao_Set_AdvancedQbInfo
    {
        private bool _isAdvanced;
        private string _areaCode;
        /// <summary>
        /// This is a string, not a bool, so an unset value is null and callers compare text rather
        /// than test a flag.
        /// </summary>
        private string _isShowBFJBJ;

        /// <summary>
        /// 是否为高级配置
        /// </summary>
        public bool IsAdvanced
        {
            get { return _isAdvanced; }
            set { _isAdvanced = value; }
        }

        /// <summary>
        /// 地区代码
        /// </summary>
        public string AreaCode
        {
            get { return _areaCode; }
            set { _areaCode = value; }
        }

        /// <summary>
        /// 配置信息
        /// </summary>
        public string IsShowBFJBJ
        {
            get { return _isShowBFJBJ; }
            set { _isShowBFJBJ = value; }
        }
    }
}
