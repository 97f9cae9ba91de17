/*
 * Returns the Value attribute of a named entry under /config/Web in config.xml in the application
 * directory, or an empty string after logging any failure.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using Alvorio.ZTBIntelligentEvaluation.Common;

namespace Alvorio.QB.QingBiaoHelper
{
    public class WebSetInfoHelper
    {
        /// <summary>
        /// 通过config.xml查询相关Url地址
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public static string GetUrl(string Key)
        {
            try
            {
                XmlHelper Xh = new XmlHelper(AppDomain.CurrentDomain.BaseDirectory + "/config.xml", 1);
                // Key is joined straight into the XPath, so a missing node or attribute ends in a
                // null dereference, which the catch below turns into an empty result.
                XmlNode Xn = Xh.doc.SelectSingleNode("/config/Web/" + Key);
                return Xn.Attributes["Value"].Value;
            }
            catch(Exception Ex)
            {
                Log.Write2LogFiles("调用出错！错误信息：" + Ex.Message);
                return string.Empty;
            }
        }
    }
}
