/*
 * Looks up point-card recharge status for the calling user. Do copies UserID and IP from the
 * caller's arguments into a string dictionary and passes it to the base GetUserArea. An empty
 * reply makes Do fail. Otherwise Do reads the count, date and result from the reply into the
 * fields behind the properties. Any exception is caught, its text is stored in _exceptionInfo, and
 * Do returns false. The properties hold meaningful values only after Do has returned true. Before
 * that they keep their defaults: 0 for the count and null for the strings.
 */
using Alvorio.QB.QingBiaoModel;
using Alvorio.ZTBIntelligentEvaluation.Common;
using System;
using System.Collections.Generic;
using System.Web.Services;

namespace Alvorio.QB.QingBiaoService
{
    /// <summary>
    /// WebService服务：充点卡
    /// </summary>
    public class Service_ReCharge:Service_Base
    {
        /// <summary>
        /// Only Do sets this value, which is why PointCardCnt has a getter but no setter.
        /// </summary>
        private int _pointCardCnt;
        private string _rechargeResult;
        private string _rechargeDate;
        private string _pointCardNo;
        /// <summary>
        /// 初始化
        /// </summary>
        public Service_ReCharge()
            : base(null)
        {
            
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public Service_ReCharge(Dictionary<string, object> arguments)
            : base(arguments)
        {
        }

        public int PointCardCnt
        {
            get { return _pointCardCnt; }
           
        }
        public string RechargeResult
        {
            get { return _rechargeResult; }
            set { _rechargeResult = value; }
        }
        public string RechargeDate
        {
            get { return _rechargeDate; }
            set { _rechargeDate = value; }
        }
        public string PointCardNo
        {
            get { return _pointCardNo; }
            set { _pointCardNo = value; }
        }
        /// <summary>
        /// 真正执行函数
        /// </summary>
        /// <returns></returns>
        protected override bool Do()
        {
            try
            {
                // Convert.ToString turns a null argument value into an empty string, so a missing
                // value is sent as "" instead of failing here.
                Dictionary<string, string> dic = new Dictionary<string, string>()
                {
                    {"UserID", Convert.ToString(_arguments["UserID"])},
                    {"IP", Convert.ToString(_arguments["IP"])}
                };
                // The two leading arguments are passed as empty strings; the user identity travels
                // only in dic.
                Dictionary<string, object> area = GetUserArea("", "",dic);

                //获取充值结果和充值时间
                if (area.Count <= 0)
                {
                    _exceptionInfo = "违法请求";
                    return false;
                }

                // Indexing a key that is absent from the reply dictionary throws
                // KeyNotFoundException, which the catch below turns into a false result. A null
                // value converts to 0, and a non-numeric string throws FormatException.
                _pointCardCnt = Convert.ToInt32(area["PointCardCnt"]);
                
                _rechargeDate = Convert.ToString(area["Date"]);
                _rechargeResult = Convert.ToString(area["Result"]);
            }
            catch (Exception ex)
            {
                // ex.ToString() stores the exception type, message and stack trace, not just the
                // message.
                _exceptionInfo = ex.ToString();
                return false;
            }
            return true;
        }

    }
}
