/*
 * Sends the caname, PlatformType and password arguments to GetUserArea under the SelectSfCaLogin
 * operation, and reports success from the reply's 属性 entry. Failures set _exceptionInfo instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
//使用声明
using System.Data.SqlClient;

namespace Alvorio.QB.QingBiaoService
{
    public class Service_CostVirtualMoney : Service_Base
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="arguments">参数</param>
        public Service_CostVirtualMoney(Dictionary<string, object> arguments)
            : base(arguments)
        {

        }

        /// <summary>
        /// 执行请求
        /// </summary>
        /// <returns>true:成功，false:失败</returns>
        protected override bool Do()
        {
            try
            {
                // Only caname is read with Convert.ToString, so a null value becomes an empty
                // string there. A null PlatformType or password throws and is logged.
                Dictionary<string, string> post = new Dictionary<string, string>
                {
                    { "登录名", Convert.ToString(_arguments["caname"]) },
                    { "平台类型",_arguments["PlatformType"].ToString()},
                    { "密码",_arguments["password"].ToString()}
                };

                Dictionary<string, object> result;

                result = base.GetUserArea("清标大师请求", "SelectSfCaLogin", post);


                // A null result would also throw here, and it ends in the catch block as a logged
                // failure.
                if (result.Count <= 0)
                {
                    _exceptionInfo = "清标大师请求：未获取用户数据";
                    return false;
                }

                // Only the exact text "true" succeeds. A reply lacking 属性 throws
                // KeyNotFoundException and returns false through the catch.
                bool resBool = result["属性"].ToString() == "true";

                return resBool;
            }
            catch (Exception ex) {
                _exceptionInfo = ex.ToString();
                Alvorio.ZTBIntelligentEvaluation.Common.Log.Write2LogFiles("清标大师请求：异常" + ex.Message + Environment.NewLine + ex.StackTrace);
            }

            return false;
        }
    }
}
