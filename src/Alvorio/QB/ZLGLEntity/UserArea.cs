/*
 * Carries the user GUID from ActivationReturnInfo's user area as a plain string.
 */
namespace Alvorio.QB.ZLGLEntity
{
    public class UserArea
    {
        private string userGuid;

        #region getter/setter
        public string UserGuid
        {
            get { return this.userGuid; }
            set { this.userGuid = value; }
        }


        #endregion
    }

}
