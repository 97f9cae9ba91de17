/*
 * Asks GetUserArea for DownPingBiaoQingBiao data, copies the file-data and version entries into
 * the public properties, and decides success by whether isWithOutCnt was set. The caller must
 * assign isWithOutCnt before Do runs, because it both adds the withOutCnt post field and relaxes
 * the success rule.
 */
using System;
using System.Collections.Generic;


namespace Alvorio.QB.QingBiaoService
{
    /// <summary>
    /// 下载平标清标
    /// 返回平标清标的信息给工具用于工具平标清标版本的检测和平标清标文件的更新
    /// </summary>
    public class Service_DownPingBiaoQingBiao : Service_Base
    {
        public string PingBiaoQingBiaoInfo { get; set; }

        public string PingBiaoQingBiaoVersion { get; set; }

        public string isWithOutCnt { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="arguments">参数</param>
        public Service_DownPingBiaoQingBiao(Dictionary<string, object> arguments)
            : base(arguments)
        {       
        }

        /// <summary>
        /// 执行请求
        /// </summary>
        /// <returns>true:成功，false:失败</returns>
        protected override bool Do()
        {
            try
            {
                 
                 
                Dictionary<string, string> post = new Dictionary<string, string> {
                    { "action", "DownPingBiaoQingBiao" }
                };

                // The field is added only when the value is non-empty, so an empty string behaves
                // like null.
                if (!string.IsNullOrEmpty(isWithOutCnt)) {
                    post.Add("withOutCnt",isWithOutCnt);
                }


                Dictionary<string, object> result;

                result = base.GetUserArea("清标大师请求", "DownPingBiaoQingBiao", post);
                

                if (result.Count <= 0)
                {
                    _exceptionInfo = "清标大师请求：未获取清标文件数据信息";
                    return false;
                }

                // Each property is assigned only when its key is present, so an absent key leaves
                // the earlier value, which is null at first.
                if (result.ContainsKey("清标文件数据信息"))
                {
                    PingBiaoQingBiaoInfo = result["清标文件数据信息"].ToString();
                }


                if (result.ContainsKey("平标版本"))
                {
                    PingBiaoQingBiaoVersion = result["平标版本"].ToString();
                }

                // With isWithOutCnt set, any non-empty reply succeeds even without file data.
                // Otherwise PingBiaoQingBiaoInfo must be non-empty.
                if (!string.IsNullOrEmpty(isWithOutCnt))
                {
                    return true;
                }

                if (!string.IsNullOrEmpty(PingBiaoQingBiaoInfo))
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex) {
                // Here the exception is only stored, not written to the log files.
                _exceptionInfo = ex.ToString();
                return false;
            }
        }
    }
}
