/*
 * Carries a business code and its description as two plain strings. ActivationReturnInfo and
 * BindDogReturnInfo both embed it next to ReturnInfo, and its setters accept any value, including
 * null.
 */
namespace Alvorio.QB.ZLGLEntity
{
    /// <summary>
    /// 业务信息
    /// </summary>
    public class BusinessInfo
    {
        //业务码
        private string code;
        //业务说明
        private string description;
        #region getter/setter

        public string Code
        {
            get { return this.code; }
            set { this.code = value; }
        }
        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }
        #endregion

    }
}
