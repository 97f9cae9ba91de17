/*
 * Looks up how many coins a user needs for a bid request under a given evaluation model. It builds
 * USERGUID and PingBiaoModel conditions from the constructor arguments, queries through the base
 * class's GetUserArea, and copies the two cost fields of the result into CostQingBiaoMoney and
 * CostAlvorioMoney. Do returns true only when the result is non-empty; otherwise it sets
 * _exceptionInfo.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Alvorio.QB.QingBiaoService
{
    /// <summary>
    /// 获取请标需要的珑币
    /// </summary>
    public class Service_GetHowQingBiaoCoin : Service_Base
    {
        public Service_GetHowQingBiaoCoin(Dictionary<string, object> arguments)
            : base(arguments)
        {
        }

        /// <summary>
        /// 请标需要的珑币
        /// </summary>
        public string CostQingBiaoMoney { get; private set; }
        /// <summary>
        /// 请标需要的epoint币
        /// </summary>
        public string CostAlvorioMoney { get; private set; }
        /// <summary>
        /// 开始
        /// </summary>
        /// <returns></returns>
        protected override bool Do()
        {
            try
            {
                // UserGuid goes through Convert.ToString, which yields an empty string for a null
                // value, while PingBiaoModel uses ToString and so throws on null; either key
                // missing from _arguments also throws, and the catch turns that into false.
                var conditions = new Dictionary<string, string>
                {
                    {"USERGUID", Convert.ToString(_arguments["UserGuid"])},
                    {"PingBiaoModel", _arguments["PingBiaoModel"].ToString()}
                };
                
                var areaJson = GetUserArea("/GetHowQingBiaoCoinAndCheck/GetInfo", "GetHowQingBiaoCoin",conditions);
                // A non-empty result must hold both cost keys; a missing one makes the indexer
                // throw, and the catch reports it.
                if (areaJson.Count > 0)
                {
                    CostQingBiaoMoney = areaJson["CostQingBiaoMoney"].ToString();
                    CostAlvorioMoney = areaJson["CostAlvorioMoney"].ToString();
                    return true;
                }

                _exceptionInfo = "未查询到请这样投标需要的珑币";
                return false;
            }
            catch (Exception ex)
            {
                _exceptionInfo = ex.ToString();

                // Exceptions are also written to the shared log with message and stack trace,
                // which the empty-result path does not do.
                Alvorio.ZTBIntelligentEvaluation.Common.Log.Write2LogFiles("报错（Service_GetHowQingBiaoCoin->Do）：" + ex.Message + Environment.NewLine
                                 + ex.StackTrace);
                return false;
            }
        }
    }
}
