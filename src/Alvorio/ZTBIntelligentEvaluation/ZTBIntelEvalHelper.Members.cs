using System.Web.UI.WebControls;
using Alvorio.ZTBIntelligentEvaluation.Common;
using Alvorio.ZTBIntelligentEvaluation.DataBase;

namespace Alvorio.ZTBIntelligentEvaluation
{
    public partial class ZTBIntelEvalHelper
    {
        /// <summary>
        /// 当前标段（Value：标段GUID，Text：标段名称）
        /// </summary>
        public ListItem BiaoDuan
        {
            get
            {
                ZTBIntelligentEvaluationGlobalCache cache = ZTBIntelligentEvaluationGlobalCache.Instance;
                return new ListItem(cache.UserName + "_" + cache.BiaoDuanGuid, cache.BiaoDuanGuid);
            }
        }

        /// <summary>
        /// 当前单位（Value：用户GUID，Text：用户名）
        /// </summary>
        public ListItem DanWei
        {
            get
            {
                ZTBIntelligentEvaluationGlobalCache cache = ZTBIntelligentEvaluationGlobalCache.Instance;
                return new ListItem(cache.UserName, cache.UserGuid);
            }
        }

        /// <summary>
        /// 数据库操作Helper（同 DBOptBase）
        /// </summary>
        public DBOperateBase DBOperater
        {
            get { return _dbOptBase; }
        }

        /// <summary>
        /// 数据库操作Helper（同 DBOptBase）
        /// </summary>
        public DBOperateBase DBOperate
        {
            get { return _dbOptBase; }
        }
    }
}
