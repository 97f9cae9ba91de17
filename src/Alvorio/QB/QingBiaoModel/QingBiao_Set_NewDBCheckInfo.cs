/*
 * Stores, for one area code, a flag for whether that area's lookups use the new store and a
 * DataFrom tag. It only holds values, which are read and written with no checks.
 */
namespace Alvorio.QB.QingBiaoModel
{
    /// <summary>
    /// 地区独有功能特殊配置 新库信息配置
    /// </summary>
    public class QingBiao_Set_NewDBCheckInfo
    {
        /// <summary>
        /// This is false by default, so an object built without setting it reads as not using the
        /// new store.
        /// </summary>
        private bool _isNewQb;
        private string _areaCode;
        private string _dataFrom;

        /// <summary>
        /// 查询标段信息是否从新库取
        /// </summary>
        public bool IsNewQb
        {
            get { return _isNewQb; }
            set { _isNewQb = value; }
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
        /// 数据来源标志
        /// </summary>
        public string DataFrom
        {
            get { return _dataFrom; }
            set { _dataFrom = value; }
        }
    }
}
