/*
 * Sends the ca_id, type and count arguments to GetUserArea under the QueryCaInfo operation, and
 * succeeds only when the reply's 属性 entry reads exactly "true". Any exception is stored in
 * _exceptionInfo and written to the log files, so Do returns false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
//使用声明
using System.Data.SqlClient;

namespace Alvorio.QB.QingBiaoService
{
    public class Service_CostQingBiaoCoin : Service_Base
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="arguments">参数</param>
        public Service_CostQingBiaoCoin(Dictionary<string, object> arguments)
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
                // Any absent key throws KeyNotFoundException. A null ca_id becomes an empty string
                // through Convert.ToString, while a null type or count throws; all of these end in
                // the catch block.
                Dictionary<string, string> post = new Dictionary<string, string>
                {
                    { "童锁ID", Convert.ToString(_arguments["ca_id"]) },
                    { "Title",_arguments["type"].ToString()},
                    { "Count",_arguments["count"].ToString()}
                };

                Dictionary<string, object> result;

                result = base.GetUserArea("清标大师请求", "QueryCaInfo", post);
               

                if (result.Count <= 0)
                {
                    _exceptionInfo = "清标大师请求：未获取用户数据";
                    return false;
                }

                // The comparison is exact and case-sensitive, so "True" gives false.
                bool resBool = result["属性"].ToString() == "true";

                return resBool;
            }
            catch (Exception ex) {
                _exceptionInfo = ex.ToString();
                Alvorio.ZTBIntelligentEvaluation.Common.Log.Write2LogFiles("清标大师请求：异常" +  ex.Message + Environment.NewLine + ex.StackTrace);
            }


            return false;
        }
    }
}
