/*
 * Builds one bid-feature record from two tables in the section database, which it reaches through
 * the helper's DBOptBase. GetBidFeatureInfo runs both queries, copies columns from the first row
 * of each result into a single BidFeatureEntity, and wraps that entity in a list.
 */
using Alvorio.ZTBIntelligentEvaluation.Entity;
using System.Collections.Generic;
using System.Data;

namespace Alvorio.ZTBIntelligentEvaluation.Util
{
    public class BidFeature
    {
        private ZTBIntelEvalHelper ztbHelper;
        public BidFeature(ZTBIntelEvalHelper helper)
        {
            ztbHelper = helper;
        }
        public DataView GetBidFeatureDataView1()
        {
            // The query has no WHERE clause, so every report row comes back, but GetBidFeatureInfo
            // reads only row 0.
            string sql1 = @"SELECT DanweiGuid,DanWeiName,EndBiaoShuDate,TBMakeMacAddress,CreateGuid 
FROM PingBiao_Report ";
            return ztbHelper.DBOptBase.ExecuteDataView(sql1);
        }

        public DataView GetBidFeatureDataView2()
        {
            string sql2 = @"SELECT JianSheDanWei,BiaoDuanName,BiaoDuanNo,DaiLiName,PrjName FROM SBM_GongChengXinXi ";
            return ztbHelper.DBOptBase.ExecuteDataView( sql2);
        }

        /// <summary>
        /// 内报特征
        /// </summary>
        /// <returns></returns>
        public List<BidFeatureEntity> GetBidFeatureInfo()
        {
            List<BidFeatureEntity> bidFeatureList = new List<BidFeatureEntity>();
            DataView dv = GetBidFeatureDataView1();
            BidFeatureEntity companyInfo = new BidFeatureEntity();
            // If the report query returns no rows, the company fields keep the entity's defaults,
            // and the entity is still filled from the second query and returned.
            if (dv.Count > 0)
            {
                companyInfo.DanweiGuid = dv[0]["DanweiGuid"].ToString();
                companyInfo.DanWeiName = dv[0]["DanWeiName"].ToString();
                companyInfo.EndBiaoShuDate = dv[0]["EndBiaoShuDate"].ToString();
                companyInfo.TBMakeMacAddress = dv[0]["TBMakeMacAddress"].ToString();
                companyInfo.CreateGuid = dv[0]["CreateGuid"].ToString();
            }

            DataView dv2 = GetBidFeatureDataView2();
            if (dv2.Count > 0)
            {
                companyInfo.JianSheDanWei = dv2[0]["JianSheDanWei"].ToString();
                companyInfo.BiaoDuanName = dv2[0]["BiaoDuanName"].ToString();
                companyInfo.BiaoDuanNo = dv2[0]["BiaoDuanNo"].ToString();
                companyInfo.DaiLiName = dv2[0]["DaiLiName"].ToString();
                companyInfo.PrjName = dv2[0]["PrjName"].ToString();
            }
            // The list holds exactly one entity, even when both queries return no rows.
            bidFeatureList.Add(companyInfo);
            return bidFeatureList;
        }

    }
}
