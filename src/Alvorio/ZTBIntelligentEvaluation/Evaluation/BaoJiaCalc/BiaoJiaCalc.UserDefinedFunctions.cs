/*
 * Evaluates one named scoring function call held as text: the name is split from the argument
 * list, and the arguments are cut at top-level separators. Each argument is taken as a quoted
 * literal or computed through m_ArgumentCalculator. A chain of name comparisons then picks a
 * formula built from the difference rate (m_ChaElv), the bid price, the reference value or the
 * rows of m_dvDanWeiList. Most branches record their inputs and result through AddSepFun. Some
 * branches leave RowFilter or Sort set on the shared DataView for later callers. Names that match
 * no branch go to CallExtFunction.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace Alvorio.ZTBIntelligentEvaluation.Evaluation.BaoJiaCalc
{
    public partial class BiaoJiaCalc
    {
        /// <summary>
        /// Returns false only when a recognised name gets the wrong argument count; otherwise the
        /// result goes into dValue and true is returned, or the CallExtFunction result is passed
        /// through. sExpr is passed by ref but only read here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EvaluateUserDefinedFunction(ref string sExpr, ref decimal dValue)
        {
            // If the opening marker is absent, IndexOf gives -1 and Substring(0, -1) throws
            // ArgumentOutOfRangeException, so callers must pass text that contains it.
            int openIndex = sExpr.IndexOf(ProtectedStrings.Get(13876));
            string funcName = sExpr.Substring(0, openIndex).Trim();
            string argText = sExpr.Substring(openIndex + 1).Trim();
            // Only one trailing closing marker is removed, so an inner call's closing marker at
            // the end of the argument list stays part of the last argument.
            if (argText.EndsWith(ProtectedStrings.Get(13882)))
            {
                argText = argText.Substring(0, argText.Length - 1);
            }

            int argStart = 0;
            int depth = 0;
            ArrayList args = new ArrayList();
            // Scans one character at a time, tracking nesting depth so that separators inside
            // nested calls do not split the outer argument list.
            for (int pos = 0; pos < argText.Length; pos++)
            {
                string ch = argText.Substring(pos, 1);
                if (ch == ProtectedStrings.Get(13888))
                {
                    depth++;
                }
                if (ch == ProtectedStrings.Get(13894))
                {
                    depth--;
                }
                // Splits only at depth 0; for example "a,f(b,c)" yields "a" and "f(b,c)", because
                // the inner separator is seen at depth 1.
                if (ch == ProtectedStrings.Get(13900) && depth == 0)
                {
                    args.Add(argText.Substring(argStart, pos - argStart));
                    argStart = pos + 1;
                }
            }
            // An empty argument list yields zero arguments rather than one empty one. A trailing
            // separator still adds a final empty argument.
            if (!string.IsNullOrEmpty(argText))
            {
                args.Add(argText.Substring(argStart));
            }

            string replacedExpr = sExpr;
            for (int argIndex = 0; argIndex < args.Count; argIndex++)
            {
                string argValue = args[argIndex].ToString();
                // An argument counts as a literal only if the pattern matches the whole string; a
                // partial match falls through to calculation.
                Match match = new Regex(ProtectedStrings.Get(13906)).Match(argValue);
                if (match.Success && match.Value == argValue)
                {
                    // Strips every leading and trailing single quote, not just one pair.
                    args[argIndex] = argValue.TrimStart('\'').TrimEnd('\'');
                }
                else
                {
                    string originalArg = argValue;
                    // Calculation and retrieval share the m_ArgumentCalculator instance, so the
                    // two calls must stay paired and in this order for each argument.
                    CalculateArgument(m_ArgumentCalculator, argValue);
                    args[argIndex] = GetCalculatedArgument(m_ArgumentCalculator);
                    // string.Replace swaps every occurrence of the original text, so an argument
                    // text repeated elsewhere in the expression is rewritten there too. This
                    // affects only the recorded text, not the args list.
                    replacedExpr = replacedExpr.Replace(originalArg, args[argIndex].ToString());
                }
            }
            // This record is written before the name and argument count are checked, so it appears
            // even when the method later returns false.
            if (replacedExpr != sExpr)
            {
                AddSepFun(sExpr, replacedExpr, ProtectedStrings.Get(13928), ProtectedStrings.Get(13934));
            }

            // Two arguments. A positive rate is scaled by args[1]; a negative rate is scaled by
            // args[0] and negated, so the mark is non-negative when the multiplier is. Rate 3 with
            // args[1] 0.5 gives 1.5; rate -2 with args[0] 0.4 gives 0.8; rate 0 gives 0.
            if (funcName == ProtectedStrings.Get(13946))
            {
                if (args.Count != 2)
                {
                    return false;
                }
                decimal mark = 0M;
                decimal rate = m_ChaElv;
                if (rate > 0M)
                {
                    mark = rate * Convert.ToDecimal(args[1]);
                }
                else if (rate < 0M)
                {
                    mark = rate * Convert.ToDecimal(args[0]) * decimal.MinusOne;
                }
                dValue = mark;
                if (rate > 0M)
                {
                    AddSepFun(funcName, args, ProtectedStrings.Get(13954) + m_dTouBiaoPrice + ProtectedStrings.Get(13962) + m_dJiZhunZhi + ProtectedStrings.Get(13968) + m_dJiZhunZhi + ProtectedStrings.Get(13976) + args[1], dValue, ProtectedStrings.Get(13992) + args[1] + ProtectedStrings.Get(14036));
                }
                else
                {
                    AddSepFun(funcName, args, ProtectedStrings.Get(14042) + m_dTouBiaoPrice + ProtectedStrings.Get(14050) + m_dJiZhunZhi + ProtectedStrings.Get(14056) + m_dJiZhunZhi + ProtectedStrings.Get(14064) + args[0], dValue, ProtectedStrings.Get(14080) + args[0] + ProtectedStrings.Get(14124));
                }
                return true;
            }
            else if (funcName == ProtectedStrings.Get(14130))
            {
                if (args.Count != 3)
                {
                    return false;
                }
                // view refers to the same DataView object as m_dvDanWeiList, so its current
                // RowFilter, possibly left by an earlier branch, decides Count.
                DataView view = m_dvDanWeiList;
                // Three arguments. With 5 rows and args "5,10,20", 5 <= 5 picks args[2], giving
                // 20; with 6 rows it gives args[1], 10.
                if (view.Count <= Convert.ToInt32(args[0].ToString()))
                {
                    dValue = Convert.ToDecimal(args[2].ToString());
                }
                else
                {
                    dValue = Convert.ToDecimal(args[1].ToString());
                }
                AddSepFun(funcName, args, ProtectedStrings.Get(14142) + view.Count + ProtectedStrings.Get(14154) + dValue + ProtectedStrings.Get(14162), dValue, ProtectedStrings.Get(14168) + args[0] + ProtectedStrings.Get(14188) + args[1] + ProtectedStrings.Get(14200) + args[2] + ProtectedStrings.Get(14222));
                return true;
            }
            else if (funcName == ProtectedStrings.Get(14242))
            {
                if (args.Count % 2 != 0)
                {
                    return false;
                }
                decimal total = 0M;
                // Only the magnitude of the difference rate is used, so -3 and 3 give the same
                // total.
                decimal rate = m_ChaElv;
                if (rate < 0M)
                {
                    rate = rate * decimal.MinusOne;
                }
                string fullBand = "";
                string partBand = "";
                // Worked trace with args 0,1,2,0.5,5,0.2 and rate 3. The first band adds
                // (2-0)*1=2. The second band adds (3-2)*0.5=0.5 and breaks, for a total of 2.5.
                // With rate 7 the bands add 2+1.5 and the step below adds (7-5)*0.2=0.4, giving
                // 3.9.
                for (int i = 1; i < args.Count / 2; i++)
                {
                    if (rate > Convert.ToDecimal(args[i * 2]))
                    {
                        total = total + (Convert.ToDecimal(args[i * 2]) - Convert.ToDecimal(args[i * 2 - 2])) * Convert.ToDecimal(args[i * 2 - 1]);
                        fullBand = args[i * 2].ToString();
                    }
                    else
                    {
                        // The partly covered band contributes rate minus its lower boundary;
                        // partBand records its upper boundary for the description text.
                        total = total + (rate - Convert.ToDecimal(args[i * 2 - 2])) * Convert.ToDecimal(args[i * 2 - 1]);
                        partBand = args[i * 2].ToString();
                        break;
                    }
                }
                // With only two arguments the loop body never runs, and just this open-ended top
                // band is applied.
                if (rate > Convert.ToDecimal(args[args.Count - 2]))
                {
                    total = total + (rate - Convert.ToDecimal(args[args.Count - 2])) * Convert.ToDecimal(args[args.Count - 1]);
                    fullBand = args[args.Count - 2].ToString();
                    partBand = "";
                }
                dValue = total;
                AddSepFun(funcName, args, ProtectedStrings.Get(14256) + m_dTouBiaoPrice + ProtectedStrings.Get(14274) + m_dJiZhunZhi + ProtectedStrings.Get(14280) + m_dJiZhunZhi + ProtectedStrings.Get(14288) + rate, dValue, ProtectedStrings.Get(14304) + fullBand + ProtectedStrings.Get(14316) + partBand + ProtectedStrings.Get(14322) + dValue + ProtectedStrings.Get(14334));
                return true;
            }
            else if (funcName == ProtectedStrings.Get(14340))
            {
                if (args.Count % 2 != 1)
                {
                    return false;
                }
                decimal total = 0M;
                decimal rate = m_ChaElv;
                // Trace with 7 args 0.3,-5,0.2,0,0.1,5,0.05, where middle is 3 and the loop runs
                // only for step 1. Rate -7 gives (-5+7)*0.3=0.6 plus (0+5)*0.2=1.0, a total of
                // 1.6. Rate 2 gives (2-0)*0.1=0.2.
                int middle = (args.Count - 1) / 2;
                if (rate < 0M)
                {
                    if (rate < Convert.ToDecimal(args[1]))
                    {
                        total = total + (Convert.ToDecimal(args[1]) - rate) * Convert.ToDecimal(args[0]);
                    }
                    for (int step = 1; 2 * step < middle; step++)
                    {
                        if (rate < Convert.ToDecimal(args[middle - 2 * step]))
                        {
                            total = total + (Convert.ToDecimal(args[middle - 2 * step + 2]) - Convert.ToDecimal(args[middle - 2 * step])) * Convert.ToDecimal(args[middle - 2 * step + 1]);
                        }
                        else
                        {
                            total = total + (Convert.ToDecimal(args[middle - 2 * step + 2]) - rate) * Convert.ToDecimal(args[middle - 2 * step + 1]);
                            break;
                        }
                    }
                }
                else if (rate > 0M)
                {
                    // The open band above args[Count-2] is added first; the loop then fills the
                    // bands between the centre and that boundary.
                    if (rate > Convert.ToDecimal(args[args.Count - 2]))
                    {
                        total = total + (rate - Convert.ToDecimal(args[args.Count - 2])) * Convert.ToDecimal(args[args.Count - 1]);
                    }
                    for (int step = 1; 2 * step < middle; step++)
                    {
                        if (rate > Convert.ToDecimal(args[middle + 2 * step]))
                        {
                            total = total + (Convert.ToDecimal(args[middle + 2 * step]) - Convert.ToDecimal(args[middle + 2 * step - 2])) * Convert.ToDecimal(args[middle + 2 * step - 1]);
                        }
                        else
                        {
                            total = total + (rate - Convert.ToDecimal(args[middle + 2 * step - 2])) * Convert.ToDecimal(args[middle + 2 * step - 1]);
                            break;
                        }
                    }
                }
                dValue = total;
                return true;
            }
            else if (funcName == ProtectedStrings.Get(14354))
            {
                if (args.Count != 4)
                {
                    return false;
                }
                decimal average;
                string field = ProtectedStrings.Get(14366);
                DataView view = m_dvDanWeiList;
                if (view.Count >= Convert.ToDouble(args[0]))
                {
                    average = GetAverageValue(view, field, Convert.ToInt32(args[2]), Convert.ToInt32(args[1]));
                }
                else
                {
                    average = GetAverageValue(view, field, 0, 0);
                }
                // args[3] is a percentage; an average of 100 with args[3] 95 gives 95.
                dValue = average * Convert.ToDecimal(args[3]) / 100M;
                if (view.Count >= Convert.ToDouble(args[0]))
                {
                    AddSepFun(funcName, args, "", dValue, ProtectedStrings.Get(14394) + args[1] + ProtectedStrings.Get(14402) + args[2] + ProtectedStrings.Get(14416) + args[3] + ProtectedStrings.Get(14450));
                }
                else
                {
                    AddSepFun(funcName, args, "", dValue, ProtectedStrings.Get(14456) + args[3] + ProtectedStrings.Get(14482));
                }
                return true;
            }
            else if (funcName == ProtectedStrings.Get(14488))
            {
                if (args.Count != 5)
                {
                    return false;
                }
                DataView view = m_dvDanWeiList;
                string field = ProtectedStrings.Get(14500);
                decimal average = GetAverageValue(view, field, 0, 0);
                decimal firstLimit = average * Convert.ToDecimal(args[0].ToString()) / 100M;
                decimal secondLimit = average * Convert.ToDecimal(args[1].ToString()) / 100M;
                // The filter replaces any earlier RowFilter and stays on the shared m_dvDanWeiList
                // after this call returns.
                view.RowFilter = field + ProtectedStrings.Get(14528) + firstLimit + ProtectedStrings.Get(14542) + field + ProtectedStrings.Get(14558) + secondLimit + ProtectedStrings.Get(14572);
                decimal result;
                // If the filtered view has at most args[2] rows, a plain average is taken;
                // otherwise args[3] and args[4] are passed to GetAverageValue.
                if (view.Count <= Convert.ToInt32(args[2].ToString()))
                {
                    result = GetAverageValue(view, field, 0, 0);
                }
                else
                {
                    result = GetAverageValue(view, field, Convert.ToInt32(args[3].ToString()), Convert.ToInt32(args[4].ToString()));
                }
                dValue = result;
                // Three intermediate records are written before the final one: the full average
                // and each of the two limits.
                AddSepFun(ProtectedStrings.Get(14578), new ArrayList(), ProtectedStrings.Get(14588), average, ProtectedStrings.Get(14598));
                AddSepFun(ProtectedStrings.Get(14628) + args[0] + ProtectedStrings.Get(14644), new ArrayList(), average + ProtectedStrings.Get(14650) + args[0] + ProtectedStrings.Get(14656), firstLimit, ProtectedStrings.Get(14662) + args[0] + ProtectedStrings.Get(14674));
                AddSepFun(ProtectedStrings.Get(14680) + args[1] + ProtectedStrings.Get(14696), new ArrayList(), average + ProtectedStrings.Get(14702) + args[1] + ProtectedStrings.Get(14708), secondLimit, ProtectedStrings.Get(14714) + args[1] + ProtectedStrings.Get(14726));
                if (view.Count <= Convert.ToInt32(args[2].ToString()))
                {
                    AddSepFun(funcName, args, "", dValue, ProtectedStrings.Get(14788) + firstLimit + ProtectedStrings.Get(14806) + secondLimit + ProtectedStrings.Get(14812));
                }
                else
                {
                    AddSepFun(funcName, args, "", dValue, ProtectedStrings.Get(14732) + firstLimit + ProtectedStrings.Get(14740) + secondLimit + ProtectedStrings.Get(14746) + args[3] + ProtectedStrings.Get(14766) + args[4] + ProtectedStrings.Get(14776));
                }
                return true;
            }
            else if (funcName == ProtectedStrings.Get(14834))
            {
                if (args.Count != 1)
                {
                    return false;
                }
                decimal score = 0M;
                DataView view = m_dvDanWeiList;
                // Fewer than two rows gives 0 without touching the view's sort.
                if (view.Count >= 2)
                {
                    string field = ProtectedStrings.Get(14846);
                    // The sort is left on the shared view, so later callers see rows in this
                    // order.
                    view.Sort = field + ProtectedStrings.Get(14874);
                    decimal firstPrice = 0M;
                    decimal lastPrice = 0M;
                    // An empty cell leaves that end at 0 instead of failing conversion.
                    if (view[0][field].ToString() != "")
                    {
                        firstPrice = Convert.ToDecimal(view[0][field]);
                    }
                    if (view[view.Count - 1][field].ToString() != "")
                    {
                        lastPrice = Convert.ToDecimal(view[view.Count - 1][field]);
                    }
                    decimal ownPrice = m_dTouBiaoPrice;
                    // The equality checks come first so that the exact end prices map to 0 and to
                    // the full mark.
                    if (ownPrice == lastPrice)
                    {
                        score = 0M;
                    }
                    else if (ownPrice == firstPrice)
                    {
                        score = Convert.ToDecimal(args[0]);
                    }
                    else
                    {
                        // With first 80, last 100, own 90 and full mark 10: (90-100)/(80-100)*10 =
                        // 5. If first equals last and own differs from both, decimal division by
                        // zero throws DivideByZeroException.
                        score = (ownPrice - lastPrice) / (firstPrice - lastPrice) * Convert.ToDecimal(args[0]);
                    }
                }
                dValue = score;
                return true;
            }
            else if (funcName == ProtectedStrings.Get(14892))
            {
                if (args.Count != 2)
                {
                    return false;
                }
                DataView view = m_dvDanWeiList;
                double lowerValue = Convert.ToDouble(args[0].ToString());
                double upperValue = Convert.ToDouble(args[1].ToString());
                string field = ProtectedStrings.Get(14908);
                // dValue ends as the last value GetAssignedRowValue returned. With no rows the
                // loop never runs, and dValue keeps the value the caller passed in.
                foreach (DataRowView row in view)
                {
                    view.RowFilter = field + ProtectedStrings.Get(14936) + lowerValue + ProtectedStrings.Get(14948) + field + ProtectedStrings.Get(14962) + upperValue;
                    dValue = GetAssignedRowValue(view, field, 1, ProtectedStrings.Get(14972));
                }
                return true;
            }
            else if (funcName == ProtectedStrings.Get(14982))
            {
                if (args.Count != 3)
                {
                    return false;
                }
                DataView view = m_dvDanWeiList;
                int threshold = Convert.ToInt32(args[0].ToString());
                decimal fewerValue = Convert.ToDecimal(args[1].ToString());
                decimal moreValue = Convert.ToDecimal(args[2].ToString());
                if (view.Count >= threshold)
                {
                    dValue = moreValue;
                }
                else
                {
                    dValue = fewerValue;
                }
                AddSepFun(funcName, args, ProtectedStrings.Get(14992) + view.Count, dValue, ProtectedStrings.Get(15002) + threshold + ProtectedStrings.Get(15018) + args[1] + ProtectedStrings.Get(15026) + args[2] + ProtectedStrings.Get(15046));
                return true;
            }
            else if (funcName == ProtectedStrings.Get(15058))
            {
                if (args.Count != 4)
                {
                    return false;
                }
                decimal result = 0M;
                // AdjustDifferenceRate transforms m_ChaElv before use, unlike the other branches,
                // which read it directly.
                decimal rate = AdjustDifferenceRate(m_ChaElv);
                // A zero divisor or a zero rate leaves the result at 0. With rate 2, args[0] 1 and
                // args[1] 0.5, the result is 1.0.
                if (rate > 0M && Convert.ToDecimal(args[0]) != 0M)
                {
                    result = Convert.ToDecimal(args[1]) / Convert.ToDecimal(args[0]) * rate;
                }
                else if (rate < 0M && Convert.ToDecimal(args[2]) != 0M)
                {
                    result = Convert.ToDecimal(args[3]) / Convert.ToDecimal(args[2]) * rate * decimal.MinusOne;
                }
                dValue = result;
                // The conditions repeat those above, so no record is written when the result was
                // left at 0 by a zero divisor or a zero rate.
                if (rate > 0M && Convert.ToDecimal(args[0]) != 0M)
                {
                    AddSepFun(funcName, args, ProtectedStrings.Get(15066) + m_dTouBiaoPrice + ProtectedStrings.Get(15074) + m_dJiZhunZhi + ProtectedStrings.Get(15080) + m_dJiZhunZhi + ProtectedStrings.Get(15088) + args[1] + ProtectedStrings.Get(15104) + args[0], dValue, ProtectedStrings.Get(15110) + args[0] + ProtectedStrings.Get(15148) + args[1] + ProtectedStrings.Get(15156));
                }
                else if (rate < 0M && Convert.ToDecimal(args[2]) != 0M)
                {
                    AddSepFun(funcName, args, ProtectedStrings.Get(15178) + m_dTouBiaoPrice + ProtectedStrings.Get(15186) + m_dJiZhunZhi + ProtectedStrings.Get(15192) + m_dJiZhunZhi + ProtectedStrings.Get(15200) + args[3] + ProtectedStrings.Get(15216) + args[2], dValue, ProtectedStrings.Get(15222) + args[2] + ProtectedStrings.Get(15260) + args[3] + ProtectedStrings.Get(15268));
                }
                return true;
            }
            else if (funcName == ProtectedStrings.Get(15290))
            {
                if (args.Count != 3)
                {
                    return false;
                }
                decimal rate = m_ChaElv;
                decimal numRate = m_NumChaElv;
                decimal result;
                // A negative m_NumChaElv gives the fixed value args[0]; zero or positive gives
                // m_ChaElv times args[2].
                if (numRate < 0M)
                {
                    result = Convert.ToDecimal(args[0]);
                }
                else
                {
                    result = rate * Convert.ToDecimal(args[2]);
                }
                dValue = result;
                if (numRate < 0M)
                {
                    AddSepFun(funcName, args, ProtectedStrings.Get(15304) + m_dTouBiaoPrice + ProtectedStrings.Get(15312) + m_dJiZhunZhi, dValue, ProtectedStrings.Get(15326) + args[0] + ProtectedStrings.Get(15352));
                }
                else
                {
                    AddSepFun(funcName, args, ProtectedStrings.Get(15358) + m_dTouBiaoPrice + ProtectedStrings.Get(15366) + m_dJiZhunZhi + ProtectedStrings.Get(15372) + m_dJiZhunZhi + ProtectedStrings.Get(15380) + args[2], dValue, ProtectedStrings.Get(15396) + args[1] + ProtectedStrings.Get(15424) + args[2] + ProtectedStrings.Get(15432));
                }
                return true;
            }
            else if (funcName == ProtectedStrings.Get(15438))
            {
                if (args.Count != 3)
                {
                    return false;
                }
                decimal result = 0M;
                decimal rate = m_ChaElv;
                if (rate < 0M)
                {
                    result = Convert.ToDecimal(args[0]);
                }
                else if (rate > 0M)
                {
                    result = rate * Convert.ToDecimal(args[2]);
                }
                dValue = result;
                if (rate < 0M)
                {
                    AddSepFun(funcName, args, ProtectedStrings.Get(15448) + m_dTouBiaoPrice + ProtectedStrings.Get(15456) + m_dJiZhunZhi, dValue, ProtectedStrings.Get(15470) + args[0] + ProtectedStrings.Get(15496));
                }
                else
                {
                    AddSepFun(funcName, args, ProtectedStrings.Get(15502) + m_dTouBiaoPrice + ProtectedStrings.Get(15510) + m_dJiZhunZhi + ProtectedStrings.Get(15516) + m_dJiZhunZhi + ProtectedStrings.Get(15524) + args[2], dValue, ProtectedStrings.Get(15540) + args[2] + ProtectedStrings.Get(15574));
                }
                return true;
            }
            else if (funcName == ProtectedStrings.Get(15580))
            {
                if (args.Count != 1)
                {
                    return false;
                }
                decimal fullMark = Convert.ToDecimal(args[0]);
                if (m_dTouBiaoPrice == 0M)
                {
                    dValue = 0M;
                }
                else
                {
                    // With a reference value of 90, a bid of 100 and a full mark of 30, the result
                    // is 90/100*30 = 27.
                    dValue = m_dJiZhunZhi / m_dTouBiaoPrice * fullMark;
                }
                // Besides dValue, the result is kept in m_RealMark, and only this branch sets it.
                m_RealMark = new decimal?(dValue);
                AddSepFun(funcName, args, ProtectedStrings.Get(15592) + m_dJiZhunZhi + ProtectedStrings.Get(15608) + m_dTouBiaoPrice + ProtectedStrings.Get(15614) + fullMark + ProtectedStrings.Get(15620), dValue, ProtectedStrings.Get(15626) + args[0]);
                return true;
            }
            else if (funcName == ProtectedStrings.Get(15678))
            {
                if (args.Count != 6)
                {
                    return false;
                }
                string field = ProtectedStrings.Get(15700);
                // With a control price of 1000 and bounds of 70 and 100, the filter uses 700 and
                // 1000.
                decimal lowerRate = Convert.ToDecimal(args[4]) / 100M;
                decimal upperRate = Convert.ToDecimal(args[5]) / 100M;
                decimal factor = Convert.ToDecimal(args[3]) / 100M;
                // The control price is turned into text and parsed back with the same current
                // culture, so the value survives the round trip.
                string controlPrice = m_dZhaoBiaoKzj.ToString();
                DataView view = m_dvDanWeiList;
                // The filter replaces any earlier one and stays on m_dvDanWeiList.
                view.RowFilter = ProtectedStrings.Get(15728) + (decimal.Parse(controlPrice) * lowerRate).ToString() + ProtectedStrings.Get(15762) + (decimal.Parse(controlPrice) * upperRate).ToString() + ProtectedStrings.Get(15808);
                decimal average;
                if (view.Count >= Convert.ToDecimal(args[0]))
                {
                    average = GetAverageValue(view, field, Convert.ToInt32(args[1]), Convert.ToInt32(args[2]));
                }
                else
                {
                    average = GetAverageValue(view, field, 0, 0);
                }
                // Rounded to two places with midpoints away from zero. An average of 850 with a
                // factor of 0.95 gives 807.50.
                dValue = Math.Round(average * factor, 2, MidpointRounding.AwayFromZero);
                if (view.Count >= Convert.ToDouble(args[0]))
                {
                    AddSepFun(funcName, args, "", dValue, ProtectedStrings.Get(15854) + args[1] + ProtectedStrings.Get(15862) + args[2] + ProtectedStrings.Get(15876));
                }
                else
                {
                    AddSepFun(funcName, args, "", dValue, ProtectedStrings.Get(15904));
                }
                return true;
            }

            // Unmatched names get the already evaluated args, with quotes stripped and calculated
            // values in place.
            return CallExtFunction(funcName, args, ref dValue);
        }
    }
}
