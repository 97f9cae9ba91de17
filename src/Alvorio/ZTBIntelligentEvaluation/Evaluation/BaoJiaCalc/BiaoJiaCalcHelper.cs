/*
 * Computes bid evaluation prices by filling parameter values into two formula texts and handing
 * each result to a region-specific calculator. The constructor picks the calculator type from the
 * cached area code and keeps one instance for the base price and one for the economic mark.
 * CalcEconMark takes a base price such as the one CalcBasePrice returns, together with a bidder's
 * price.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Alvorio.ZTBIntelligentEvaluation.Common;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity;
using Alvorio.ZTBIntelligentEvaluation.Contract;
using Alvorio.ZTBIntelligentEvaluation.Evaluation.BaoJiaCalc.RegionIndividuation;

namespace Alvorio.ZTBIntelligentEvaluation.Evaluation.BaoJiaCalc
{
    public class BiaoJiaCalcHelper
    {
        /// <summary>
        /// Full evaluation score, passed unchanged to every economic mark calculation.
        /// </summary>
        protected decimal _totalMark;

        protected FormulaInfo _bidFormula; //计算最低投标价A值
        protected FormulaInfo _kouFenFormula; //计算经评审的最低投标价扣除A值
        protected BiaoJiaCalc baseBaoJiaCalc;
        protected BiaoJiaCalc kouFenBaoJiaCalc;

        #region 构造函数
        /// <param name="TotalMark">评标总分</param>
        /// <param name="baseFormulaInfo">保价计算公式</param>
        /// <param name="kouFenFormulaInfo">扣分计算公式</param>
        public BiaoJiaCalcHelper(decimal TotalMark, FormulaInfo baseFormulaInfo, FormulaInfo kouFenFormulaInfo)
        {
            _totalMark = TotalMark;
            _bidFormula = baseFormulaInfo;

            // The Anhui area code selects BiaoJiaCalc_AnHui, and every other code gets the plain
            // BiaoJiaCalc; both instances take the DQInfo of the bid formula.
            if (ZTBIntelligentEvaluationGlobalCache.Instance.AreaCode == PublicRes.STRAnHuiCode)
            {
                baseBaoJiaCalc = new BiaoJiaCalc_AnHui(baseFormulaInfo.DQInfo);
                kouFenBaoJiaCalc = new BiaoJiaCalc_AnHui(baseFormulaInfo.DQInfo);
            }
            else
            {
                baseBaoJiaCalc = new BiaoJiaCalc(baseFormulaInfo.DQInfo);
                kouFenBaoJiaCalc = new BiaoJiaCalc(baseFormulaInfo.DQInfo);
            }

            _kouFenFormula = kouFenFormulaInfo;
        }
        #endregion

        #region 计算各类投标价
        /// <param name="p_sTBDanWeiLst">投标单位下的投标价</param>
        /// <param name="keyValuePairs">参数</param>
        public decimal CalcBasePrice(DataView p_sTBDanWeiLst, Dictionary<string, object> keyValuePairs)
        {
            string formula = GetForulma(_bidFormula.FormulaText, _bidFormula.ParamValues);

            // The control price is read by key from the parameters, so a missing entry throws
            // KeyNotFoundException.
            return baseBaoJiaCalc.GetJJZ(p_sTBDanWeiLst, Convert.ToDecimal(keyValuePairs[CalcParameterKey.ControlPrice.ToString()]), formula);
        }

        /// <param name="TBPrice">投标单位的报价</param>
        /// <param name="BasePrice">基准价</param>
        /// <param name="keyValuePairs"></param>
        public decimal CalcEconMark(decimal TBPrice, decimal BasePrice, Dictionary<string, object> keyValuePairs)
        {
            string formula = GetForulma(_kouFenFormula.FormulaText, _kouFenFormula.ParamValues);
            // The bidder's identifier comes from the DanWeiGuid entry and is passed on as a
            // string.
            return kouFenBaoJiaCalc.GetEconMark(_totalMark, BasePrice, TBPrice, keyValuePairs[CalcParameterKey.DanWeiGuid.ToString()].ToString(), formula);
        }
        #endregion

        #region 属性：KouFenBaoJiaCalc
        public BiaoJiaCalc KouFenBaoJiaCalc
        {
            get { return kouFenBaoJiaCalc; }
        } 
        #endregion

        #region 将保价的参数替换为具体的值
        /// <summary>
        /// 将保价的参数替换为具体的值
        /// </summary>
        /// <param name="Formula"></param>
        /// <param name="FormulaParams"></param>
        protected string GetForulma(string Formula, string FormulaParams)
        {
            // Parameters arrive as "name:value" pairs separated by commas.
            string[] PatemterLst = FormulaParams.Split(',');
            foreach (string str in PatemterLst)
            {
                string[] pair = str.Split(':');
                // Entries without exactly one colon, such as an empty string or "A:1:2", are
                // ignored.
                if (pair.Length != 2)
                {
                    continue;
                }

                // Plain text replacement applied in list order, so "A:0.9,B:2" turns "A*B" into
                // "0.9*2", but a name also matches inside longer names, such as "A" within "AB".
                Formula = Formula.Replace(pair[0], pair[1]);
            }
            return Formula;
        }
        #endregion
    }
}
