/*
 * Supplies the Anhui province's extension functions for price-scoring formulas. CallExtFunction
 * matches a function name against the Chinese name constants; on a match it computes a decimal
 * into dValue and returns true, otherwise it returns false. Most functions read the price column
 * of every row in the inherited m_dvDanWeiList view and combine the inherited GetAverageValue and
 * GetAssignedRowValue helpers with caller parameters, rounding to two places away from zero. The
 * deviation functions use the inherited per-bid fields instead, and one of them doubles m_ChaElv
 * in place. The random-sample function draws indices through NextRandomIndex, so its result can
 * differ between calls.
 */
using Alvorio.ZTBIntelligentEvaluation.Evaluation.BaoJiaCalc.RegionIndividuation;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;

namespace Alvorio.ZTBIntelligentEvaluation.Evaluation.BaoJiaCalc.RegionIndividuation
{
    /// <summary>
    /// 安徽省计算公式
    /// </summary>
    public class BiaoJiaCalc_AnHui : BiaoJiaCalc
    {
        //扩展函数名称
        private const string BlendedAverageFunction = "安徽平均加权";
        /// <summary>
        /// Each name constant is compared with fname.ToUpper(). Upper-casing leaves these Chinese
        /// characters unchanged, so a caller must pass the exact name. The names must stay
        /// distinct, because the first matching branch wins.
        /// </summary>
        private const string AssignedRowFunction = "安徽最低价";
        private const string RoundedAverageFunction = "安徽平均值";
        private const string LowestAboveLimitFunction = "安徽限上最低";
        private const string RoundedParameterFunction = "安徽参数取整";
        private const string ScaledAverageFunction = "安徽平均下浮";
        private const string AverageWithAssignedRowFunction = "安徽平均最低均值";
        private const string AverageBelowMeanFunction = "安徽低于平均均值";
        private const string TrimmedBlendFunction = "安徽去极加权";
        private const string BandBelowMeanFunction = "安徽区间低均值";
        private const string BandAverageFunction = "安徽区间平均";
        private const string StepBandAverageFunction = "安徽分档平均";
        private const string CountBandAverageFunction = "安徽家数分段";
        private const string RankedDistinctFunction = "安徽家数排序";
        private const string BelowMeanOrAssignedFunction = "安徽低均或最低";
        private const string PercentTrimmedAverageFunction = "安徽比例去极";
        private const string DeviationTrimmedAverageFunction = "安徽偏差去极";
        private const string BelowLimitAverageFunction = "安徽限下平均";
        private const string CountTrimmedDiscountFunction = "安徽家数去极下浮";
        private const string ConditionalTrimmedRateFunction = "安徽条件去极";
        private const string RandomSampleBlendFunction = "安徽随机抽取";
        private const string DeviationRateFunction = "安徽偏差率";
        private const string DeviationDeductionFunction = "安徽偏差扣分";
        private const string DeviationAdjustFunction = "安徽超区间加倍";

        //数据列名称
        private const string Column01 = "TouBiaoPrice";
        /// <summary>
        /// These constants all hold the same price column name, except those set to "ASC". The
        /// "ASC" ones are only ever passed as the last argument of GetAssignedRowValue. Each branch
        /// reads its own numbered constant, so changing one affects only the branch that uses it.
        /// </summary>
        private const string Column02 = "TouBiaoPrice";
        private const string Column03 = "ASC";
        private const string Column04 = "TouBiaoPrice";
        private const string Column05 = "TouBiaoPrice";
        private const string Column06 = "TouBiaoPrice";
        private const string Column07 = "TouBiaoPrice";
        private const string Column08 = "TouBiaoPrice";
        private const string Column09 = "TouBiaoPrice";
        private const string Column10 = "TouBiaoPrice";
        private const string Column11 = "ASC";
        private const string Column12 = "TouBiaoPrice";
        private const string Column13 = "TouBiaoPrice";
        private const string Column14 = "ASC";
        private const string Column15 = "TouBiaoPrice";
        private const string Column16 = "TouBiaoPrice";
        private const string Column17 = "TouBiaoPrice";
        private const string Column18 = "TouBiaoPrice";
        private const string Column19 = "TouBiaoPrice";
        private const string Column20 = "TouBiaoPrice";
        private const string Column21 = "TouBiaoPrice";
        private const string Column22 = "TouBiaoPrice";
        private const string Column23 = "ASC";
        private const string Column24 = "TouBiaoPrice";
        private const string Column25 = "TouBiaoPrice";
        private const string Column26 = "TouBiaoPrice";
        private const string Column27 = "TouBiaoPrice";
        private const string Column28 = "ASC";
        private const string Column29 = "TouBiaoPrice";
        private const string Column30 = "TouBiaoPrice";
        private const string Column31 = "TouBiaoPrice";
        private const string Column32 = "TouBiaoPrice";
        private const string Column33 = "TouBiaoPrice";
        private const string Column34 = "ASC";
        private const string Column35 = "TouBiaoPrice";
        private const string Column36 = "TouBiaoPrice";
        private const string Column37 = "TouBiaoPrice";
        private const string Column38 = "TouBiaoPrice";
        private const string Column39 = "TouBiaoPrice";
        private const string Column40 = "TouBiaoPrice";
        private const string Column41 = "TouBiaoPrice";
        private const string Column42 = "TouBiaoPrice";
        private const string Column43 = "TouBiaoPrice";
        private const string Column44 = "TouBiaoPrice";
        private const string Column45 = "TouBiaoPrice";
        private const string Column46 = "TouBiaoPrice";
        private const string Column47 = "TouBiaoPrice";
        private const string Column48 = "TouBiaoPrice";
        private const string Column49 = "TouBiaoPrice";

