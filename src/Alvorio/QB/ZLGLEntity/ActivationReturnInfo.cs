/*
 * Groups the three parts of an activation reply into one object. These are a ReturnInfo with a
 * return code and description, a BusinessInfo with a business code and description, and a UserArea
 * holding a user GUID.
 */
namespace Alvorio.QB.ZLGLEntity
{
    public class ActivationReturnInfo
    {
        /// <summary>
        /// All three fields start null, and the setters accept any value.
        /// </summary>
        private ReturnInfo _returnInfo;
        private BusinessInfo _businessInfo;
        private UserArea _userArea;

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
        public UserArea userArea
        {
            get { return this._userArea; }
            set { this._userArea = value; }
        }
        #endregion
    }
}
