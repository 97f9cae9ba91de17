/*
 * Logs a user in by sending the name and password from the arguments, together with client details
 * from GlobalQingBiao.gInfo, to the login service, and records the outcome in loginEntity. Success
 * needs a non-empty reply with a non-empty UserGuid. When the reply lacks a user name, the name
 * that was typed is used, and a missing picture URL becomes an empty string. Exceptions are
 * written to the log and turned into a message the user can read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alvorio.ZTBIntelligentEvaluation.Common;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using Alvorio.QB.QingBiaoModel;

namespace Alvorio.QB.QingBiaoService
{
    public class Service_Login : Service_Base
    {
        public LoginEntity loginEntity { get; private set; }
        public Service_Login(Dictionary<string, object> arguments) : base(arguments)
        {
            // Created here so callers can read loginEntity even when Do fails before filling it.
            loginEntity = new LoginEntity();
        }

        protected override bool Do()
        {
            base.Do();

            try
            {
                Dictionary<string, string> postData = new Dictionary<string, string>()
                {
                    { "userName", Convert.ToString(_arguments["userName"]) },
                    { "userPw", Convert.ToString(_arguments["userPw"]) },
                    { "ip", GlobalQingBiao.gInfo.IP },
                    { "area",GlobalQingBiao.gInfo.IPAreaName },
                    { "osVersion",GlobalQingBiao.gInfo.OSVersion },
                    { "softwareVersion",GlobalQingBiao.gInfo.SoftwareVersion },
                    { "checkDevice","" },
                    { "deviceUniqueCode",GlobalQingBiao.gInfo.Mac},
                };

                var ret = GetUserArea("Alvorio.Jsp.Interface.UserLoginService", "UserLogin", postData);
                if (ret.Count > 0)
                {
                    if (!string.IsNullOrEmpty(ret["UserGuid"].ToString()))
                    {
                        loginEntity.UserGuid = ret["UserGuid"].ToString();
                        loginEntity.UserName = ret.ContainsKey("Username") ? ret["Username"].ToString() : Convert.ToString(_arguments["userName"]);
                        loginEntity.HeadPicUrl = !ret.ContainsKey("HeadPicUrl") ? "" : ret["HeadPicUrl"].ToString();
                        loginEntity.IfLoginSuccess = true;
                    }
                    else
                    {
                        // An empty UserGuid returns false but leaves IfLoginSuccess and ErrorMsg
                        // as they were, unlike the empty-reply branch.
                        return false;
                    }
                }
                else
                {
                    // The generic text is set only when _exceptionInfo is empty; otherwise
                    // loginEntity is left unchanged and the reason stays in _exceptionInfo.
                    if (string.IsNullOrEmpty(_exceptionInfo))
                    {
                        loginEntity.IfLoginSuccess = false;
                        loginEntity.ErrorMsg = "登录失败";
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                string mes = "子模块调用系统相关信息错误提示" + ex.Message + Environment.NewLine + ex.StackTrace;
                Log.Write2LogFiles(mes);

                loginEntity.IfLoginSuccess = false;
                // A message carrying code 1003 in either spelling is shown with only the code text
                // removed, e.g. "X错误码1003Y" becomes "XY". Any other exception shows only the
                // generic internal-error text.
                if (ex.Message.Contains("错误码1003") || ex.Message.Contains("错误代码1003"))
                {
                    loginEntity.ErrorMsg = ex.Message.Replace("错误码1003", "").Replace("错误代码1003", "");
                }
                else
                {
                    loginEntity.ErrorMsg = "内部异常";
                }
                return false;
            }


            return true;
        }
    }
}
