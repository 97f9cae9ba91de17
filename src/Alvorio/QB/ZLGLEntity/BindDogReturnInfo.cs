/*
 * Models the reply to a bind call. BindDogReturnInfo reuses the same ReturnInfo and BusinessInfo
 * blocks as ActivationReturnInfo. Its user area is BindDogUserArea instead, which holds an rtn
 * status string and its description.
 */
namespace Alvorio.QB.ZLGLEntity
{
    public class BindDogReturnInfo
    {
        private ReturnInfo _returnInfo;
        private BusinessInfo _businessInfo;
        private BindDogUserArea _userArea;
        #region getter/setter

        public ReturnInfo returnInfo
        {
            get { return this._returnInfo; }
            set { this._returnInfo = value; }
        }

        public BusinessInfo businessInfo
        {
            get { return this._businessInfo; }
            set { this._businessInfo = value; }
        }

        /// <summary>
        /// Typed as BindDogUserArea rather than UserArea, so this reply carries a binding status
        /// instead of a user GUID.
        /// </summary>
        public BindDogUserArea userArea
        {
            get { return this._userArea; }
            set { this._userArea = value; }
        }
        #endregion
    }

    public class BindDogUserArea
    {
        private string _rtn;//标识绑定状态
        private string description;//标识描述
        #region getter/setter
        public string rtn
        {
            get { return this._rtn; }
            set { this._rtn = value; }
        }
        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }
        #endregion
    }
}
