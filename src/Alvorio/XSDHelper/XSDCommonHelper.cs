/*
 * Checks whether the client's signing driver is present and reads its version, by serializing the
 * stored settings into a ProjectJson and passing that JSON through
 * ReflectionFunction.GetInvokeMethod to a target chosen from the first two characters of the city
 * code. CheckXSDIsOk first asks that target for a code through RequireQDXSDCode, then hands the
 * code and every stored setting to XSDCheckHelper.ChecXSD. All settings are fixed at construction
 * and shared by the methods.
 */
using Alvorio.XSDHelper.Bizlogic;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace Alvorio.XSDHelper
{
    /// <summary>
    /// 数字证书驱动助手
    /// </summary>
    public class XSDCommonHelper
    {
        #region 全局变量

        /// <summary>
        /// Created once in the constructor and reused by both Require methods for every reflective
        /// call.
        /// </summary>
        ReflectionFunction rf;
        string _qdFilePath;
        string _cityCode;
        string _areaCode;
        string _projectType;
        string _qdType;//签到的类型 pdf或者camera
        string _xsdCheckPath;

        /// <summary>
        /// Sent to the target only by RequireQDXSDCode, as ProjectJson.IsZlgl; RequireQDVersion
        /// leaves that property unset.
        /// </summary>
        bool _isZLGL;

        #endregion

        #region 初始化
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XSDCommonHelper( string qdFilePath,  string areaCode,  string cityCode,  string projectType,  string qdType,  string xsdCHeckPath,  bool isZLGL = false)
        {
            _cityCode = cityCode;
            _qdType = qdType;
            rf = new ReflectionFunction();
            _projectType = projectType;
            _areaCode = areaCode;
            _qdFilePath = qdFilePath ;
            _xsdCheckPath = xsdCHeckPath;
            _isZLGL = isZLGL;
        }

        #endregion

        #region 对外公开方法

        /// <summary>
        /// 判断客户端是否驱动是否正常
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string CheckXSDIsOk()
        {
            // Stays empty when the check passes, so an empty return means the driver was found.
            string msg = "";
            string qdCode = "";
            qdCode = RequireQDXSDCode();

            if (XSDCheckHelper.ChecXSD(_areaCode, _qdFilePath, _qdType, qdCode, _cityCode, _xsdCheckPath, _projectType) == false)
            {
                var qdType = _qdType;
                switch (qdType)
                {
                    case "pdf":
                        msg = "CAJ驱动未安装！";
                        break;

                    case "camera":
                        msg = "数字签章驱动未安装！";
                        break;

                    default:
                        break;
                }

                // Runs on every failed check, so even a qdType other than "pdf" or "camera"
                // returns " " rather than an empty string, and callers still see the failure.
                msg += " "; 
            }
            return msg;
        }

        /// <summary>
        /// 获取当前客户端安装的版控件本号
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string RequireQDVersion()
        {
            ProjectJson model = new ProjectJson();
            model.QDAreaCode = _areaCode;
            model.QDFilePath = _qdFilePath;
            model.QDProjectType = _projectType;
            // GetExtension keeps the leading dot, so "a.pdf" gives ".pdf", and a path with no
            // extension gives an empty string.
            model.QDExtension = System.IO.Path.GetExtension(_qdFilePath);

            string projectString = JsonConvert.SerializeObject(model);


            // Invokes the method named "XSDVerControl" on the target picked by GetXSDAreaCode,
            // returning its string result unchanged.
            return (rf.GetInvokeMethod(GetXSDAreaCode(_cityCode), "XSDVerControl", projectString)); 
        }


        /// <summary>
        /// 获取当前客户端安装的签名控件版本号
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string RequireQDXSDCode()
        {
            ProjectJson model = new ProjectJson();
            model.QDAreaCode = _areaCode;
            model.QDFilePath = _qdFilePath;
            model.QDProjectType = _projectType;
            model.QDExtension = System.IO.Path.GetExtension(_qdFilePath);
            model.IsZlgl = _isZLGL;

            string projectString = JsonConvert.SerializeObject(model);
            
            // Same call pattern as RequireQDVersion but invokes "XSDControl"; its result is the
            // code CheckXSDIsOk passes on to ChecXSD.
            return (rf.GetInvokeMethod(GetXSDAreaCode(_cityCode), "XSDControl", projectString));
        }

        #endregion



        #region 对内公开的方法


        /// <summary>
        /// 获取地区代码
        /// </summary>
        /// <param name="cityCode"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetXSDAreaCode(string cityCode)
        {
            string areaCode = "";
            // Substring(0, 2) throws when cityCode is null or shorter than two characters, so
            // callers must pass at least two characters.
            var cityType = cityCode.Substring(0, 2);

            // The branch is chosen by the hash that StringHasher.ComputeStringHash returns for the
            // two-character prefix.
            switch (StringHasher.ComputeStringHash(cityType))
            {
                case 2247118416:
                    areaCode = "SX";
                    break;
                case 2229355059:
                    areaCode = "ZJ";
                    break;
                case 2263057392:
                    areaCode = "SXNEW";
                    break;
                case 2331006511:
                    areaCode = "NBXSD1XSDG";
                    break;
                case 434694279:
                    areaCode = "ZJTZ";
                    break;
                case 2364708844:
                    areaCode = "WZPortalCA";
                    break;
                case 518729469:
                    areaCode = "JXWUSHUI";
                    break;
                case 2212577440:
                    areaCode = "HLJIE";
                    break;
                case 2363723106:
                    areaCode = "EPROINT";
                    break;
                // An unmatched prefix leaves areaCode empty, and that empty string is what
                // GetInvokeMethod then receives as its target.
                default:
                    break;
            }

            return areaCode;
        }

        #endregion
    }
}
