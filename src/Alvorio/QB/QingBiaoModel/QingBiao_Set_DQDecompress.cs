/*
 * Records a file suffix and an integer mode for one area code. It only holds values, so matching
 * entries by Suffix or AreaCode is done by its callers.
 */
namespace Alvorio.QB.QingBiaoModel
{
    /// <summary>
    /// 地区会检信息
    /// </summary>
    public class QingBiao_Set_DQDecompress
    {
        private string _suffix;
        /// <summary>
        /// This int is 0 until set, so an explicit 0 cannot be told apart from an unset value.
        /// </summary>
        private int _jmfs;
        private string _areaCode;

        /// <summary>
        /// 文件后缀
        /// </summary>
        public string Suffix
        {
            get { return _suffix; }
            set { _suffix = value; }
        }

        /// <summary>
        /// 文件解密方式
        /// </summary>
        public int Jmfs
        {
            get { return _jmfs; }
            set { _jmfs = value; }
        }

        /// <summary>
        /// 地区代码
        /// </summary>
        public string AreaCode
        {
            get { return _areaCode; }
            set { _areaCode = value; }
        }


    }
}
