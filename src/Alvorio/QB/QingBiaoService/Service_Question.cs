/*
 * Loads the question series for the code passed as QingBiao_XLMH by calling the basic-info service
 * and deserializing the reply's List into QuestionInfos.
 */
using System;
using System.Collections.Generic;
using Alvorio.ZTBIntelligentEvaluation.Entity;

namespace Alvorio.QB.QingBiaoService
{
    public class Service_Question : Service_Base
    {
        /// <summary>
        /// Stays null until a successful Do. A failed run keeps the previous list, because this is
        /// assigned only on success.
        /// </summary>
        private List<QuestionInfo> _QuestionInfos;

        public Service_Question(Dictionary<string, object> arguments) : base(arguments)
        {

        }

        public List<QuestionInfo> QuestionInfos
        {
            get { return _QuestionInfos; }
        }

        protected override bool Do()
        {
            try
            {
                Dictionary<string, string> postData = new Dictionary<string, string>()
                {
                    { "XmdXlmh", Convert.ToString(_arguments["QingBiao_XLMH"]) },
                };

                var ret = GetUserArea("Alvorio.Jsp.Interface.JiChuXinXiInfoService", "GetXmdXlListByXlmh", postData);
                // Any non-empty reply counts as success even if its List is empty. Only an empty
                // reply sets the error text.
                if (ret.Count > 0)
                {
                    _QuestionInfos = Newtonsoft.Json.JsonConvert.DeserializeObject<List<QuestionInfo>>(ret["List"].ToString());
                    return true;
                }
                else
                {
                    _exceptionInfo = "重新获取确标系列成功，但没有获取到任何确标考听系列问卷";
                    return false;
                   
                }
            }
            catch (Exception ex)
            {
                _exceptionInfo = ex.ToString();
                return false;
            }
        }
    }
}
