/*
 * Builds the request for looking up a bound dog. GetBindedDogParams holds ValidateData plus a
 * GetBindedDogParas whose only value is DogNum, so it has the shape of BindDogParams without the
 * company and supplier names.
 */
using System;

namespace Alvorio.QB.ZLGLEntity
{
    public class GetBindedDogParams
    {
        private String validateData; //该文件需要加密的内容
        private GetBindedDogParas _paras;

        #region getter/setter

        public string ValidateData
        {
            get { return this.validateData; }
            set { this.validateData = value; }
        }
        public GetBindedDogParas paras
        {
            get { return this._paras; }
            set { this._paras = value; }
        }

        #endregion
    }

    public class GetBindedDogParas
    {
        private string dogNum;

        #region getter/setter

        public string DogNum
        {
            get { return this.dogNum; }
            set { this.dogNum = value; }
        }
        #endregion
    }
}
