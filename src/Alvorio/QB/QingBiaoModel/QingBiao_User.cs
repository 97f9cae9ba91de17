using System;

namespace Alvorio.QB.QingBiaoModel
{
    /// <summary>
    /// 系统用户信息
    /// </summary>
    public  class QingBiao_User
    {
        /// <summary>
        ///登录名
        /// </summary>
        public string LoginID { get; set; }

        /// <summary>
        ///密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        ///用户姓名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        ///用户Guid
        /// </summary>
        public string UserGuid { get; set; }

        /// <summary>
        /// Only this member has no description. It is a plain string, so nothing here checks that
        /// it is set or well formed.
        /// </summary>
        public string HeadPicUrl { get; set; }
    }



    /// <summary>
    /// 记录传递参数
    /// </summary>
    [Serializable]
    public class UserInfo
    {
        /// <summary>
        /// 选中地区
        /// </summary>
        public string selArea { get; set; }
    }
}
