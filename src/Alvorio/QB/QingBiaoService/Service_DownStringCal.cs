/*
 * Asks the distributed compress service, through the inherited GetUserArea, for a compressed XML
 * string. It stores the returned OutPara text and GZVersion in StringCalInfo and StringCalVersion
 * for the caller to read once Do has run. Setting isWithOutCnt beforehand adds it to the request
 * and loosens the success test. An empty reply or any exception leaves a message in _exceptionInfo
 * and makes Do return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Alvorio.QB.QingBiaoService
{
    public class Service_DownStringCal : Service_Base
    {
        public string StringCalInfo { get; set; }
        public string StringCalVersion { get; set; }
        public string isWithOutCnt { get; set; }

        public Service_DownStringCal(Dictionary<string, object> arguments) : base(arguments) { }

        protected override bool Do()
        {
            Dictionary<string, object> tmpOutValue;
            try
            {
                Dictionary<string, string> tmpDisPara = new Dictionary<string, string>();
                tmpDisPara.Add("itemCode", "ItemCode");
                if (!string.IsNullOrEmpty(this.isWithOutCnt))
                {
                    tmpDisPara.Add("isWithOutCnt", this.isWithOutCnt);
                }

                // Unlike the other download services, this one reads its payload from the
                // "OutPara" key rather than "GZResult".
                tmpOutValue = this.GetUserArea("Execute_DistributedCompress", "Ex_CompressXMLStringByCode", tmpDisPara);

                // A non-empty reply that lacks the expected keys leaves both properties at their
                // earlier values instead of failing here.
                if (0 < tmpOutValue.Count)
                {
                    if (tmpOutValue.ContainsKey("OutPara"))
                    {
                        StringCalInfo = tmpOutValue["OutPara"].ToString();
                    }

                    if (tmpOutValue.ContainsKey("GZVersion"))
                    {
                        StringCalVersion = tmpOutValue["GZVersion"].ToString();
                    }
                }
                else
                {
                    _exceptionInfo = "未能从安标包工具服务器下载到资料文件！";
                    return false;
                }

                // Success requires a non-empty StringCalInfo unless isWithOutCnt was supplied. The
                // false return here sets no _exceptionInfo.
                if (string.IsNullOrEmpty(this.isWithOutCnt) && string.IsNullOrEmpty(StringCalInfo))
                {
                    return false;
                }
                else
                {
                    return true;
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
