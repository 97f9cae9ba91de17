/*
 * Holds one check configuration for an area and project type. xsdCode, Interface and projectType
 * are free strings, and nothing here restricts their values.
 */
namespace Alvorio.QB.QingBiaoModel
{
    /// <summary>
    /// 地区校验信息配置
    /// </summary>
    public class QingBiao_Set_XsdCheck
    {
        private string _xsdCode;
        private string _interface;
        private string _areaCode;
        private string _projectType;

        /// <summary>
        /// 标准xsd校验
        /// </summary>
        public string xsdCode
        {
            get { return _xsdCode; }
            set { _xsdCode = value; }
        }
        /// <summary>
        /// 接口校验
        /// </summary>
        public string Interface
        {
            get { return _interface; }
            set { _interface = value; }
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
        /// 项目类型
        /// </summary>
        public string projectType
        {
            get { return _projectType; }
            set { _projectType = value; }
        }
    }
}
