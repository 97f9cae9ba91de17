using System.Collections;
using Alvorio.ZTBIntelligentEvaluation.Common.ScriptCalc;

namespace Alvorio.ZTBIntelligentEvaluation.Evaluation.BaoJiaCalc
{
    public partial class BiaoJiaCalc
    {
        //函数参数的表达式计算类
        private ScriptCalc m_argumentCalculator;

        /// <summary>
        /// 计算函数参数用的表达式计算类（变量、函数同公式本身）
        /// </summary>
        protected ScriptCalc m_ArgumentCalculator
        {
            get
            {
                if (m_argumentCalculator == null)
                {
                    m_argumentCalculator = new ScriptCalc();
                    m_argumentCalculator.Variable += new ScriptCalc.VariableEventHandler(awk_Variable);
                }
                return m_argumentCalculator;
            }
        }

        /// <summary>
        /// 取表达式的计算结果
        /// </summary>
        protected decimal GetScriptValue(ScriptCalc calc)
        {
            return calc.Val;
        }

        /// <summary>
        /// 设置要计算的参数表达式
        /// </summary>
        protected void CalculateArgument(ScriptCalc calc, string argText)
        {
            calc.Function(argText);
        }

        /// <summary>
        /// 取参数表达式的计算结果
        /// </summary>
        protected decimal GetCalculatedArgument(ScriptCalc calc)
        {
            return GetScriptValue(calc);
        }

        /// <summary>
        /// 表达式中的变量和函数：函数交给 EvaluateUserDefinedFunction，变量取当前计算值
        /// </summary>
        protected void awk_Variable(ref string Variable, ref decimal Value, ref short Accept)
        {
            if (Variable.Contains("("))
            {
                if (EvaluateUserDefinedFunction(ref Variable, ref Value))
                {
                    Accept = 1;
                }
                return;
            }

            string desc;
            switch (Variable)
            {
                case "基准价":
                    Value = m_dJiZhunZhi;
                    desc = "评标基准价";
                    break;
                case "投标价":
                    Value = m_dTouBiaoPrice;
                    desc = "投标总价";
                    break;
                case "控制价":
                    Value = m_dZhaoBiaoKzj;
                    desc = "招标控制价";
                    break;
                case "满分":
                    Value = m_dTotalMark;
                    desc = "权重分值";
                    break;
                case "偏差率":
                    Value = m_ChaElv;
                    desc = "价格偏差率（%）";
                    break;
                default:
                    return;
            }
            Accept = 1;
            AddSepFun(Variable, "", Value, desc);
        }

        /// <summary>
        /// 计算扣分所用的偏差率（百分数，按原值使用）
        /// </summary>
        protected virtual decimal AdjustDifferenceRate(decimal rate)
        {
            return rate;
        }

        /// <summary>
        /// 安徽定制公式：由安徽的计算类 BiaoJiaCalc_AnHui 重写 CallExtFunction 提供，其他地区没有
        /// </summary>
        protected bool ExecDQAnHuiFunction(string fname, ArrayList parlist, ref decimal dValue)
        {
            return false;
        }
    }
}
