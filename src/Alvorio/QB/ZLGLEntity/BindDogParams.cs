/*
 * Holds the request for a bind call. BindDogParams pairs a ValidateData string with a nested
 * BindDogParas, which carries the dog number, company name and supplier name. Both classes only
 * store and return values, with no checks, so null or empty input passes through unchanged.
 */
namespace Alvorio.QB.ZLGLEntity
{
    public class BindDogParams
    {
        private string validateData;//该文件需要加密的内容
        private BindDogParas _paras;

        #region getter/setter
        public string ValidateData
        {
            get { return this.validateData; }
            set { this.validateData = value; }
        }
        /// <summary>
        /// Starts null, so callers must assign a BindDogParas before reading DogNum through it.
        /// </summary>
        public BindDogParas paras
        {
            get { return this._paras; }
            set { this._paras = value; }
        }
        #endregion
    }

    public class BindDogParas
    {
        private string dogNum;//狗号
        private string companyName;//公司名称
        private string devName;//供应商名称

        #region getter/setter

        public string DogNum
        {
            get { return this.dogNum; }
            set { this.dogNum = value; }
        }
        public string CompanyName
        {
            get { return this.companyName; }
            set { this.companyName = value; }
        }
        public string DevName
        {
            get { return this.devName; }
            set { this.devName = value; }
        }
        #endregion
    }
}
