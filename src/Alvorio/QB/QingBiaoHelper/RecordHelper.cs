/*
 * Reports one use of the feature through a remote logging call, tagged with the area code and the
 * version read from data.dll in the application directory, and never lets a failure reach the
 * caller.
 */
using Alvorio.ZTBIntelligentEvaluation.Common;
using System;
using Alvorio.QB.QingBiaoModel;

namespace Alvorio.QB.QingBiaoHelper
{
    public class RecordHelper
    {
        /// <summary>
        /// 使用安标
        /// </summary>
        public static void RecordAnBiao()
        {
            try
            {
                string Version = DownDllHelper.GetVersion(AppDomain.CurrentDomain.BaseDirectory + "/data.dll");
                // When the remote call returns false, the local log entry also carries the result
                // of the ping-based network check.
                if (!new BridgeInvokeHel().LogUseAnBiao(GlobalQingBiao.gPro.AreaCode, "", Version, "", ""))//如果记录失败本地记录
                {
                    Log.Write2LogFiles("记录使用安标信息失败!网络状态:" + SystemHelper.NetWorkStatus().ToString());
                }
            }
            catch (Exception ex)
            {
                Log.Write2LogFiles("记录使用安标信息出错!" + Environment.NewLine + "错误信息:" + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }
    }
}
