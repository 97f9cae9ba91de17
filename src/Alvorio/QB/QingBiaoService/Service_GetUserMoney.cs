/*
 * Fetches a user's balance for the UserGuid given in the constructor arguments. Do sends it as
 * USERGUID through the base class's GetUserArea and copies UserMoney and QingBiaoMoney from a
 * non-empty result into the read-only properties. Both properties stay null when Do fails, and the
 * reason is left in _exceptionInfo.
 */
using System;
using System.Collections.Generic;

namespace Alvorio.QB.QingBiaoService
{
    /// <summary>
    /// 根据用户token获取用户余额
    /// </summary>
    public class Service_GetUserMoney : Service_Base
    {
        public Service_GetUserMoney(Dictionary<string, object> arguments)
            : base(arguments)
        {
        }

        /// <summary>
        /// 用户余额
        /// </summary>
        public string UserMoney { get; private set; }
        /// <summary>
        /// 请标加币
        /// </summary>
        public string QingBiaoMoney { get; private set; }

        /// <summary>
        /// 开始
        /// </summary>
        /// <returns></returns>
        protected override bool Do()
        {
            try
            {
                // A null UserGuid becomes an empty string through Convert.ToString; a missing key
                // throws and ends in the catch.
                var conditions = new Dictionary<string, string>
                {
                    {"USERGUID", Convert.ToString(_arguments["UserGuid"])}
                };
                
                var areaJson = GetUserArea("/GetUser/GetInfo", "GetUserMoney",conditions);
               // Both keys must be present in a non-empty result, or the indexer throws and Do
               // returns false.
               if (areaJson.Count > 0)
                {
                    UserMoney = areaJson["UserMoney"].ToString();
                    QingBiaoMoney = areaJson["QingBiaoMoney"].ToString();
                    return true;
                }

                _exceptionInfo = "未查询到客户余额";
                return false;

            }
            catch (Exception ex)
            {
                _exceptionInfo = ex.ToString();
                return false;
            }
        }
    }
}
