/*
 * Holds the return code and result description of a reply. ActivationReturnInfo and
 * BindDogReturnInfo each embed it beside BusinessInfo, and nothing here restricts which code
 * strings are allowed.
 */
namespace Alvorio.QB.ZLGLEntity
{
    /// <summary>
    /// 返回信息
    /// </summary>
    public class ReturnInfo
    {
        //返回码
        private string code;
        //返回结果描述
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
