/*
 * Carries the lock details returned by the backend lookup: the lock number, the developer, the
 * company and an enable flag, each kept as a plain string with no parsing.
 */
namespace Alvorio.QB.ZLGLEntity
{
    /// <summary>
    /// 获取后台的绑定锁ID 返回的用户余额信息实体
    /// </summary>
    public class GetBindedDogUserArea
    {
        private string myDogNum;

        /// <summary>
        /// 加密锁编号
        /// </summary>
        public string DogNum
        {
            get { return myDogNum; }
            set { myDogNum = value; }
        }
        private string myDevName;

        /// <summary>
        /// 授权开发商
        /// </summary>
        public string DevName
        {
            get { return myDevName; }
            set { myDevName = value; }
        }
        private string myCompanyName;

        /// <summary>
        /// 授权企业名称
        /// </summary>
        public string CompanyName
        {
            get { return myCompanyName; }
            set { myCompanyName = value; }
        }

        private string myEnable;

        /// <summary>
        /// 是否可用
        /// </summary>
        public string Enable
        {
            // Enable is a string, not a bool, so it is stored exactly as received and callers must
            // interpret it; null means it was never set.
            get { return myEnable; }
            set { myEnable = value; }
        }

    }
}
