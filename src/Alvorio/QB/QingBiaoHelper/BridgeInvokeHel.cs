/*
 * Exposes login, balance, charging, download, version, question and usage-logging operations to a
 * script bridge. Every method follows one pattern: it packs its arguments into a string-keyed
 * dictionary, builds a one-shot service object from it, waits on that service's GetTask().Result,
 * and then reads properties off the same service object. The class has no fields, so calls share
 * no state and need no particular order. Failure is reported differently per method: Login uses
 * the returned entity, the two Cost methods log and return false, the Log methods return the raw
 * flag, the timestamp falls back to the local clock, and the rest throw.
 */
using System;
using System.Collections.Generic;
using Alvorio.QB.QingBiaoService;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using Alvorio.QB.QingBiaoEntity;
using Alvorio.ZTBIntelligentEvaluation.Common;

namespace Alvorio.QB.QingBiaoHelper
{
    /// <summary>
    /// js与C#交互接口
    /// </summary>
    public class BridgeInvokeHel
    {
        /// <summary>
        /// Stateless constructor; an instance can be reused for any number of calls, since each
        /// method creates its own service object.
        /// </summary>
        public BridgeInvokeHel()
        {
        }

        /// <summary>
        /// 登录QingBiao
        /// </summary>
        /// <param name="loginID">用户中心用户名</param>
        /// <param name="Pwd">用户中心密码</param>
        /// <returns></returns>
        public LoginEntity Login(string loginID, string Pwd, string IP, string IPAreaName, string OSVersion, string SoftWareVersion, string MAC)
        {
            // This fresh entity is what the caller gets on failure, so on a failed login every
            // field stays at its default except the two set below.
            LoginEntity entity = new LoginEntity();
            // MachineCode is always sent as an empty string, while MAC carries the caller's value;
            // the service still receives both keys.
            Service_Login service = new Service_Login(new Dictionary<string, object> 
            { 
                {"userName",loginID},
                {"userPw",Pwd},
                {"IP",IP},
                {"IPAreaName",IPAreaName},
                {"OSVersion",OSVersion},
                {"SoftWareVersion",SoftWareVersion},
                {"MachineCode",""},//20150811删除机器码作为登录参数之一
                {"MAC",MAC}//20150811增加MAC作为登录参数之一
            });
            // Blocks the calling thread until the login request finishes, then branches on its
            // boolean outcome.
            if (service.GetTask().Result)
            {
                // On success the service's own loginEntity object is returned rather than a copy,
                // with the success flag and an empty message stamped onto it.
                entity = service.loginEntity;
                entity.IfLoginSuccess = true;
                entity.ErrorMsg = "";
            }
            else
            {
                entity.IfLoginSuccess = false;
                // Only the error text is carried over from the service's entity; this line assumes
                // the service populates loginEntity even when the request fails.
                entity.ErrorMsg = service.loginEntity.ErrorMsg;
            }
            return entity;
        }

        /// <summary>
        /// 获取用户的钱数
        /// </summary>
        /// <param name="userGuid"></param>
        /// <returns></returns>
        public UserMoneyEntity GetUserMoney(string userGuid)
        {
            UserMoneyEntity entity = new UserMoneyEntity();
            Service_GetUserMoney service = new Service_GetUserMoney(new Dictionary<string, object>()
                {
                    {"userGuid",userGuid}
                });
            // Unlike Login, a failed balance query is not folded into the entity: it raises a
            // plain Exception carrying the service's ExceptionInfo text.
            if (service.GetTask().Result)
            {
                entity.UserMoney = service.UserMoney;
                entity.QingBiaoMoney = service.QingBiaoMoney;
            }
            else
                throw new Exception(service.ExceptionInfo);
            return entity;
        }

