/*
 * Asks the server for its current time stamp by posting an empty string to the
 * DeviceAndLicenseSync endpoint through the base class's _client and _restUrl. Do keeps the raw
 * response in TimeStamp, and on failure returns false with a message in _exceptionInfo.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace Alvorio.QB.QingBiaoService
{
    /// <summary>
    /// 获取当前服务器时间
    /// </summary>
    public class Service_GetCurrentTimeStamp : Service_Base
    {
        public Service_GetCurrentTimeStamp(Dictionary<string, object> arguments)
            : base(arguments)
        {
        }

        public string TimeStamp { get; private set; }
        /// <summary>
        /// 开始
        /// </summary>
        /// <returns></returns>
        protected override bool Do()
        {
            try
            {
                // The response body is stored as-is, with no parsing, so TimeStamp holds whatever
                // text the server returns.
                string retJson = _client.UploadString(_restUrl + "/DeviceAndLicenseSync/GetCurrentTimeStamp", "");
                // The client is disposed and released right after this single request; if
                // UploadString throws, these two steps are skipped.
                _client.Dispose();
                _client = null;
                // A null or empty body counts as failure and TimeStamp stays unset.
                if (!string.IsNullOrEmpty(retJson))
                {
                    TimeStamp = retJson;
                    return true;
                }
                else
                {
                    _exceptionInfo = "获取服务器时间失败";
                    return false;
                }
            }
            catch (Exception ex)
            {
                _exceptionInfo = ex.ToString();
                return false;
            }
        }
    }
}
