using System.Collections.Generic;
using System.Data;
using Alvorio.ZTBIntelligentEvaluation.Common;
using Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity;
using Alvorio.ZTBIntelligentEvaluation.Entity;

namespace Alvorio.ZTBIntelligentEvaluation.Evaluation.ZTBValidation
{
    /// <summary>
    /// 评分办法（招标文件中的评分点）
    /// </summary>
    public class ScoreAndBid
    {
        private ZTBIntelEvalHelper ztbHelper;

        public ScoreAndBid(ZTBIntelEvalHelper helper)
        {
            ztbHelper = helper;
        }

        /// <summary>
        /// 当前标段的评分点
        /// </summary>
        public List<PFDEntity> GetScoreAndBidInfo()
        {
            List<PFDEntity> list = new List<PFDEntity>();
            foreach (PingBiao_PFD pfd in PingBiao_PFD.QueryList(ztbHelper.DBOptBase, "", new DBCmdParameter("BiaoDuanGuid", DbType.String, ZTBIntelligentEvaluationGlobalCache.Instance.BiaoDuanGuid)))
            {
                PFDEntity entity = new PFDEntity();
                entity.PFDType = pfd.PFDType.ToString();
                entity.PFDName = pfd.PFDName;
                entity.PFDRemark = pfd.PFDReMark;
                entity.PFDMapUrl = pfd.PFDMapUrl;
                list.Add(entity);
            }
            return list;
        }
    }
}