        /// <summary>
        /// 金额换取信标
        /// </summary>
        /// <param name="userGuid"></param>
        /// <param name="userType"></param>
        /// <returns></returns>
        public CostMoneyEntity GetHowQingBiaoCoin(string userGuid, string userType)
        {
            // Holds the two cost figures the service reports for this user and user type; both are
            // copied over only on success.
            CostMoneyEntity entity = new CostMoneyEntity();
            Service_GetHowQingBiaoCoin service = new Service_GetHowQingBiaoCoin(new Dictionary<string, object>()
            {
                {"userGuid",userGuid},
                {"userType",userType}
            });
            if (service.GetTask().Result)
            {
                entity.CostAlvorioMoney = service.CostAlvorioMoney;
                entity.CostQingBiaoMoney = service.CostQingBiaoMoney;
            }
            else
            {
                throw new Exception(service.ExceptionInfo);
            }
            return entity;
        }

        /// <summary>
        /// 信标用完之后进行信标充值
        /// </summary>
        /// <param name="userGuid"></param>
        /// <param name="userType"></param>
        /// <returns></returns>
        public bool CostVirtualMoney(string userGuid, string userType, string areaCode)
        {
            // Reports failure through its return value instead of throwing, so callers must check
            // the bool; the reason is written to the log file.
            Service_CostVirtualMoney service = new Service_CostVirtualMoney(new Dictionary<string, object>()
            {
                {"userGuid",userGuid},
                {"userType",userType},
                {"areaCode",areaCode}
            });
            if (!service.GetTask().Result)
            {
                // Newlines on both sides separate this entry from neighbouring text in the log
                // file.
                Log.Write2LogFiles(Environment.NewLine + service.ExceptionInfo + Environment.NewLine);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 信标充值不够进行扣除电子交易币逻辑
        /// </summary>
        /// <param name="userGuid"></param>
        /// <param name="userType"></param>
        /// <returns></returns>
        public bool CostQingBiaoMoney(string userGuid, string userType, string areaCode)
        {
            // Same request shape and failure handling as CostVirtualMoney, but uses a different
            // service and performs a different charge.
            Service_CostQingBiaoCoin service = new Service_CostQingBiaoCoin(new Dictionary<string, object>()
            {
                {"userGuid",userGuid},
                {"userType",userType},
                {"areaCode",areaCode}
            });
            if (!service.GetTask().Result)
            {
                Log.Write2LogFiles(Environment.NewLine + service.ExceptionInfo + Environment.NewLine);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 客户端登录后获取的前10强QingBiao信息，用于展示，如升级程序之类的
        /// </summary>
        /// <returns></returns>
        public List<QingBiaoInfo> GetInitInfo()
        {
            // Sends an empty parameter dictionary; the list returned is whatever the service
            // collected, and a failed request throws.
            Service_InitInfo service = new Service_InitInfo(new Dictionary<string, object>()
           {
               
           }); 
            if (service.GetTask().Result)
            {
                return service.QingBiaoInfos;
            }
            throw new Exception(service.ExceptionInfo);
        }

        /// <summary>
        /// 客户端登录后获取的前1强QingBiao信息
        /// </summary>
        public List<QingBiaoInfo> GetInitInfo2()
        {
            // Identical to GetInitInfo except that it uses the second info service.
            Service_InitInfo2 service = new Service_InitInfo2(new Dictionary<string, object>()
           {

           });
            if (service.GetTask().Result)
            {
                return service.QingBiaoInfos;
            }
            throw new Exception(service.ExceptionInfo);
        }

        /// <summary>
        /// 根据当前评标区域下载QingBiaoDLL
        /// </summary>
        /// <param name="areaCode"></param>
        /// <returns></returns>
        public List<DllInfo> DownQBDLL(string areaCode)
        {
            // The area code is passed under the key "dllFilePath", so the service receives it by
            // that name rather than "areaCode".
            Service_DownQB service = new Service_DownQB(new Dictionary<string, object>()
            {
                {"dllFilePath",areaCode}
            });
            if (service.GetTask().Result)
            {
                return service.DllInfos;
            }
            throw new Exception(service.ExceptionInfo);
        }

        /// <summary>
        /// 获取PingBiaoQingBiaoVersion
        /// </summary>
        /// <returns></returns>
        public string GetPingBiaoQingBiaoVersion()
        {
            Service_DownPingBiaoQingBiao service = new Service_DownPingBiaoQingBiao(new Dictionary<string, object>());
            // The Version and Dll getters in each pair below use the same service class and differ
            // only in the isWithOutCnt value assigned before the call, non-empty here and empty in
            // the Dll counterpart, and in which result property they read.
            service.isWithOutCnt = "QingBiaoHelper";//屏蔽阻容补丁
            if (service.GetTask().Result)
            {
                return service.PingBiaoQingBiaoVersion;
            }
            throw new Exception(service.ExceptionInfo);
        }

        /// <summary>
        /// 获取PingBiaoQingBiaoDLL
        /// </summary>
        /// <returns></returns>
        public string GetPingBiaoQingBiaoDll()
        {
            Service_DownPingBiaoQingBiao service = new Service_DownPingBiaoQingBiao(new Dictionary<string, object>());
            // Empty isWithOutCnt, in contrast to the version query above; this getter returns the
            // info property instead of the version.
            service.isWithOutCnt = "";
            if (service.GetTask().Result)
            {
                return service.PingBiaoQingBiaoInfo;
            }
            throw new Exception(service.ExceptionInfo);
        }

        /// <summary>
        /// 获取XSDVersion
        /// </summary>
        /// <returns></returns>
        public string GetXSDVersion()
        {
            Service_DownXSD service = new Service_DownXSD(new Dictionary<string, object>());
            // Same Version/Dll pairing as the PingBiaoQingBiao methods, with a different non-empty
            // isWithOutCnt value for the version query.
            service.isWithOutCnt = "343c65a9-72b8-4bfc-b7e0-dd06b1b086aa";//屏蔽阻容补丁
            if (service.GetTask().Result)
            {
                return service.XSDVersion;
            }
            throw new Exception(service.ExceptionInfo);
        }

        /// <summary>
        /// 获取XSDDll
        /// </summary>
        /// <returns></returns>
        public string GetXSDDll()
        {
            Service_DownXSD service = new Service_DownXSD(new Dictionary<string, object>());
            service.isWithOutCnt = "";
            if (service.GetTask().Result)
            {
                return service.XSDInfo;
            }
            throw new Exception(service.ExceptionInfo);
        }

        /// <summary>
        /// 获取ZTBCoreVersion
        /// </summary>
        /// <returns></returns>
        public string GetZtbcoreVersion()
        {
            Service_DownZTBCore service = new Service_DownZTBCore(new Dictionary<string, object>());
            // Version half of the ZTBCore pair; GetZtbcoreDll below clears isWithOutCnt and reads
            // ZTBCoreInfo instead.
            service.isWithOutCnt = "3cafa26b-67d4-4fdd-bcf5-e6daf557c56a";//屏蔽阻容补丁
            if (service.GetTask().Result)
            {
                return service.ZTBCoreVersion;
            }
            throw new Exception(service.ExceptionInfo);
        }

        /// <summary>
        /// 获取ZTBCoreDll
        /// </summary>
        /// <returns></returns>
        public string GetZtbcoreDll()
        {
            Service_DownZTBCore service = new Service_DownZTBCore(new Dictionary<string, object>());
            service.isWithOutCnt = "";
            if (service.GetTask().Result)
            {
                return service.ZTBCoreInfo;
            }
            throw new Exception(service.ExceptionInfo);
        }

        /// <summary>
        /// 获取当前时间戳
        /// </summary>
        /// <returns></returns>
        public string GetCurrentTimeStamp()
        {
            // Never throws on a service failure: the result comes from the server when the request
            // succeeds, otherwise from this machine's clock.
            string returnStr = "";
            Service_GetCurrentTimeStamp service = new Service_GetCurrentTimeStamp(new Dictionary<string, object>());
            if (!service.GetTask().Result)
            {
                ///计算时间戳
                TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                // Milliseconds since the Unix epoch in UTC, rounded to a whole number; for
                // example, one second after midnight on 1970-01-01 UTC gives 1000, returned as
                // "1000".
                long TimeStampLong = Convert.ToInt64(ts.TotalMilliseconds);
                returnStr = TimeStampLong.ToString();
            }
            else
            {
                // The server's string is passed through as-is, so its format depends on the
                // service rather than on the fallback above.
                returnStr = service.TimeStamp;
            }
            return returnStr;
        }

        /// <summary>
        /// 智评答辩
        /// </summary>
        /// <returns></returns>
        public List<QuestionInfo> GetQuestionInfos(string userGuid)
        {
            Service_Question service = new Service_Question(new Dictionary<string, object>()
           {
               {"userGuid",userGuid}
           }); 
            // A failed request throws with the service's ExceptionInfo; success returns the
            // service's QuestionInfos list directly.
            if (service.GetTask().Result)
            {
                return service.QuestionInfos;
            }
            throw new Exception(service.ExceptionInfo);
        }

        /// <summary>
        /// 记录电子交易保证金相关的字典信息
        /// </summary>
        /// <param name="areaCode"></param>
        /// <param name="dllVersion"></param>
        public bool LogUseQingBiao(string userGuid, string areaCode, string dllVersion,
            string ip, string ipAreaName, string osVersion, string softWareVersion, string mac, string isAdvance)
        {
            // softWareGuid and softWareCode are always sent empty; every other value comes from
            // the caller, and the boolean result is returned without logging or throwing.
            Service_UseQingBiao service = new Service_UseQingBiao(new Dictionary<string, object>()
            {
                {"userGuid",userGuid},
                {"softWareGuid",""},
                {"softWareCode",""},
                {"areaCode",areaCode},
                {"dllVersion",dllVersion},
                {"ip",ip},
                {"ipAreaName",ipAreaName},
                {"osVersion",osVersion},
                {"softWareVersion",softWareVersion},
                {"isAdvance",isAdvance},
                {"mac",mac}
            });
            return service.GetTask().Result;
        }

        /// <summary>
        /// 电子标底
        /// </summary>
        /// <param name="dllVersion"></param>
        /// <returns></returns>
        public bool LogUseTBPriceCalc(string dllVersion)
        {
            // AdminAreaCode is read from the global cache singleton at call time, so it reflects
            // whatever area is cached then; both identifier keys are sent empty and Type is a
            // fixed label.
            Service_UseQBForTBYS service = new Service_UseQBForTBYS(new Dictionary<string, object>()
            {
                { "GuidCode","" },
                { "CUSTOMER_GUID","" },
                { "AdminAreaCode",ZTBIntelligentEvaluationGlobalCache.Instance.AreaCode },
                { "DllVersion", dllVersion},
                { "Type", "综合评标"}
            });
            return service.GetTask().Result;
        }

        /// <summary>
        /// 记录安标相关的字典信息
        /// </summary>
        /// <param name="areaCode"></param>
        /// <param name="dllVersion"></param>
        /// <returns></returns>
        public bool LogUseAnBiao(string areaCode, string dllVersion, string anBioaDllVersion, string projectType, string useType)
        {
            // Sends the caller's values plus an empty softWareGuid; the key "anBioaDllVersion" is
            // spelled as the service expects it, and the boolean result is returned unchanged.
            Service_UseAnBiao service = new Service_UseAnBiao(new Dictionary<string, object>()
            {
                {"softWareGuid",""},
                {"dllVersion",dllVersion},
                {"anBioaDllVersion",anBioaDllVersion},
                {"areaCode",areaCode},
                {"projectType",projectType},
                {"useType",useType}
            });
            return service.GetTask().Result;
        }


    }
}
