/*
 * Loads the list of bid-request entries. Do queries GetUserArea with a fixed USERGUID condition,
 * deserializes the result's data field with Json.NET into a list of QingBiaoInfo, and exposes that
 * list through QingBiaoInfos. Do returns true only when at least one entry comes back. The
 * parameterless constructor passes null arguments to the base, and Do itself never reads them.
 */
using System;
using System.Collections.Generic;
using Alvorio.ZTBIntelligentEvaluation;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using System.Security.Cryptography;
using Alvorio.ZTBIntelligentEvaluation.Common;
using System.Security.Cryptography.X509Certificates;

namespace Alvorio.QB.QingBiaoService
{
    public class Service_InitInfo : Service_Base
    {
        /// <summary>
        /// This field is public and is also exposed through QingBiaoInfos; it is null until Do
        /// runs.
        /// </summary>
        public List<QingBiaoInfo> _qingbiaoInfos;
        /// <summary>
        /// 初始化数据
        /// </summary>
        public Service_InitInfo()
            : base(null)
        {

        }


        public Service_InitInfo(Dictionary<string, object> arguments)
            : base(arguments)
        {

        }

        #region property

        public List<QingBiaoInfo> QingBiaoInfos
        {
            get { return _qingbiaoInfos; }
        }
        #endregion
        /// <summary>
        /// 开始
        /// </summary>
        /// <returns></returns>
        protected override bool Do()
        {
            // The list is reset to empty at the start of each run, so a failure before
            // deserialization leaves QingBiaoInfos empty rather than holding an earlier result.
            _qingbiaoInfos = new List<QingBiaoInfo>();

            try
            {
                // The USERGUID is fixed here and not taken from the constructor arguments, so both
                // constructors send the same condition.
                Dictionary<string, string> conditions = new Dictionary<string, string>
                {
                    { "USERGUID", "1del274b-641c-4ba7-8dc1-fda9603fdd35" }
                };
                var areaJson = GetUserArea("/GetList/GetInfo", "GetList", conditions);

                if (areaJson.Count > 0)
                {
                    // An empty data array yields an empty list, which Do reports as false without
                    // setting _exceptionInfo.
                    _qingbiaoInfos = JsonConvert.DeserializeObject<List<QingBiaoInfo>>(areaJson["data"].ToString());
                    if (_qingbiaoInfos.Count > 0)
                    {
                        return true;
                    }
                    return false;
                }
                _exceptionInfo = "未查询到请标信息";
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
