/*
 * Queries a remote credit service for a company's bad-behavior records and maps each one to a
 * BadBehaviorEntity. The parameterless overload first loads the bidder rows for the BiaoDuanGuid
 * held in the global cache. It then queries by the first row's DanWeiName and numbers the results.
 */
using Alvorio.ZTBIntelligentEvaluation.Common;
using Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Alvorio.ZTBIntelligentEvaluation.Util
{
    /// <summary>
    /// 企业信用相关
    /// </summary>
    public class EnterpriseCredit
    {
        public EnterpriseCredit(ZTBIntelEvalHelper helper)
        {
            ztbHelper = helper;
        }

        private ZTBIntelEvalHelper ztbHelper;

        /// <summary>
        /// 实时查询 企业在各平台的不良行为
        /// </summary>
        /// <param name="EnterPriseName"></param>
        public List<BadBehaviorEntity> GetBadBehaviorInfo(string EnterPriseName)
        {
            Dictionary<string, object> D = new Dictionary<string, object>();
            D.Add("bADNAME", "");
            D.Add("coNTRACTTYPE", "03");//03是按企业名称查
            D.Add("tENDEREE", EnterPriseName);
            D.Add("cOLLECTIONNAME", "bad_behavior");
            // The criteria are nested under "data" next to the method name, giving a body like
            // {"data":{...},"miscMethodName":"queryBadBehavior"}.
            string postMsg = "{\"data\":" + JsonConvert.SerializeObject(D) + ",\"miscMethodName\":\"queryBadBehavior\"}";
            dynamic ret = JsonConvert.DeserializeObject(new Common.Http().Post(System.Configuration.ConfigurationManager.AppSettings["EnterpriseCreditUrl"], postMsg, "application/json"));

            List<BadBehaviorEntity> results = new List<BadBehaviorEntity>();
            // Members are resolved at run time, so a reply without data.datalist throws here
            // instead of yielding an empty list.
            foreach (var item in ret.data.datalist)
            {
                BadBehaviorEntity bv = new BadBehaviorEntity();
                bv.BadBehaviorTitle = item.BAD_BEHAVIOR_TITLE;//不良行为描述
                bv.Person = item.ENFORCE_MAN;//执行人
                bv.PubDate = item.BAD_BEHAVIOR_DATE;//不良行为认定日期
                results.Add(bv);
            }

            return results;
        }

        /// <summary>
        /// 实时查询 企业在各平台的不良行为
        /// </summary>
        public List<BadBehaviorEntity> GetBadBehaviorInfo()
        {
            List<BadBehaviorEntity> results = new List<BadBehaviorEntity>();
            List<PingBiao_KaiBiaoTouBiao> bidList = PingBiao_KaiBiaoTouBiao.QueryList(ztbHelper.DBOptBase, "", new Entity.DBCmdParameter[] { new Entity.DBCmdParameter()
            {
                FieldName = "BiaoDuanGuid",
                DbType = System.Data.DbType.String,
                Value = ZTBIntelligentEvaluationGlobalCache.Instance.BiaoDuanGuid
            } });
            // With no bidder row the service is not called and an empty list is returned; with
            // several rows, only the first is queried.
            if (bidList.Count > 0)
            {
                results = GetBadBehaviorInfo(bidList[0].DanWeiName);
                // Xu follows reply order, so three records get 1, 2 and 3.
                for (int i = 0; i < results.Count; i++)
                {
                    results[i].Xu = i + 1;
                }
            }

            return results;
        }
    }
}
