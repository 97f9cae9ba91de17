/*
 * Requests a compressed package from the distributed compress service through the inherited
 * GetUserArea call. It copies the returned GZResult and GZVersion strings into AnBiaoInfo and
 * AnBiaoVersion, which the caller reads after Do runs. Set isWithOutCnt before Do: it is added to
 * the request and also decides whether an empty result still counts as success. Any exception
 * becomes the _exceptionInfo text and a false return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Web;

namespace Alvorio.QB.QingBiaoService
{
    public class Service_DownQBToolAnBiao : Service_Base
    {
        public string AnBiaoInfo { get; set; }
        public string AnBiaoVersion { get; set; }
        public string isWithOutCnt { get; set; }

        public Service_DownQBToolAnBiao(Dictionary<string, object> arguments) : base(arguments){}

        protected override bool Do()
        {
            Dictionary<string, object> tmpOutValue;
            try
            {
                Dictionary<string, string> tmpDisPara = new Dictionary<string, string>();
                tmpDisPara.Add("itemCode", "ItemCode");
                // Indexing _arguments throws KeyNotFoundException when "itemVersionNo" is absent,
                // so the catch below records it and Do returns false.
                tmpDisPara.Add("itemVersionNo", System.Convert.ToString(_arguments["itemVersionNo"]));
                if (!string.IsNullOrEmpty(this.isWithOutCnt))
                {
                    tmpDisPara.Add("isWithOutCnt", this.isWithOutCnt);
                }

                tmpOutValue = this.GetUserArea("Execute_DistributedCompress", "Ex_CompressByEntityCode", tmpDisPara);

                if (0 < tmpOutValue.Count)
                {
                    if (tmpOutValue.ContainsKey("GZResult"))
                    {
                        AnBiaoInfo = tmpOutValue["GZResult"].ToString();
                    }

                    if (tmpOutValue.ContainsKey("GZVersion"))
                    {
                        AnBiaoVersion = tmpOutValue["GZVersion"].ToString();
                    }
                }
                else
                {
                    _exceptionInfo = "未能从安标包工具服务器下载到资料文件！";
                    return false;
                }

                // With isWithOutCnt empty, a missing or empty GZResult fails. For example,
                // isWithOutCnt "1" with no GZResult in the reply still returns true, leaving
                // AnBiaoInfo unset.
                if (string.IsNullOrEmpty(this.isWithOutCnt) && string.IsNullOrEmpty(AnBiaoInfo))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch(Exception ex)
            {
                _exceptionInfo = ex.ToString();
                return false;
            }
        }

    }
}
