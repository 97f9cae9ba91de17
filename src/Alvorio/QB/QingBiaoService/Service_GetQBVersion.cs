/*
 * Asks the server for the latest client version for the QingBiaoForQB platform, sending the
 * caller's current Version as a condition. Do stores the returned Version in _version, which
 * GetVersion hands back. Until Do succeeds, GetVersion returns an empty string.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Alvorio.QB.QingBiaoService
{
    /// <summary>
    /// 获取最新客户端版本号
    /// </summary>
    public class Service_GetQBVersion : Service_Base
    {
        private string _version;
        /// <summary>
        /// 初始化数据
        /// </summary>
        public Service_GetQBVersion(Dictionary<string, object> arguments)
            : base(arguments)
        {
            // Starting from an empty string rather than null lets callers read GetVersion before
            // Do or after a failed Do without a null check.
            _version = "";
        }

        /// <summary>
        /// 获取最新客户端版本号
        /// </summary>
        /// <returns></returns>
        public string GetVersion()
        {
            return _version;
        }

        /// <summary>
        /// 开始
        /// </summary>
        /// <returns></returns>
        protected override bool Do()
        {
            try
            {
                var conditions = new Dictionary<string, string>
                {
                    {"PLATFORM", "QingBiaoForQB"},
                    {"Version", Convert.ToString(_arguments["Version"])}
                };

                // The path argument is empty here, so only the GetQBVersion name and the
                // conditions set this call apart.
                var areaJson = GetUserArea("", "GetQBVersion", conditions);

                if (areaJson.Count > 0)
                {
                    // A result whose Version is empty is not accepted. Control falls through to
                    // the final return false, leaving _version empty and _exceptionInfo unset.
                    if (!string.IsNullOrEmpty(areaJson["Version"].ToString()))
                    {
                        _version = areaJson["Version"].ToString();
                        return true;
                    }
                }
                else
                {
                    _exceptionInfo = "未查询到客户端版本信息";
                    return false;
                }
            }
            catch (Exception ex)
            {
                _exceptionInfo = ex.ToString();
                return false;
            }
            return false;
        }
    }
}
