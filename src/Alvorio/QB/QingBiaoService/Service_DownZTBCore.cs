/*
 * Calls the Ex_CompressJar operation of the distributed compress service through the inherited
 * GetUserArea. It keeps the returned GZResult and GZVersion in ZTBCoreInfo and ZTBCoreVersion for
 * the caller. The class has no access modifier, so it is internal and can be constructed only
 * inside this assembly. isWithOutCnt must be set before Do, as it changes both the request and the
 * success rule.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Web;

namespace Alvorio.QB.QingBiaoService
{
    class Service_DownZTBCore : Service_Base
    {
        public string ZTBCoreInfo { get; set; }
        public string ZTBCoreVersion { get; set; }
        public string isWithOutCnt { get; set; }

        public Service_DownZTBCore(Dictionary<string, object> arguments) : base(arguments) { }

        protected override bool Do()
        {
            Dictionary<string, object> tmpOutValue;
            try
            {
                Dictionary<string, string> tmpDisPara = new Dictionary<string, string>();
                tmpDisPara.Add("itemCode", "ItemCode");
                if (!string.IsNullOrEmpty(isWithOutCnt))
                {
                    tmpDisPara.Add("isWithOutCnt", isWithOutCnt);
                }

                // If the call returned null, the Count check would throw NullReferenceException,
                // and the catch below would turn it into a false result.
                tmpOutValue = this.GetUserArea("Execute_DistributedCompress", "Ex_CompressJar", tmpDisPara);

                if (0 < tmpOutValue.Count)
                {
                    if (tmpOutValue.ContainsKey("GZResult"))
                    {
                        ZTBCoreInfo = tmpOutValue["GZResult"].ToString();
                    }

                    if (tmpOutValue.ContainsKey("GZVersion"))
                    {
                        ZTBCoreVersion = tmpOutValue["GZVersion"].ToString();
                    }
                }
                else
                {
                    _exceptionInfo = "未能从安标包工具服务器下载到资料文件！";
                    return false;
                }

                // Returns false with no _exceptionInfo when ZTBCoreInfo is empty and isWithOutCnt
                // was not set; otherwise true.
                if (string.IsNullOrEmpty(this.isWithOutCnt) && string.IsNullOrEmpty(ZTBCoreInfo))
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
