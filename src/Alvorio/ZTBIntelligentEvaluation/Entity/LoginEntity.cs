/*
 * Carries the result of one back-end login attempt: who the user is, a picture path, a success
 * flag and an error message, each a get/set property over a private field.
 */
namespace Alvorio.ZTBIntelligentEvaluation.Entity
{
    /// <summary>
    /// 后台登录实体类
    /// </summary>
    public  class LoginEntity
    {
        /// <summary>
        /// 人员Guid
        /// </summary>
        private string _UserGuid = string.Empty;
        public string UserGuid
        {
            get { return _UserGuid; }
            set { _UserGuid = value; }
        }

        /// <summary>
        /// 人员姓名
        /// </summary>
        private string _UserName = string.Empty;
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        /// <summary>
        /// 人员头像路径
        /// </summary>
        private string _HeadPicUrl = string.Empty;
        public string HeadPicUrl
        {
            get { return _HeadPicUrl; }
            set { _HeadPicUrl = value; }
        }

        /// <summary>
        /// 该人员是否验证登录成功
        /// </summary>
        private bool _IfLoginSuccess = false;
        /// <summary>
        /// Defaults to false, so a freshly created object reads as a failed login until something
        /// sets it to true; nothing ties it to ErrorMsg being empty.
        /// </summary>
        public bool IfLoginSuccess
        {
            get { return _IfLoginSuccess; }
            set { _IfLoginSuccess = value; }
        }

        /// <summary>
        /// 登录错误信息
        /// </summary>
        private string _ErrorMsg = string.Empty;
        public string ErrorMsg
        {
            get { return _ErrorMsg; }
            set { _ErrorMsg = value; }
        }
    }
}
