/*
 * Evaluates bid-price scoring formulas with a ScriptCalc expression engine and records each
 * calculation step as an entry in an XML log. GetJJZ stores the bidder list and control price,
 * then evaluates a formula to get a base value. GetEconMark stores one bidder's weight, base value
 * and price, computes the percentage deviation from the base, and evaluates a deduction formula
 * that it turns into a score. Every evaluation goes through awk, whose Variable event is routed to
 * awk_Variable, and each step is appended to the log through AddSepFun. GetCalcInfo must follow at
 * least one logged step; it resolves entries against each other, returns the XML and then clears
 * the log for the next calculation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Collections;
using Alvorio.ZTBIntelligentEvaluation.Common.ScriptCalc;
using System.Xml;

namespace Alvorio.ZTBIntelligentEvaluation.Evaluation.BaoJiaCalc
{
    /// <summary>
    /// 公式计算函数类库
    /// </summary>
    public partial class BiaoJiaCalc
    {
        //投标单位Guid
        protected string m_sDanWeiGuid;
        //投标单位列表
        protected DataView m_dvDanWeiList;
        //招标控制价
        protected decimal m_dZhaoBiaoKzj;
        //表达式计算类
        protected ScriptCalc awk;
        //价格偏差率
        protected decimal m_ChaElv;
        //数值形式的价格偏差率
        protected decimal m_NumChaElv;
        //投标总价
        protected decimal m_dTouBiaoPrice;
        //总的得分
        protected decimal m_dTotalMark;
        //计算基准值
        protected decimal m_dJiZhunZhi;

        protected string m_sDQInfo;

        //实际得分不能修改 在算法中获取本值是原始得分
        protected decimal? m_RealMark;
        //xml文档，记录计算过程
        protected XmlDocument xdoc;
        /// <summary>
        /// Sequence number given to the most recently added log entry; it restarts at 0 when a new
        /// root is created and after GetCalcInfo.
        /// </summary>
        int index;

        public BiaoJiaCalc(string DQInfo)
        {
            awk = new ScriptCalc();
            // Subscribing here, before any formula is evaluated, lets every awk.Function call
            // resolve its variables through awk_Variable.
            awk.Variable += new ScriptCalc.VariableEventHandler(awk_Variable);
            m_sDanWeiGuid = "";
            m_sDQInfo = DQInfo;
        }
        /// <summary>
        /// 获取基准值
        /// </summary>
        /// <param name="p_sTBDanWeiLst">投标单位列表</param>
        /// <param name="p_dZbKzj">招标控制价</param>
        /// <param name="Formula">公式</param>
        /// <returns></returns>
        public virtual decimal GetJJZ(DataView p_sTBDanWeiLst,
            decimal p_dZbKzj,
            string Formula)
        {
            // These fields are assigned before the formula runs, so the state for this call is
            // already in place while awk evaluates it.
            m_dZhaoBiaoKzj = p_dZbKzj;
            m_dvDanWeiList = p_sTBDanWeiLst;

            string _exp = Formula;


            // Every occurrence of one fixed token in the formula is rewritten to another before
            // evaluation.
            _exp = _exp.Replace(EncryptedStrings.Get(12982), EncryptedStrings.Get(12988));

            awk.Function(_exp);

            decimal ret = (decimal)GetScriptValue(awk);

            // The rewritten expression is used as the log key, so evaluating the same formula text
            // again adds no new entry.
            AddSepFun(_exp, EncryptedStrings.Get(13000), ret, "");

            return ret;

        }
        /// <summary>
        /// 获取评标价格得分
        /// </summary>
        /// <param name="TotalMark">权重的分数</param>
        /// <param name="JiZhunZhi">基准值</param>
        /// <param name="Last_TotalPrice">该公司的价格</param>
        /// <param name="DanWeiGuid">公司guid</param>
        /// <param name="FormulaKoufen"></param>
        /// <returns></returns>
        public virtual decimal GetEconMark(decimal TotalMark,
            decimal JiZhunZhi,
            decimal Last_TotalPrice,
            string DanWeiGuid,
            string FormulaKoufen)
        {
            m_dTotalMark = TotalMark;
            m_dJiZhunZhi = JiZhunZhi;
            m_dTouBiaoPrice = Last_TotalPrice;
            m_sDanWeiGuid = DanWeiGuid;

            // Fractional deviation times 100 gives a percentage: for a base of 300 and a price of
            // 301, 1/300*100 = 0.333…, which m_ChaElv keeps as 0.33.
            m_NumChaElv = ExecChaElv(JiZhunZhi, Last_TotalPrice) * 100;
            m_ChaElv = Math.Round(m_NumChaElv, 2, MidpointRounding.AwayFromZero);

            string _exp = FormulaKoufen;


            _exp = _exp.Replace(EncryptedStrings.Get(13006), EncryptedStrings.Get(13012));

            awk.Function(_exp);

            decimal ret = (decimal)GetScriptValue(awk);

            AddSepFun(_exp, EncryptedStrings.Get(13024), ret, "");

            decimal mark;
            // When m_RealMark has a value, it replaces TotalMark - ret entirely but still goes
            // through the clamp and rounding below.
            if (m_RealMark.HasValue)
            {
                mark = m_RealMark.Value;
            }
            else
            {
                mark = TotalMark - ret;
            }
            // Negative scores become 0. Otherwise the score is rounded to 2 places away from zero:
            // 30 - 2.345 = 27.655 gives 27.66, while 30 - 31.5 gives 0.
            if (mark < 0)
                mark = 0;
            else
                mark = Math.Round(mark, 2, MidpointRounding.AwayFromZero);

            // A second entry records the total and the deduction joined by a fixed separator, next
            // to the final mark.
            AddSepFun(EncryptedStrings.Get(13030), TotalMark.ToString() + EncryptedStrings.Get(13040) + ret.ToString(), mark, EncryptedStrings.Get(13046));

            return mark;
        }
        /// <summary>
        /// 增加方法到xml
        /// </summary>
        /// <param name="fun"></param>
        /// <param name="parlst"></param>
        protected void AddSepFun(string fun, ArrayList parlst, string subcontent, object value, string Desc)
        {
            string p = fun + EncryptedStrings.Get(13064);
            for (int i = 0; i < parlst.Count; i++)
            {
                p += (parlst[i] == null ? "" : parlst[i].ToString()) + EncryptedStrings.Get(13070);
            }
            p = p.TrimEnd(',');
            p += EncryptedStrings.Get(13076);
            AddSepFun(p, subcontent, value, Desc);
        }
        /// <summary>
        /// 增加方法到xml
        /// </summary>
        /// <param name="fun"></param>
        /// <param name="subcontent"></param>
        protected void AddSepFun(string fun, string subcontent, object value, string Desc)
        {

            // The log is created lazily, so the first step after GetCalcInfo starts a new
            // document.
            if (xdoc == null)
            {
                xdoc = new XmlDocument();
            }

            // The single root element is created once per document, and the numbering restarts
            // with it.
            if (xdoc.ChildNodes.Count == 0)
            {
                xdoc.AppendChild(xdoc.CreateElement(EncryptedStrings.Get(13082)));
                index = 0;
            }

            // Entries are keyed by fun, so if the key already exists nothing is added and the
            // first recorded value is kept.
            foreach (XmlElement item in xdoc.FirstChild.ChildNodes)
            {
                if (item.Attributes[EncryptedStrings.Get(13104)].Value == fun)
                {
                    return;
                }
            }
            // The counter is incremented only for new entries, so indexes run 1, 2, 3… with no
            // gaps.
            index++;


            XmlNode node1 = xdoc.FirstChild;
            XmlElement xmlNodeChild = xdoc.CreateElement(EncryptedStrings.Get(13114));


            XmlAttribute guidAttribute = xdoc.CreateAttribute(EncryptedStrings.Get(13126));
            guidAttribute.Value = fun;
            xmlNodeChild.Attributes.Append(guidAttribute);


            XmlAttribute attrDanWeiGUID = xdoc.CreateAttribute(EncryptedStrings.Get(13136));
            attrDanWeiGUID.Value = subcontent;
            xmlNodeChild.Attributes.Append(attrDanWeiGUID);


            XmlAttribute attVal = xdoc.CreateAttribute(EncryptedStrings.Get(13156));
            // value must not be null, because ToString is called on it.
            attVal.Value = value.ToString();
            xmlNodeChild.Attributes.Append(attVal);

            XmlAttribute attDesc = xdoc.CreateAttribute(EncryptedStrings.Get(13170));
            attDesc.Value = Desc;
            xmlNodeChild.Attributes.Append(attDesc);


            XmlAttribute attIndex = xdoc.CreateAttribute(EncryptedStrings.Get(13182));
            attIndex.Value = index.ToString();
            xmlNodeChild.Attributes.Append(attIndex);

            node1.AppendChild(xmlNodeChild);

        }

        /// <summary>
        /// Returns the first node whose keyName attribute equals Value, or null if none does. A
        /// node that lacks the attribute throws, because the indexer then yields null.
        /// </summary>
        protected XmlNode FindNodes(XmlNodeList nodes, string keyName, string Value)
        {

            foreach (XmlNode item in nodes)
            {
                if (item.Attributes[keyName].Value == Value)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Makes two passes over the entries. The first copies an attribute from a matching entry
        /// into each marked entry. The second rewrites a marked entry's text by substituting every
        /// other entry's key text with its value. It then serializes the document and resets the
        /// log.
        /// </summary>
        public string GetCalcInfo()
        {
            Queue<XmlNode> nodes = new Queue<XmlNode>();
            foreach (XmlNode item in xdoc.FirstChild.ChildNodes)
            {
                nodes.Enqueue(item);

                if (item.Attributes[EncryptedStrings.Get(13196)].Value == EncryptedStrings.Get(13210))
                {

                    XmlNode r = FindNodes(xdoc.FirstChild.ChildNodes, EncryptedStrings.Get(13216), item.Attributes[EncryptedStrings.Get(13226)].Value);
                    if (r != null)
                    {
                        item.Attributes[EncryptedStrings.Get(13246)].Value = r.Attributes[EncryptedStrings.Get(13260)].Value;
                    }
                }

            }
            foreach (XmlNode item in xdoc.FirstChild.ChildNodes)
            {
                if (item.Attributes[EncryptedStrings.Get(13274)].Value == EncryptedStrings.Get(13294))
                {
                    string strvalue = item.Attributes[EncryptedStrings.Get(13300)].Value;
                    foreach (XmlNode s in xdoc.FirstChild.ChildNodes)
                    {
                        if (s == item)
                        {
                            continue;
                        }
                        // Substitutions run in document order, so text inserted by one replacement
                        // can be matched by a later one.
                        strvalue = strvalue.Replace(s.Attributes[EncryptedStrings.Get(13310)].Value, s.Attributes[EncryptedStrings.Get(13320)].Value);
                    }
                    item.Attributes[EncryptedStrings.Get(13334)].Value = strvalue;
                }
            }
            string xmlData = (string)xdoc.OuterXml;
            // With the log cleared, calling GetCalcInfo again before new steps are logged would
            // dereference a null document.
            xdoc = null;
            index = 0;
            return xmlData;
        }
        /// <summary>
        /// 获取表达式结果
        /// </summary>
        /// <param name="Expression"></param>
        /// <returns></returns>
        protected virtual decimal ExecExpression(string Expression)
        {
            string _exp = Expression;

            _exp = _exp.Replace(EncryptedStrings.Get(13354), EncryptedStrings.Get(13360));


            awk.Function(_exp);
            return (decimal)GetScriptValue(awk);
        }

        /// <summary>
        /// 线性函数 偏差率
        /// </summary>
        /// <param name="JiZhunZhi">基准值</param>
        /// <param name="Price">今的价格</param>
        /// <returns></returns>
        public static decimal ExecChaElv(decimal JiZhunZhi, decimal Price)
        {
            decimal ret = 0;
            // A zero base returns 0 instead of dividing. The result is a fraction, not a
            // percentage: a base of 100 and a price of 95 give -0.05.
            if (JiZhunZhi == 0)
            {
                ret = 0;
            }
            else
            {
                ret = ((decimal)(Price - JiZhunZhi)) / JiZhunZhi;
            }
            return ret;
        }

        /// <summary>
        /// Returns the rounded percentage from the most recent GetEconMark call, or 0 if none has
        /// run.
        /// </summary>
        public decimal GetChaElv()
        {
            return m_ChaElv;
        }
        /// <summary>
        /// 线性函数 偏差率
        /// </summary>
        /// <param name="JiZhunZhi">基准值</param>
        /// <param name="Price">今的价格</param>
        /// <returns></returns>
        public static decimal ExecChaE(decimal JiZhunZhi, decimal Price)
        {
            decimal ret = 0;
            // Absolute difference between price and base, for example 5 for a base of 100 and a
            // price of 95. It is still 0 when the base is zero, whatever the price.
            if (JiZhunZhi == 0)
            {
                ret = 0;
            }
            else
            {
                ret = Math.Abs((Price - JiZhunZhi));
            }
            return ret;
        }

        protected int Asc(string character)
        {
            // Only single-character strings are accepted. ASCIIEncoding turns a non-ASCII
            // character into '?', so such input returns 63, and a surrogate pair, which has length
            // 2, throws.
            if (character.Length == 1)
            {
                System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
                byte[] byteArray = asciiEncoding.GetBytes(character);
                return (int)(byteArray[0]);
            }
            else
            {
                throw new Exception(EncryptedStrings.Get(13372));
            }
        }
    }
}
