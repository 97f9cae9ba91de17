/*
 * Requests the DownloadQB file list for the given dllFilePath through GetUserArea. It then
 * deserializes the 清标文件数据信息 JSON text into the DllInfo list exposed by DllInfos. The list starts
 * empty and is replaced only on success, so a failed Do leaves its earlier contents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alvorio.ZTBIntelligentEvaluation.Entity;




namespace Alvorio.QB.QingBiaoService
{
    /// <summary>
    /// 下载清标文件
    /// 使用Newtonsoft.Json解析清标文件文件列表json
    /// </summary>
    public class Service_DownQB : Service_Base
    {
        List<DllInfo> _dllInfos;

        public List<DllInfo> DllInfos
        {
            get
            {
                return _dllInfos;
            }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="arguments">参数</param>
        public Service_DownQB(Dictionary<string, object> arguments)
            : base(arguments)
        {
            // The list starts non-null, so DllInfos can be read after a failed Do without a null
            // check.
            _dllInfos = new List<DllInfo>();
        }



        /// <summary>
        /// 执行请求
        /// </summary>
        /// <returns>true:成功，false:失败</returns>
        protected override bool Do()
        {
            try
            {
                Dictionary<string, string> post = new Dictionary<string, string>
                {
                    { "action", "DownloadQB" } ,
                    { "dllFilePath", Convert.ToString(_arguments["dllFilePath"]) }
                };

                Dictionary<string, object> result;
                  
                result = base.GetUserArea("清标大师请求", "DownloadQB",post);


                if (result.Count <= 0)
                {
                    _exceptionInfo = "清标大师请求：未获取清标文件数据信息";
                    return false;
                }

                // An empty entry returns false without setting _exceptionInfo. A missing key or
                // null value throws and is reported through the catch block instead.
                if (string.IsNullOrEmpty(result["清标文件数据信息"].ToString()))
                {
                    return false;
                }
                               
                _dllInfos = Newtonsoft.Json.JsonConvert.DeserializeObject<List<DllInfo>>(result["清标文件数据信息"].ToString());


                return true;

            }catch(Exception ex)
            {
                _exceptionInfo = ex.ToString();
                return false;
            }
        }

    }
}
