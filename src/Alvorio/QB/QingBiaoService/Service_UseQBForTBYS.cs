/*
 * Reports usage details for this mode through the base GetUserArea. Machine facts come from
 * ZTBIntelligentEvaluationGlobalCache.Instance: the user GUID, IP, IP area name, OS version,
 * software version and MAC. Contact details and MachineCode come from the caller's arguments. Do
 * ignores the reply, so Do succeeds whenever building the dictionary and making the call throw
 * nothing. The cached values must be filled before Do runs; otherwise they are sent as empty
 * strings, or the access throws if Instance is null.
 */
using Alvorio.QB.QingBiaoModel;
using Alvorio.ZTBIntelligentEvaluation.Common;
using System;
using System.Collections.Generic;
using System.Web.Services;

namespace Alvorio.QB.QingBiaoService
{
    /// <summary>
    /// WebService服务：运行广联达平台的时候用
    /// </summary>
    public class Service_UseQBForTBYS:Service_Base
    {

        /// <summary>
        /// 初始化
        /// </summary>
        public Service_UseQBForTBYS(Dictionary<string, object> arguments)
            : base(arguments)
        {
        }

        /// <summary>
        /// 真正执行函数
        /// </summary>
        /// <returns></returns>
        protected override bool Do()
        {
            try
            {
                // The GUID is sent under the key DWGuid, while UserID stays empty. Unlike
                // Service_UseQingBiao, this service sends MachineCode and no Address.
                Dictionary<string, string> dic = new Dictionary<string, string>()
                {
                    {"DWGuid", Convert.ToString(ZTBIntelligentEvaluationGlobalCache.Instance.UserGuid)},
                    {"UserID", ""},
                    {"Name", Convert.ToString(_arguments["Name"])},
                    {"Lnkman", Convert.ToString(_arguments["Lnkman"])},
                    {"Phone", Convert.ToString(_arguments["Phone"])},
                    {"EMail", Convert.ToString(_arguments["EMail"])},
                    {"IP", Convert.ToString(ZTBIntelligentEvaluationGlobalCache.Instance.IPAddress)},
                    {"IPAreaName", Convert.ToString(ZTBIntelligentEvaluationGlobalCache.Instance.IPAreaName)},
                    {"OSVersion",Convert.ToString(ZTBIntelligentEvaluationGlobalCache.Instance.OSVersion)},
                    {"SoftwareVersion",Convert.ToString(ZTBIntelligentEvaluationGlobalCache.Instance.SoftwareVersion)},
                    {"Mac",Convert.ToString(ZTBIntelligentEvaluationGlobalCache.Instance.Mac)},
                    {"MachineCode",Convert.ToString(_arguments["MachineCode"])}
                    
                };

                // The result is not inspected; only an exception can make Do return false.
                GetUserArea("", "", dic);
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, is kept for the caller.
                _exceptionInfo = ex.ToString();
                return false;
            }
            return true;
        }
    }
}
