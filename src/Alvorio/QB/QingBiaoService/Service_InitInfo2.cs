/*
 * Fetches one list from the user-area service for a fixed project code and deserializes the same
 * JSON text twice, as QingBiaoInfo items and as Area items, exposing both through read-only
 * properties once Do has run. Do returns false when the reply is empty, when the list is empty or
 * when any step throws.
 */
using System;
using System.Collections.Generic;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using Alvorio.QB.QingBiaoModel;

namespace Alvorio.QB.QingBiaoService
{
    public class Service_InitInfo2 : Service_Base
    {
        public List<QingBiaoInfo> _qingbiaoInfos;

        public Service_InitInfo2() : base(null) { }

        public Service_InitInfo2(Dictionary<string, object> arguments) : base(arguments)
        {

        }
        public List<QingBiaoInfo> QingBiaoInfos
        {
            get { return _qingbiaoInfos; }
        }

        /// <summary>
        /// 地区信息（文件后缀过滤等）
        /// </summary>
        public List<Area> AreasInfo { get; private set; }

        protected override bool Do()
        {
            try
            {
                // Reset before the call so that a run failing before deserialization leaves an
                // empty list, not an earlier result.
                _qingbiaoInfos = new List<QingBiaoInfo>();

                Dictionary<string, string> postData = new Dictionary<string, string>()
                {
                    {"ProjectCode","gov.alvorio.zwfw-land-2018-bixizhai"},
                };

                var ret = GetUserArea("Alvorio.Jsp.Interface.UserAreaService", "UserArea", postData);
                if (!(ret.Count > 0))
                {
                    _exceptionInfo = "确标传入系统的值不存在,更新确标品目目录列表失败";
                    return false;
                }

                _qingbiaoInfos = Newtonsoft.Json.JsonConvert.DeserializeObject<List<QingBiaoInfo>>(ret["List"].ToString());
                // Both lists come from the same JSON array, so each Area lines up with the
                // QingBiaoInfo at the same index.
                AreasInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Area>>(ret["List"].ToString());
                // An empty list fails without touching _exceptionInfo, unlike the empty-reply case
                // above.
                if (!(_qingbiaoInfos.Count > 0))
                {
                    return false;
                }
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
