/*
 * Static helpers that read a text value with a fallback, either from an XML attribute with its
 * curly braces removed or from a data reader field, returning DefaultValue when the source is
 * absent or empty. A third helper strips a fixed set of punctuation characters from a name.
 */
using System;
using System.Data;
using System.Xml;

namespace Alvorio.ZTBIntelligentEvaluation.Common
{
    public class CommonFunctions
    {
        public static string GetAttributeName(XmlNode node, string AttribName, string DefaultValue = "")
        {
            // A missing attribute returns DefaultValue instead of throwing, and the attribute is
            // looked up again on each following line.
            if (node.Attributes[AttribName] == null) return DefaultValue;
            if (string.IsNullOrEmpty(node.Attributes[AttribName].Value)) return DefaultValue;
            // Every brace is removed, not only a leading and trailing pair, so both "{A1}" and
            // "A{1}" become "A1".
            return node.Attributes[AttribName].Value.Replace("{","").Replace("}","");
        }

        /// <summary>
        /// 带默认值的dataReader取值
        /// </summary>
        /// <param name="dataReader"></param>
        /// <param name="sFieldName"></param>
        /// <param name="DefaultValue"></param>
        /// <returns></returns>
        public static string GetDataReaderValue(IDataReader dataReader, string sFieldName,string DefaultValue="")
        {
            if (dataReader[sFieldName] == null) return DefaultValue;
            // A database NULL arrives as DBNull, whose text is empty, so it also falls back to
            // DefaultValue here.
            if (string.IsNullOrEmpty(dataReader[sFieldName].ToString())) return DefaultValue;
            return dataReader[sFieldName].ToString();
        }

        /// <summary>
        /// 将banma显示名中不能出现的特殊字符剔除
        /// </summary>
        public static string FormatString(string strRealName)
        {
            // Each Replace removes every occurrence of one character, so "a_b-c.d" becomes "abcd".
            // A null argument throws on this first call.
            strRealName = strRealName.Replace("_", "");
            strRealName = strRealName.Replace("-", "");
            strRealName = strRealName.Replace("\\", "");
            strRealName = strRealName.Replace("/", "");
            strRealName = strRealName.Replace("*", "");
            strRealName = strRealName.Replace("?", "");
            strRealName = strRealName.Replace("?", "");
            strRealName = strRealName.Replace(".", "");
            strRealName = strRealName.Replace("[", "");
            strRealName = strRealName.Replace("]", "");
            strRealName = strRealName.Replace(":", "");
            return strRealName;
        }
    }
}
