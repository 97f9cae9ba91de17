/*
 * Sends usage details to the service through the base GetUserArea. The unit name, IP and software
 * version come from the GlobalQingBiao globals. The contact name, person, phone, email and address
 * come from the caller's arguments. Do ignores whatever GetUserArea returns, so a true result only
 * means no exception was thrown. Any failure is reported through _exceptionInfo.
 */
using Alvorio.QB.QingBiaoModel;
using Alvorio.ZTBIntelligentEvaluation.Common;
using System;
using System.Collections.Generic;
using System.Web.Services;

namespace Alvorio.QB.QingBiaoService
{
    /// <summary>
    /// WebService服务：运行广联达的时候通过这个上传信息
    /// </summary>
    public class Service_UseAnBiao:Service_Base
    {

        /// <summary>
        /// 初始化
        /// </summary>
        public Service_UseAnBiao(Dictionary<string, object> arguments)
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
                // UserID is always sent empty here; the caller is identified by DWName and the
                // contact fields instead.
                Dictionary<string, string> dic = new Dictionary<string, string>()
                {
                    {"DWName", Convert.ToString(GlobalQingBiao.gPro.DWName)},
                    {"UserID", ""},
                    {"Name", Convert.ToString(_arguments["Name"])},
                    {"Lnkman", Convert.ToString(_arguments["Lnkman"])},
                    {"Phone", Convert.ToString(_arguments["Phone"])},
                    {"EMail", Convert.ToString(_arguments["EMail"])},
                    {"IP", Convert.ToString(GlobalQingBiao.gInfo.IP)},
                    {"SoftwareVersion",Convert.ToString(GlobalQingBiao.gInfo.SoftwareVersion)},
                    {"Address", Convert.ToString(_arguments["Address"])},
                    
                };

                // The returned dictionary is discarded, so an empty reply is not treated as an
                // error.
                GetUserArea("", "", dic);
            }
            catch (Exception ex)
            {
                _exceptionInfo = ex.ToString();
                return false;
            }
            return true;
        }
    }
}
