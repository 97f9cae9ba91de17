namespace Alvorio.QB.ZLGLEntity
{
    /// <summary>
    /// 获取后台的绑定锁ID返回的业务信息实体
    /// </summary>
    public class GetBindedDogReturnInfo
    {
        /// <summary>
        /// 返回参数实体 - 锁的信息
        /// </summary>
        private ReturnInfo myReturnInfo;
        /// <summary>
        /// 业务信息实体
        /// </summary>
        private BusinessInfo myBusinessInfo;

        /// <summary>
        /// 业务信息实体
        /// </summary>
        public BusinessInfo businessInfo
        {
            // The getter returns the same instance that was set, with no copy or check, and the
            // value stays null until assigned.
            get { return myBusinessInfo; }
            set { myBusinessInfo = value; }
        }
        
        /// <summary>
        /// 返回参数实体 - 锁的信息
        /// </summary>
        public ReturnInfo returnInfo
        {
            get { return myReturnInfo; }
            set { myReturnInfo = value; }
        }
        /// <summary>
        /// All three parts start null; nothing here fills them in, so a reader must check each one
        /// before use.
        /// </summary>
        private Alvorio.QB.ZLGLEntity.GetBindedDogUserArea myUserArea;

        /// <summary>
        /// 用户信息
        /// </summary>
        public Alvorio.QB.ZLGLEntity.GetBindedDogUserArea userArea
        {
            get { return myUserArea; }
            set { myUserArea = value; }
        }
    }
}
