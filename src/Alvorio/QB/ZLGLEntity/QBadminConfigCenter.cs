/*
 * ActivationParams holds two values for activation: the encrypted validation text and the plain
 * activation data as a Paras object. Both are plain property-backed fields with no checks, so
 * either may be null.
 */
using System.Web;
using System.Windows.Forms;
using Newtonsoft.Json;
using Alvorio.ZTBIntelligentEvaluation.Common;

namespace Alvorio.QB.ZLGLEntity
{
    public class ActivationParams
    {
        private string validateData;
        /// <summary>
        /// 激活验证相关信息的加密原文
        /// </summary>
        public string ValidateData
        {
            get
            {
                return validateData;
            }

            set
            {
                validateData = value;
            }
        }

        /// <summary>
        /// Only the paras property reads or writes this field; it stays null until a caller assigns
        /// it.
        /// </summary>
        private Paras _paras;
        /// <summary>
        /// 激活数据明文
        /// </summary>
        public Paras paras
        {
            get
            {
                return _paras;
            }

            set
            {
                _paras = value;
            }
        }
    }
}