        /// <summary>
        /// Hands the region info string straight to the base constructor; this class adds no
        /// instance state of its own.
        /// </summary>
        public BiaoJiaCalc_AnHui(string DQInfo)
            : base(DQInfo)
        { }

        /// <summary>
        /// Returns false and leaves dValue unchanged when fname matches no name, so the caller can
        /// handle it elsewhere. Parameters arrive as untyped objects and each is read through
        /// Convert, so a value that cannot convert throws.
        /// </summary>
        protected override bool CallExtFunction(string fname, ArrayList parlist, ref decimal dValue)
        {
            //平均值与参数加权
            if (fname.ToUpper().Equals(BlendedAverageFunction))
            {
                // Parameters are a weight applied to the field average (a fraction, not a
                // percent), a value, and a factor applied to that value. For example, average 100,
                // weight 0.6, value 90 and factor 0.95 give 60 + 90 × 0.95 × 0.4 = 94.2.
                if (parlist.Count != 3)
                    throw ParameterCountException(fname);

                decimal weight = Convert.ToDecimal(parlist[0]);
                decimal value = Convert.ToDecimal(parlist[1]);
                decimal factor = Convert.ToDecimal(parlist[2]);
                decimal average = GetAverageValue(m_dvDanWeiList, Column01, 0, 0);

                dValue = Math.Round(average * weight + value * factor * (1 - weight), 2, MidpointRounding.AwayFromZero);

                return true;
            }

            if (fname.ToUpper().Equals(AssignedRowFunction))
            {
                // Takes no parameters and checks none. The value comes straight from
                // GetAssignedRowValue with argument 1 and "ASC" and, unlike most branches, is not
                // rounded here.
                dValue = GetAssignedRowValue(m_dvDanWeiList, Column02, 1, Column03);

                return true;
            }

            if (fname.ToUpper().Equals(RoundedAverageFunction))
            {
                // Takes no parameters; it makes the same 0, 0 GetAverageValue call as other
                // branches and only rounds the result.
                dValue = Math.Round(GetAverageValue(m_dvDanWeiList, Column04, 0, 0), 2, MidpointRounding.AwayFromZero);

                return true;
            }

            //高于限值的最低值
            if (fname.ToUpper().Equals(LowestAboveLimitFunction))
            {
                // Returns the smallest price strictly above percent% of the average. For example,
                // average 100 and percent 85 give limit 85, and prices 80, 86 and 90 give 86.
                if (parlist.Count != 1)
                    throw ParameterCountException(fname);

                decimal percent = Convert.ToDecimal(parlist[0]);
                // Starting at decimal.MaxValue lets the first price above the limit replace it. If
                // no price exceeds the limit, the result stays decimal.MaxValue, which rounding
                // leaves unchanged.
                dValue = decimal.MaxValue;
                decimal limit = GetAverageValue(m_dvDanWeiList, Column05, 0, 0) * percent / 100;

                foreach (DataRowView row in m_dvDanWeiList)
                {
                    decimal value = Convert.ToDecimal(row[Column06]);
                    if (value > limit)
                    {
                        dValue = dValue > value ? value : dValue;
                    }
                }

                dValue = Math.Round(dValue, 2, MidpointRounding.AwayFromZero);

                return true;
            }

            if (fname.ToUpper().Equals(RoundedParameterFunction))
            {
                // Rounds the single parameter to two places away from zero, so 12.345 becomes
                // 12.35.
                if (parlist.Count != 1)
                    throw ParameterCountException(fname);

                dValue = Math.Round(Convert.ToDecimal(parlist[0]), 2, MidpointRounding.AwayFromZero);

                return true;
            }

            if (fname.ToUpper().Equals(ScaledAverageFunction))
            {
                if (parlist.Count != 1)
                    throw ParameterCountException(fname);

                decimal factor = Convert.ToDecimal(parlist[0]);

                // Fewer than five rows use GetAverageValue with 0, 0, and five or more use 1, 1,
                // the same cutoff AverageWithAssignedRow uses. The chosen average is then
                // multiplied by factor.
                if (m_dvDanWeiList.Count < 5)
                {
                    dValue = GetAverageValue(m_dvDanWeiList, Column08, 0, 0);
                }
                else
                {
                    dValue = GetAverageValue(m_dvDanWeiList, Column07, 1, 1);
                }

                dValue = Math.Round(dValue * factor, 2, MidpointRounding.AwayFromZero);

                return true;
            }

            //平均值与指定行值的均值
            if (fname.ToUpper().Equals(AverageWithAssignedRowFunction))
            {
                // Takes no parameters. With five or more rows both inputs change: the average uses
                // 1, 1 and the assigned row uses 2 instead of 1. The result is the midpoint of the
                // average and that row value, so 100 and 96 give 98.
                decimal assigned = 0;

                if (m_dvDanWeiList.Count < 5)
                {
                    dValue = GetAverageValue(m_dvDanWeiList, Column12, 0, 0);
                    assigned = GetAssignedRowValue(m_dvDanWeiList, Column13, 1, Column14);
                }
                else
                {
                    dValue = GetAverageValue(m_dvDanWeiList, Column09, 1, 1);
                    assigned = GetAssignedRowValue(m_dvDanWeiList, Column10, 2, Column11);
                }

                dValue = (dValue + assigned) / 2;
                dValue = Math.Round(dValue, 2, MidpointRounding.AwayFromZero);

                return true;
            }

            //不高于平均值的均值
            if (fname.ToUpper().Equals(AverageBelowMeanFunction))
            {
                // Takes no parameters and averages every price less than or equal to the overall
                // average; because the comparison is inclusive, a price equal to the average is
                // kept.
                decimal average = GetAverageValue(m_dvDanWeiList, Column15, 0, 0);
                decimal sum = 0;
                int count = 0;

                foreach (DataRowView row in m_dvDanWeiList)
                {
                    decimal value = Convert.ToDecimal(row[Column16]);
                    if (value <= average)
                    {
                        sum += value;
                        count++;
                    }
                }

                dValue = Math.Round(sum / count, 2, MidpointRounding.AwayFromZero);

                return true;
            }

            //去掉最高最低后与参数加权
            if (fname.ToUpper().Equals(TrimmedBlendFunction))
            {
                if (parlist.Count != 3)
                    throw ParameterCountException(fname);

                // Unlike BlendedAverage, the weight here is a percent and is divided by 100. Only
                // prices at or above 90% of the price parameter take part.
                decimal price = Convert.ToDecimal(parlist[0]);
                decimal weight = Convert.ToDecimal(parlist[1]) / 100;
                decimal factor = Convert.ToDecimal(parlist[2]);
                decimal lower = price * 0.9M;

                decimal sum = 0;
                int count = 0;
                decimal max = decimal.MinValue;
                decimal min = decimal.MaxValue;

                // A single pass gathers the sum, count, highest and lowest kept price, so one max
                // and one min can be subtracted later without sorting.
                foreach (DataRowView row in m_dvDanWeiList)
                {
                    decimal value = Convert.ToDecimal(row[Column17]);
                    if (value >= lower)
                    {
                        sum += value;
                        count++;
                        max = value > max ? value : max;
                        min = value < min ? value : min;
                    }
                }

                // Below five kept prices the plain mean is used, or 0 if none are kept; from five
                // up, exactly one highest and one lowest are removed. For example, price 100,
                // weight 30, factor 1 and prices 85, 92, 95, 97, 99, 110: 85 is below 90; the rest
                // sum to 493; removing 110 and 92 leaves 291 / 3 = 97; the result is 30 + 97 × 0.7
                // = 97.9.
                if (count < 5)
                {
                    dValue = (price * weight + (count == 0 ? 0 : sum / count) * (1 - weight)) * factor;
                }
                else
                {
                    dValue = (price * weight + (sum - max - min) / (count - 2) * (1 - weight)) * factor;
                }

                dValue = Math.Round(dValue, 2, MidpointRounding.AwayFromZero);

                return true;
            }

            //区间内不高于区间均值的均值
            if (fname.ToUpper().Equals(BandBelowMeanFunction))
            {
                if (parlist.Count != 3)
                    throw ParameterCountException(fname);

                // Rates are percents of basePrice, and the band [lower, upper] is inclusive at
                // both ends.
                decimal basePrice = Convert.ToDecimal(parlist[0]);
                decimal lowRate = Convert.ToDecimal(parlist[1]);
                decimal highRate = Convert.ToDecimal(parlist[2]);
                decimal lower = basePrice * lowRate / 100;
                decimal upper = basePrice * highRate / 100;

                decimal sum = 0;
                int count = 0;

                foreach (DataRowView row in m_dvDanWeiList)
                {
                    decimal value = Convert.ToDecimal(row[Column18]);
                    if (value >= lower && value <= upper)
                    {
                        sum += value;
                        count++;
                    }
                }

                // The second pass keeps the lower bound but uses the band mean as its upper bound.
                // For example, base 100, rates 80 and 110, and prices 75, 85, 95, 105, 120 give a
                // band mean of 95, then 85 and 95 average to 90. With an empty band the mean is 0,
                // and the second pass uses 0 as its upper bound.
                decimal bandAverage = count == 0 ? 0 : sum / count;
                sum = 0;
                count = 0;

                foreach (DataRowView row in m_dvDanWeiList)
                {
                    decimal value = Convert.ToDecimal(row[Column19]);
                    if (value >= lower && value <= bandAverage)
                    {
                        sum += value;
                        count++;
                    }
                }

                dValue = count == 0 ? 0 : sum / count;
                dValue = Math.Round(dValue, 2, MidpointRounding.AwayFromZero);

                return true;
            }

            //区间内均值
            if (fname.ToUpper().Equals(BandAverageFunction))
            {
                // Uses the same inclusive band as BandBelowMean but returns the band mean
                // directly, or 0 when no price falls inside.
                if (parlist.Count != 3)
                    throw ParameterCountException(fname);

                decimal basePrice = Convert.ToDecimal(parlist[0]);
                decimal lowRate = Convert.ToDecimal(parlist[1]);
                decimal highRate = Convert.ToDecimal(parlist[2]);
                decimal lower = basePrice * lowRate / 100;
                decimal upper = basePrice * highRate / 100;

                decimal sum = 0;
                int count = 0;

                foreach (DataRowView row in m_dvDanWeiList)
                {
                    decimal value = Convert.ToDecimal(row[Column20]);
                    if (value >= lower && value <= upper)
                    {
                        sum += value;
                        count++;
                    }
                }

                dValue = count == 0 ? 0 : sum / count;
                dValue = Math.Round(dValue, 2, MidpointRounding.AwayFromZero);

                return true;
            }

            //按5%分档求各档均值
            if (fname.ToUpper().Equals(StepBandAverageFunction))
            {
                if (parlist.Count != 4)
                    throw ParameterCountException(fname);

                // minCount and maxCount are row-count thresholds, basePrice sets the 5% bands, and
                // rate is a percent discount applied only to the banded result.
                int minCount = Convert.ToInt32(parlist[0]);
                int maxCount = Convert.ToInt32(parlist[1]);
                decimal basePrice = Convert.ToDecimal(parlist[2]);
                decimal rate = Convert.ToDecimal(parlist[3]);

                List<decimal> values = new List<decimal>();
                foreach (DataRowView row in m_dvDanWeiList)
                {
                    values.Add(Convert.ToDecimal(row[Column21]));
                }
                // Both paths below need ascending order: one removes from the front, and the other
                // relies on the first and last entries being the lowest and highest.
                values.Sort();

                // At or above maxCount rows the result is a single price rather than an average,
                // so rate is not applied on this path.
                if (m_dvDanWeiList.Count >= maxCount)
                {
                    //去掉最低的若干个不同值
                    int removeCount = (int)Math.Round(m_dvDanWeiList.Count * 0.1, 0, MidpointRounding.AwayFromZero);
                    // removeCount is 10% of the row count rounded half away from zero. Each pass
                    // drops the front entry and counts it only when the next entry differs, so
                    // whole runs of equal lowest prices go together. For example, 20 rows give 2:
                    // sorted 80, 80, 82, 85 drops both 80s (one count), then 82 (second count),
                    // leaving 85. The loop also stops when one price remains.
                    while (removeCount != 0 && values.Count != 1)
                    {
                        decimal removed = values[0];
                        values.RemoveAt(0);
                        if (removed != values[0])
                        {
                            removeCount--;
                        }
                    }

                    // After the loop, values[0] is the lowest price not removed.
                    dValue = values[0];
                }
                else
                {
                    if (m_dvDanWeiList.Count >= minCount)
                    {
                        // From minCount rows up, one highest and one lowest entry are dropped
                        // before banding; below minCount every price is banded.
                        values.RemoveAt(values.Count - 1);
                        values.RemoveAt(0);
                    }

                    List<List<decimal>> groups = new List<List<decimal>>();
                    int percent = 100;
                    // Builds twenty 5% bands from 100% of basePrice down to 0%. Only the top band
                    // includes its upper edge; the rest are half-open [lower, upper). A price
                    // therefore lands in at most one band, and prices above basePrice land in
                    // none.
                    while (percent != 0)
                    {
                        decimal upper = basePrice * percent / 100;
                        percent -= 5;
                        decimal lower = basePrice * percent / 100;

                        List<decimal> group = new List<decimal>();
                        foreach (decimal value in values)
                        {
                            if (percent + 5 == 100)
                            {
                                if (value >= lower && value <= upper)
                                    group.Add(value);
                            }
                            else
                            {
                                if (value >= lower && value < upper)
                                    group.Add(value);
                            }
                        }
                        groups.Add(group);
                    }

                    // Each non-empty band contributes its own mean once, so bands are weighted
                    // equally rather than prices. For example, base 100 and prices 83, 86, 97, 99
                    // give bands [95,100] mean 98, [85,90) mean 86 and [80,85) mean 83;
                    // (98+86+83)/3 = 89, and rate 2 gives 89 × 0.98 = 87.22.
                    decimal total = 0;
                    int groupCount = 0;
                    foreach (List<decimal> group in groups)
                    {
                        if (group.Count != 0)
                        {
                            decimal groupSum = 0;
                            foreach (decimal value in group)
                            {
                                groupSum += value;
                            }
                            total += groupSum / group.Count;
                            groupCount++;
                        }
                    }

                    // Empty bands are skipped in both sum and count. When no price falls in any
                    // band the result is 0 and no discount is applied.
                    dValue = groupCount == 0 ? 0 : total / groupCount * (1 - rate / 100);
                }

                dValue = Math.Round(dValue, 2, MidpointRounding.AwayFromZero);

                return true;
            }

            //按数量分段计算
            if (fname.ToUpper().Equals(CountBandAverageFunction))
            {
                if (parlist.Count != 3)
                    throw ParameterCountException(fname);

                // Three tiers by row count, with both thresholds inclusive. Up to lowCount rows
                // the result is the assigned-row value; up to highCount it is the average
                // discounted by rate percent. Above highCount it is the mean of prices strictly
                // below the average, or 0 if none.
                int lowCount = Convert.ToInt32(parlist[0]);
                int highCount = Convert.ToInt32(parlist[1]);
                decimal rate = Convert.ToDecimal(parlist[2]);

                if (m_dvDanWeiList.Count <= lowCount)
                {
                    dValue = GetAssignedRowValue(m_dvDanWeiList, Column22, 1, Column23);
                }
                else if (m_dvDanWeiList.Count <= highCount)
                {
                    dValue = GetAverageValue(m_dvDanWeiList, Column24, 0, 0) * (1 - rate / 100);
                }
                else
                {
                    decimal average = GetAverageValue(m_dvDanWeiList, Column25, 0, 0);
                    decimal sum = 0;
                    int count = 0;

                    foreach (DataRowView row in m_dvDanWeiList)
                    {
                        decimal value = Convert.ToDecimal(row[Column26]);
                        if (value < average)
                        {
                            sum += value;
                            count++;
                        }
                    }

                    dValue = count == 0 ? 0 : sum / count;
                }

                dValue = Math.Round(dValue, 2, MidpointRounding.AwayFromZero);

                return true;
            }

            //按数量分段，数量多时取排序后的不同值
            if (fname.ToUpper().Equals(RankedDistinctFunction))
            {
                if (parlist.Count != 4)
                    throw ParameterCountException(fname);

                // Four tiers. The first threshold is inclusive, but secondCount and thirdCount are
                // exclusive, unlike CountBandAverage's inclusive highCount. A row count equal to
                // secondCount therefore falls into the below-average tier.
                int firstCount = Convert.ToInt32(parlist[0]);
                int secondCount = Convert.ToInt32(parlist[1]);
                int thirdCount = Convert.ToInt32(parlist[2]);
                decimal rate = Convert.ToDecimal(parlist[3]);

                if (m_dvDanWeiList.Count <= firstCount)
                {
                    dValue = GetAssignedRowValue(m_dvDanWeiList, Column27, 1, Column28);
                }
                else if (m_dvDanWeiList.Count < secondCount)
                {
                    dValue = GetAverageValue(m_dvDanWeiList, Column29, 0, 0) * (1 - rate / 100);
                }
                else if (m_dvDanWeiList.Count < thirdCount)
                {
                    decimal average = GetAverageValue(m_dvDanWeiList, Column30, 0, 0);
                    decimal sum = 0;
                    int count = 0;

                    foreach (DataRowView row in m_dvDanWeiList)
                    {
                        decimal value = Convert.ToDecimal(row[Column31]);
                        if (value < average)
                        {
                            sum += value;
                            count++;
                        }
                    }

                    dValue = count == 0 ? 0 : sum / count;
                }
                else
                {
                    // From thirdCount rows up, index is 10% of the row count rounded half away
                    // from zero. It is applied to the sorted distinct prices, so duplicates occupy
                    // one slot: 25 rows give index 3, the fourth-lowest distinct price. When index
                    // reaches past the distinct list, the highest price is used instead.
                    int index = (int)Math.Round(m_dvDanWeiList.Count * 0.1, 0, MidpointRounding.AwayFromZero);
                    List<decimal> values = new List<decimal>();

                    foreach (DataRowView row in m_dvDanWeiList)
                    {
                        decimal value = Convert.ToDecimal(row[Column32]);
                        if (!values.Contains(value))
                        {
                            values.Add(value);
                        }
                    }
                    values.Sort();

                    if (index >= values.Count)
                    {
                        dValue = values[values.Count - 1];
                    }
                    else
                    {
                        dValue = values[index];
                    }
                }

                dValue = Math.Round(dValue, 2, MidpointRounding.AwayFromZero);

                return true;
            }

            //低于平均值的均值，数量不足时取指定行值
            if (fname.ToUpper().Equals(BelowMeanOrAssignedFunction))
            {
                if (parlist.Count != 1)
                    throw ParameterCountException(fname);

                // At or above minCount rows the result is the mean of prices strictly below the
                // average, or 0 if none; below it, the assigned-row value with argument 1.
                int minCount = Convert.ToInt32(parlist[0]);

                if (m_dvDanWeiList.Count >= minCount)
                {
                    decimal average = GetAverageValue(m_dvDanWeiList, Column35, 0, 0);
                    decimal sum = 0;
                    int count = 0;

                    foreach (DataRowView row in m_dvDanWeiList)
                    {
                        decimal value = Convert.ToDecimal(row[Column36]);
                        if (value < average)
                        {
                            sum += value;
                            count++;
                        }
                    }

                    dValue = count == 0 ? 0 : sum / count;
                }
                else
                {
                    dValue = GetAssignedRowValue(m_dvDanWeiList, Column33, 1, Column34);
                }

                dValue = Math.Round(dValue, 2, MidpointRounding.AwayFromZero);

                return true;
            }

            //按比例去掉最高最低后求平均
            if (fname.ToUpper().Equals(PercentTrimmedAverageFunction))
            {
                if (parlist.Count != 3)
                    throw ParameterCountException(fname);

                // Trim counts are percents of the row count rounded half away from zero. The
                // second percent goes to GetAverageValue's third argument and the first to its
                // fourth. For example, 30 rows with 10 and 20 give firstTrim 3 and secondTrim 6,
                // so the call passes 6, 3.
                decimal minCount = Convert.ToDecimal(parlist[0]);
                decimal firstPercent = Convert.ToDecimal(parlist[1]);
                decimal secondPercent = Convert.ToDecimal(parlist[2]);

                if (m_dvDanWeiList.Count >= minCount)
                {
                    int firstTrim = Convert.ToInt32(Math.Round(m_dvDanWeiList.Count * firstPercent / 100, 0, MidpointRounding.AwayFromZero));
                    int secondTrim = Convert.ToInt32(Math.Round(m_dvDanWeiList.Count * secondPercent / 100, 0, MidpointRounding.AwayFromZero));

                    dValue = GetAverageValue(m_dvDanWeiList, Column37, secondTrim, firstTrim);
                }
                else
                {
                    dValue = GetAverageValue(m_dvDanWeiList, Column38, 0, 0);
                }

                dValue = Math.Round(dValue, 2, MidpointRounding.AwayFromZero);

                return true;
            }

            //按偏差过滤并去掉最高最低后求平均
            if (fname.ToUpper().Equals(DeviationTrimmedAverageFunction))
            {
                if (parlist.Count != 7)
                    throw ParameterCountException(fname);

                // Takes seven parameters; parlist[3] is the count removed from the high end and
                // parlist[4] the count removed from the low end.
                decimal minCount = Convert.ToDecimal(parlist[0]);
                decimal deviation = Convert.ToDecimal(parlist[1]);
                decimal keepCount = Convert.ToDecimal(parlist[2]);
                int removeHigh = Convert.ToInt32(parlist[3]);
                int removeLow = Convert.ToInt32(parlist[4]);
                decimal firstFactor = Convert.ToDecimal(parlist[5]);
                decimal secondFactor = Convert.ToDecimal(parlist[6]);

                List<decimal> values = new List<decimal>();

                // From minCount rows up, only prices within deviation percent of the average are
                // kept; below it, every price is kept.
                if (m_dvDanWeiList.Count >= minCount)
                {
                    decimal average = GetAverageValue(m_dvDanWeiList, Column39, 0, 0);

                    foreach (DataRowView row in m_dvDanWeiList)
                    {
                        decimal value = Convert.ToDecimal(row[Column40]);
                        if (Math.Abs(value - average) / average * 100 <= deviation)
                        {
                            values.Add(value);
                        }
                    }
                }
                else
                {
                    foreach (DataRowView row in m_dvDanWeiList)
                    {
                        values.Add(Convert.ToDecimal(row[Column41]));
                    }
                }
                values.Sort();

                // When keepCount or fewer prices survive, nothing is trimmed, so small sets are
                // averaged whole.
                if (values.Count <= keepCount)
                {
                    removeLow = 0;
                    removeHigh = 0;
                }

                decimal sum = 0;
                // After the ascending sort, skipping removeLow entries from the front and
                // removeHigh from the back drops the lowest and highest prices. For example,
                // average 100, deviation 10 and prices 85, 92, 96, 100, 104, 108, 115 keep 92 to
                // 108. With keepCount 3 and one removed at each end, 96, 100 and 104 remain, mean
                // 100, and factors 0.95 and 1 give 95.
                for (int i = removeLow; i < values.Count - removeHigh; i++)
                {
                    sum += values[i];
                }
                sum = sum / (values.Count - removeLow - removeHigh);

                dValue = Math.Round(sum * firstFactor * secondFactor, 2, MidpointRounding.AwayFromZero);

                return true;
            }

            //低于限值的均值
            if (fname.ToUpper().Equals(BelowLimitAverageFunction))
            {
                if (parlist.Count != 2)
                    throw ParameterCountException(fname);

                // The limit is rate percent of basePrice, and the strict comparison excludes a
                // price equal to it. With no price below the limit the result is 0.
                decimal basePrice = Convert.ToDecimal(parlist[0]);
                decimal rate = Convert.ToDecimal(parlist[1]);
                decimal limit = basePrice * rate / 100;

                decimal sum = 0;
                int count = 0;

                foreach (DataRowView row in m_dvDanWeiList)
                {
                    decimal value = Convert.ToDecimal(row[Column42]);
                    if (value < limit)
                    {
                        sum += value;
                        count++;
                    }
                }

                dValue = Math.Round(count == 0 ? 0 : sum / count, 2, MidpointRounding.AwayFromZero);

                return true;
            }

            //按数量去掉最高最低后下浮
            if (fname.ToUpper().Equals(CountTrimmedDiscountFunction))
            {
                if (parlist.Count != 1)
                    throw ParameterCountException(fname);

                decimal rate = Convert.ToDecimal(parlist[0]);

                // The GetAverageValue arguments grow with the row count: 0, 0 below 5; 1, 1 for 5
                // to 20; 5, 5 for 21 to 40; 10, 10 above 40. The chosen average is then discounted
                // by rate percent, so 200 with rate 3 gives 194.
                if (m_dvDanWeiList.Count < 5)
                {
                    dValue = GetAverageValue(m_dvDanWeiList, Column43, 0, 0);
                }
                else if (m_dvDanWeiList.Count <= 20)
                {
                    dValue = GetAverageValue(m_dvDanWeiList, Column44, 1, 1);
                }
                else if (m_dvDanWeiList.Count <= 40)
                {
                    dValue = GetAverageValue(m_dvDanWeiList, Column45, 5, 5);
                }
                else
                {
                    dValue = GetAverageValue(m_dvDanWeiList, Column46, 10, 10);
                }

                dValue = dValue * (1 - rate / 100);
                dValue = Math.Round(dValue, 2, MidpointRounding.AwayFromZero);

                return true;
            }

            if (fname.ToUpper().Equals(ConditionalTrimmedRateFunction))
            {
                if (parlist.Count != 4)
                    throw ParameterCountException(fname);

                // parlist[0] is a row-count threshold that must be strictly exceeded, compared as
                // a double. parlist[2] and parlist[1] go to GetAverageValue in that order.
                // parlist[3] is a percent of the average, so average 200 with 97 gives 194.
                decimal average = 0;

                if (m_dvDanWeiList.Count > Convert.ToDouble(parlist[0]))
                {
                    average = GetAverageValue(m_dvDanWeiList, Column47, Convert.ToInt32(parlist[2]), Convert.ToInt32(parlist[1]));
                }
                else
                {
                    average = GetAverageValue(m_dvDanWeiList, Column48, 0, 0);
                }

                dValue = average * Convert.ToDecimal(parlist[3]) / 100;
                dValue = Math.Round(dValue, 2, MidpointRounding.AwayFromZero);

                return true;
            }

            //区间内去掉最高最低后随机抽取，与参数加权
            if (fname.ToUpper().Equals(RandomSampleBlendFunction))
            {
                if (parlist.Count != 4)
                    throw ParameterCountException(fname);

                // Unlike the band functions, lowRate and highRate multiply price directly, so they
                // are fractions such as 0.9, not percents; weight is also a fraction.
                decimal price = Convert.ToDecimal(parlist[0]);
                decimal weight = Convert.ToDecimal(parlist[1]);
                decimal lowRate = Convert.ToDecimal(parlist[2]);
                decimal highRate = Convert.ToDecimal(parlist[3]);
                decimal upper = price * highRate;
                decimal lower = price * lowRate;

                List<decimal> values = new List<decimal>();
                foreach (DataRowView row in m_dvDanWeiList)
                {
                    decimal value = Convert.ToDecimal(row[Column49]);
                    if (value >= lower && value <= upper)
                    {
                        values.Add(value);
                    }
                }

                decimal sum = 0;
                // count starts at 1, so when no price falls in the range the division below is by
                // 1 and the result is price × weight.
                int count = 1;

                if (values.Count > 0)
                {
                    values.Sort();

                    //去掉最高最低的个数、抽取的个数
                    int skip;
                    int pickCount;
                    // The numbers to skip at each end and to draw grow with the prices in range.
                    // Up to 5 skip 0 and draw 2; 6 to 10 skip 1 and draw 3; 11 to 20 skip 2 and
                    // draw 4. Above 20 draw 6 and skip 3, plus one more for each further 10, so 35
                    // prices skip 4 at each end.
                    if (values.Count <= 5)
                    {
                        skip = 0;
                        pickCount = 2;
                    }
                    else if (values.Count <= 10)
                    {
                        skip = 1;
                        pickCount = 3;
                    }
                    else if (values.Count <= 20)
                    {
                        skip = 2;
                        pickCount = 4;
                    }
                    else
                    {
                        skip = 3;
                        pickCount = 6;
                        int limit = 20;
                        while (values.Count > limit + 10)
                        {
                            skip++;
                            limit += 10;
                        }
                    }

                    // These skip sizes always leave at least one candidate, so once any price is
                    // in range the division below is never by zero.
                    List<decimal> candidates = new List<decimal>();
                    for (int i = skip; i < values.Count - skip; i++)
                    {
                        candidates.Add(values[i]);
                    }

                    // Draws without replacement: each picked candidate is removed so it cannot be
                    // picked twice. count ends one past the number drawn and is decremented
                    // afterwards, so the mean divides by the actual number drawn, which may be
                    // fewer than pickCount.
                    while (count <= pickCount && candidates.Count != 0)
                    {
                        int index = NextRandomIndex(candidates.Count);
                        sum += candidates[index];
                        candidates.RemoveAt(index);
                        count++;
                    }
                    count--;
                }

                // Because the draw is random, two calls on the same data can return different
                // values.
                dValue = price * weight + sum / count * (1 - weight);
                dValue = Math.Round(dValue, 2, MidpointRounding.AwayFromZero);

                return true;
            }

            //偏差率
            if (fname.ToUpper().Equals(DeviationRateFunction))
            {
                if (parlist.Count != 1)
                    throw ParameterCountException(fname);

                // Uses the current bid's m_dTouBiaoPrice against m_dJiZhunZhi rather than the row
                // list; 95 against 100 with factor 1 gives 5.
                decimal factor = Convert.ToDecimal(parlist[0]);

                dValue = Math.Round(Math.Abs(m_dTouBiaoPrice - m_dJiZhunZhi) / m_dJiZhunZhi * 100 * factor, 2, MidpointRounding.AwayFromZero);

                return true;
            }

            //按偏差扣分
            if (fname.ToUpper().Equals(DeviationDeductionFunction))
            {
                // Takes no parameters. The expression reduces to m_dTotalMark × |m_dTouBiaoPrice −
                // m_dJiZhunZhi| / m_dJiZhunZhi, so total 60, price 95 and base 100 give 60 − 0.95
                // × 60 = 3.
                dValue = Math.Round(m_dTotalMark - (1 - Math.Abs(m_dTouBiaoPrice - m_dJiZhunZhi) / m_dJiZhunZhi) * m_dTotalMark, 2, MidpointRounding.AwayFromZero);

                return true;
            }

            //报价超出区间时差额率加倍
            if (fname.ToUpper().Equals(DeviationAdjustFunction))
            {
                if (parlist.Count != 5)
                    throw ParameterCountException(fname);

                // Rates multiply basePrice directly, so they are fractions. The range is
                // inclusive, and only prices outside it cause doubling.
                decimal basePrice = Convert.ToDecimal(parlist[0]);
                decimal lowRate = Convert.ToDecimal(parlist[1]);
                decimal highRate = Convert.ToDecimal(parlist[2]);
                decimal positiveFactor = Convert.ToDecimal(parlist[3]);
                decimal negativeFactor = Convert.ToDecimal(parlist[4]);

                if (m_dTouBiaoPrice < basePrice * lowRate || m_dTouBiaoPrice > basePrice * highRate)
                {
                    // This writes back to the inherited m_ChaElv field, so the doubling persists
                    // after the call, and a second call for the same bid doubles it again.
                    m_ChaElv = m_ChaElv * 2;
                }

                decimal result = 0;

                // Positive and negative values are scaled by separate factors, and zero gives 0.
                // For example, base 100, rates 0.9 and 1.1, and price 85 lie outside the range, so
                // m_ChaElv −3 becomes −6 and negativeFactor 2 gives 12. No rounding is applied in
                // this branch.
                if (m_ChaElv > 0)
                {
                    result = m_ChaElv * positiveFactor;
                }
                else if (m_ChaElv < 0)
                {
                    result = Math.Abs(m_ChaElv) * negativeFactor;
                }

                dValue = result;

                return true;
            }

            // Reached only when no name matched; dValue is left as the caller passed it.
            return false;

        }

        /// <summary>
        /// Builds but does not throw the wrong-parameter-count exception; each branch throws it, so
        /// the message names the function.
        /// </summary>
        private static Exception ParameterCountException(string fname)
        {
            return new Exception("计算函数 " + fname + " 参数个数不正确！");
        }

        /// <summary>
        /// Returns an index in [0, count) from four bytes of a cryptographic generator, reduced
        /// modulo count. count must be positive, which the caller's candidates.Count != 0 check
        /// ensures.
        /// </summary>
        private static int NextRandomIndex(int count)
        {
            using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
            {
                byte[] bytes = new byte[4];
                generator.GetBytes(bytes);
                return (int)(BitConverter.ToUInt32(bytes, 0) % (uint)count);
            }
        }
    }
}
