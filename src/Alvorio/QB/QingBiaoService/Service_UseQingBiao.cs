/*
 * Reports usage details through the base GetUserArea. It combines the caller's contact arguments
 * with GlobalQingBiao state: the user GUID from gUser, machine and network facts from gInfo, and
 * the payment type from gPro. Those globals must be initialised before Do runs; if any of them is
 * null, reading a member throws, and Do returns false. The reply from GetUserArea is discarded, so
 * true only means nothing threw.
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
    public class Service_UseQingBiao:Service_Base
    {

        /// <summary>
        /// 初始化
        /// </summary>
        public Service_UseQingBiao(Dictionary<string, object> arguments)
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
                // Convert.ToString maps null values to empty strings. Every key is always present,
                // even when its source value is missing.
                Dictionary<string, string> dic = new Dictionary<string, string>()
                {
                    {"UserGuid", Convert.ToString(GlobalQingBiao.gUser.UserGuid)},
                    {"UserID", ""},
                    {"Name", Convert.ToString(_arguments["Name"])},
                    {"Lnkman", Convert.ToString(_arguments["Lnkman"])},
                    {"Phone", Convert.ToString(_arguments["Phone"])},
                    {"EMail", Convert.ToString(_arguments["EMail"])},
                    {"IP", Convert.ToString(GlobalQingBiao.gInfo.IP)},
                    {"IPAreaName", Convert.ToString(GlobalQingBiao.gInfo.IPAreaName)},
                    {"OSVersion",Convert.ToString(GlobalQingBiao.gInfo.OSVersion)},
                    {"SoftwareVersion",Convert.ToString(GlobalQingBiao.gInfo.SoftwareVersion)},
                    {"Address", Convert.ToString(_arguments["Address"])},
                    {"UseMoneyType",Convert.ToString(GlobalQingBiao.gPro.UseMoneyType)},
                    {"Mac",Convert.ToString(GlobalQingBiao.gInfo.Mac)},
                    
                };

                // An empty or rejected reply goes unnoticed here, because the return value is not
                // checked.
                GetUserArea("", "", dic);
            }
            catch (Exception ex)
            {
                // Any exception is turned into a false result, with its full text kept in
                // _exceptionInfo.
                _exceptionInfo = ex.ToString();
                return false;
            }
            return true;
        }
    }
}
