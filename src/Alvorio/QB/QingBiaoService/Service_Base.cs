/*
 * Runs a service as a deferred Task<bool> and posts triple-DES-encrypted JSON to a REST endpoint.
 * The public constructor wraps the caller's arguments and creates an unstarted task over the
 * virtual Do. GetTask starts that task on first request, so derived constructors finish before Do
 * runs. DoHttpPost adds a timestamp to the parameters, encrypts and posts them, then unwraps the
 * reply's result, checkResult and response sections; failures are logged and yield an empty
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Alvorio.ZTBIntelligentEvaluation.Common;
using Result = System.Collections.Generic.Dictionary<string, object>;

namespace Alvorio.QB.QingBiaoService
{
    public class Service_Base
    {

        protected WebClient _client;
        protected string _restUrl;
        private string _validateData;
        protected string _exceptionInfo;

        public string ExceptionInfo { get { return _exceptionInfo; } }

        protected Task<bool> _task;

        protected Arguments _arguments;

        /// <summary>
        /// 调用参数：键不区分大小写，调用方未传的键取空串
        /// </summary>
        protected class Arguments : Dictionary<string, object>
        {
            public Arguments(Dictionary<string, object> arguments)
                : base(arguments ?? new Dictionary<string, object>(), StringComparer.OrdinalIgnoreCase) { }

            public new object this[string key]
            {
                // A missing key reads as "" instead of throwing KeyNotFoundException, and lookups
                // ignore case, so passing "userid" satisfies a read of "UserId".
                get { object value; return TryGetValue(key, out value) ? value : ""; }
                set { base[key] = value; }
            }
        }

        private Service_Base()
        {
            //实例化使用的WebCLient
            _client = new WebClient();
            _client.Headers["Accept"] = "application/json;charset=UTF-8;";
            _client.Encoding = Encoding.UTF8;
            _restUrl = ConfigurationManager.AppSettings["REST_URL"];
            _validateData = "<validate-data>";
        }

        public Task<bool> GetTask()
        {
            //子类构造完成后才开始执行
            if (this._task.Status == TaskStatus.Created)
            {
                // Starting only from the Created state lets repeated calls return the same task,
                // because calling Start a second time would throw.
                this._task.Start();
            }
            return this._task;
        }

        /// <summary>
        /// 初始化,需要设定_arguments
        /// </summary>
        public Service_Base(Dictionary<string, object> arguments)
        {
            _restUrl = System.Configuration.ConfigurationManager.AppSettings["REST_URL"];
            _validateData = "<validate-data>";

            //实例化使用的WebCLient
            _client = new WebClient();
            _client.Headers["Accept"] = "application/json;charset=UTF-8;";
            _client.Encoding = Encoding.UTF8;
            _arguments = new Arguments(arguments);
            // The task is built here but not started; GetTask starts it after the derived
            // constructor has set its own fields.
            _task = new Task<bool>(Do);
        }


        //virtual 表示可以被override，用来new 的时候，override override表示覆盖，new表示隐藏，有一个实例是base尽量不要用new
        protected virtual bool Do()
        {
            // Overrides can call base.Do as a network gate; on false ExceptionInfo explains why.
            if (QingBiaoCommon.SysManage.NetWorkStatus())
            {
                return true;
            }
            _exceptionInfo = "发送请求失败，网络状态异常！";
            return false;

        }





        protected Dictionary<string, object> GetUserArea(string interfaceName, string methodName, Dictionary<string, string> paras)
        {
            // No separator is inserted after the base address, so REST_URL must end with one: base
            // "X/" with "User" and "GetArea" gives "X/User/GetArea".
            string url = _restUrl + interfaceName + "/" + methodName;
            return DoHttpPost(url, paras);
        }

        protected Result DoHttpPost(string url, Dictionary<string, string> paras)
        {
            try
            {

                var postData = new Dictionary<string, object> { { "validateData", _validateData }, };

                string timeStamp = "";
                Service_GetCurrentTimeStamp serviceGetCurrentTimeStamp = new Service_GetCurrentTimeStamp(new Dictionary<string, object>());
                // Reading Result blocks the current thread until the timestamp service's Do
                // completes.
                if (serviceGetCurrentTimeStamp.GetTask().Result)
                {
                    timeStamp = serviceGetCurrentTimeStamp.TimeStamp;
                }
                else
                {
                    // The fallback is milliseconds since the Unix epoch from the local UTC clock;
                    // 1.5 seconds past the epoch gives "1500".
                    timeStamp = (Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds)).ToString();
                }


                //防止GET缓存
                paras.Add("paramTimesTamp", timeStamp); //加入一个时间戳参数

                postData.Add("paraMap", paras);
                string postDataStr = Newtonsoft.Json.JsonConvert.SerializeObject(postData);
                //进行3DES加密
                postDataStr = QingBiaoCommon.TripleDES.DES3Encrypt(Encoding.UTF8.GetBytes(postDataStr), QingBiaoCommon.TripleDES.GetSK192());
                // This is a synchronous POST whose body is the encrypted JSON string.
                string bizData = _client.UploadString(url, "POST", postDataStr);
                _client.Dispose();
                _client = null;

                // The reply is read dynamically; result reports whether the server decoded the
                // request, checkResult whether the returned data passed validation, and only when
                // both are not "error" is response returned.
                var result1 = Newtonsoft.Json.JsonConvert.DeserializeObject<dynamic>(bizData);
                Result result = Newtonsoft.Json.JsonConvert.DeserializeObject<Result>(result1.result.ToString());
                if (result["status"].ToString() == "error")
                {
                    //参数解码错误：解密异常
                    //参数解码错误：返回数据解密错误
                    Log.Write2LogFiles("参数解码错误：" + System.Convert.ToString(result["exception"]));

                    return new Result();

                }

                Result checkResult = Newtonsoft.Json.JsonConvert.DeserializeObject<Result>(result1.checkResult.ToString());
                if (checkResult["status"].ToString() == "error")
                {
                    Log.Write2LogFiles("返回数据校验错误：" + System.Convert.ToString(checkResult["exception"]));

                    return new Result();

                }

                return Newtonsoft.Json.JsonConvert.DeserializeObject<Result>(result1.response.ToString());

            }
            catch (Exception ex)
            {
                Log.Write2LogFiles("调用" + url + "出现错误：" + ex.Message + Environment.NewLine + ex.StackTrace);
                // Network, encryption, JSON and missing-key failures all end here, so callers see
                // an empty dictionary rather than an exception.
                return new Result();
            }

        }

    }
}
