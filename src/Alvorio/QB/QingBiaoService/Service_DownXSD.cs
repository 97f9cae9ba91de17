/*
 * Fetches an XSD package through the inherited GetUserArea call to the distributed compress
 * service. It exposes the reply's GZResult and GZVersion as XSDInfo and XSDVersion after Do
 * completes. The request carries the item code and, when set before Do, the isWithOutCnt flag, but
 * no item version. An empty reply or any exception records _exceptionInfo and returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Web;

namespace Alvorio.QB.QingBiaoService
{
    public class Service_DownXSD : Service_Base
    {
        public string XSDInfo { get; set; }
        public string XSDVersion { get; set; }
        public string isWithOutCnt { get; set; }

        public Service_DownXSD(Dictionary<string, object> arguments) : base(arguments){}

        protected override bool Do()
        {
            Dictionary<string, object> tmpOutValue;
            try
            {
                Dictionary<string, string> tmpDisPara = new Dictionary<string, string>();
                // The value sent is the literal text "ItemCode", not a value taken from
                // _arguments.
                tmpDisPara.Add("itemCode", "ItemCode");
                if (!string.IsNullOrEmpty(this.isWithOutCnt))
                {
                    tmpDisPara.Add("isWithOutCnt", this.isWithOutCnt);
                }

                tmpOutValue = this.GetUserArea("Execute_DistributedCompress", "Ex_CompressTempBulkExportXSD", tmpDisPara);

                if (0 < tmpOutValue.Count)
                {
                    if (tmpOutValue.ContainsKey("GZResult"))
                    {
                        XSDInfo = tmpOutValue["GZResult"].ToString();
                    }

                    if (tmpOutValue.ContainsKey("GZVersion"))
                    {
                        XSDVersion = tmpOutValue["GZVersion"].ToString();
                    }
                }
                else
                {
                    _exceptionInfo = "未能从服务器下载到资料文件！";
                    return false;
                }

                // An empty XSDInfo is accepted only when isWithOutCnt was supplied. Otherwise Do
                // returns false here without setting _exceptionInfo, so callers see no message for
                // this case.
                if (string.IsNullOrEmpty(this.isWithOutCnt) && string.IsNullOrEmpty(XSDInfo))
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
