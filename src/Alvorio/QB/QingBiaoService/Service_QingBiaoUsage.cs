/*
 * Asks the charge-info service for the logged-in user's usage, keyed by
 * GlobalQingBiao.gUser.UserGuid, and stores the Used and Remain counts behind read-only
 * properties.
 */
using System;
using System.Collections.Generic;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using Alvorio.QB.QingBiaoModel;

namespace Alvorio.QB.QingBiaoService
{
    public class Service_QingBiaoUsage : Service_Base
    {
        /// <summary>
        /// Both counts start at 0 and are never reset on failure, so after a failed Do they keep
        /// whatever values they already had.
        /// </summary>
        private int _used;
        private int _remain;
        public Service_QingBiaoUsage() : base(null) { }

        public Service_QingBiaoUsage(Dictionary<string, object> arguments) : base(arguments)
        {

        }

        public int Used
        {
            get { return _used; }
        }

        public int Remain
        {
            get { return _remain; }
        }

        protected override bool Do()
        {
            try
            {
                Dictionary<string, string> postData = new Dictionary<string, string>()
                {
                    {"userGuid",GlobalQingBiao.gUser.UserGuid}
                };


                var ret = GetUserArea("Alvorio.Jsp.Interface.UserQingBiaoService", "GetUserQingBiaoChargeInfo", postData);
                if (ret.Count > 0)
                {
                    // Convert.ToInt32 accepts numbers or numeric strings and turns null into 0. A
                    // non-numeric value throws into the catch, possibly after Used has already
                    // been updated.
                    _used = Convert.ToInt32(ret["Used"]);
                    _remain = Convert.ToInt32(ret["Remain"]);
                }
                else
                {
                    // Only an empty reply sets this text. Exceptions store their full ToString
                    // instead.
                    _exceptionInfo = "获取确标余额失败";
                    return false;
                }
            }
            catch (Exception ex)
            {
                _exceptionInfo = ex.ToString();
                return false;
            }
            return true;
        }
    }
}
