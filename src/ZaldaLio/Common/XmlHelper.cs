/*
 * Static helpers that read values from XML documents by XPath, build small XML fragments as
 * strings, and convert between XML and DataSet. Each method stands alone and takes a document,
 * navigator, string or file name, so no call order is needed. Lookup helpers return an empty
 * string instead of throwing when nothing matches. XmlStringToDataSet reports parse errors and
 * rethrows them, while XmlToDataSet reports and swallows them. A set of static properties holds
 * action, code, table remark and user values shared across the process, and none of the methods
 * here read them.
 */
using System;
using System.Xml;
using System.Data;
using System.IO;
using System.Xml.XPath;
namespace ZaldaLio.Common
{
#pragma warning disable 1591

    /// <summary>
    /// Xml操作公共类,提供保存、删除、查询等功能
    /// </summary>
    public class XmlHelper
    {
        public const string CodeType = "utf-8";
        /// <summary>
        /// GetResultString writes the member's name, not its number, into the value attribute, so
        /// renaming a member changes the emitted text.
        /// </summary>
        public enum ActionResult : int
        {
            Success = 0,
            Error = 1,
            Exists = 2
        }
        public enum ActionType : int
        {
            Query = 0,
            Add = 1,
            Update=2,
            Delete=3,
            Exists=4,

        }
        /// <summary>
        /// The action, code and remark fields start as empty strings, while the three user fields
        /// start as null; all six are static, so every caller in the process shares one copy.
        /// </summary>
        private static string _action ="";
        private static string _code = "";
        private static string _table_remark ="";
        private static string _user_id;
        private static string _user_name;
        private static string _user_orgname;

        public XmlHelper()
        {
            
        }

        /// <summary>
        /// 获取XmlDocument中指定节点的属性
        /// </summary>
        /// <param name="xn"></param>
        /// <param name="attName"></param>
        /// <returns></returns>
        public static string getXmlAttribute(XmlNode xn, string attName)
        {
            // A null node or an absent attribute makes the indexing throw, and the catch turns any
            // such failure into an empty string.
            try
            {
                return xn.Attributes[attName].InnerText;

            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 将DataSet写入XML
        /// </summary>
        /// <param name="ds">DataSet</param>
        /// <param name="fileName">文件名</param>
        public static void DataSetToXmlFile(DataSet ds, string fileName)
        {
            XmlDataDocument xdoc = new XmlDataDocument(ds);
            // The file name is joined to Config.AppPath with a backslash, so it should be a name
            // relative to that folder.
            xdoc.Save(Config.AppPath + "\\" + fileName);
        }
        #region 状态
        public static string Action
        {
            get { return XmlHelper._action; }
            set { XmlHelper._action = value; }
        }
        public static string Code
        {
            get { return XmlHelper._code; }
            set { XmlHelper._code = value; }
        }
        public static string TableRemark
        {
            get { return XmlHelper._table_remark; }
            set { XmlHelper._table_remark = value; }
        }

        public static string UserId
        {
            get { return XmlHelper._user_id; }
            set { XmlHelper._user_id = value; }
        }

        public static string UserName
        {
            get { return XmlHelper._user_name; }
            set { XmlHelper._user_name = value; }
        }

        public static string UserOrgname
        {
            get { return XmlHelper._user_orgname; }
            set { XmlHelper._user_orgname = value; }
        }
        #endregion
        /// <summary>
        /// 判断XMLDOM中是否存在指定节点
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="nodePath"></param>
        /// <returns></returns>
        public static bool ExistsNode(XmlDocument xmlDoc, string nodePath)
        {
            // MoveNext returns true as soon as at least one node matches; a malformed XPath throws
            // rather than returning false.
            XPathNavigator xn = xmlDoc.CreateNavigator();
            return xn.Select(nodePath).MoveNext();
        }

        /// <summary>
        /// 获取根节点的属性值
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="keyName"></param>
        /// <returns></returns>
        public static string GetNodeAttributesValue(XmlDocument doc, string keyName)
        {
            // SelectNodes sits outside the try, so a malformed path throws, and only an empty
            // match or a first node without attributes falls back to an empty string. The value
            // read is the first attribute by position, whatever its name.
            XmlNodeList nl = doc.SelectNodes(keyName);
            try
            {
                return nl[0].Attributes[0].Value;
            }
            catch (Exception)
            {
                return "";
            }


        }

        public static string GetResultString(ActionResult enumResultFlag, string msg)
        {
            // For example, ActionResult.Error with message it's gives <result
            // value='Error'>it‘s</result>, because straight quotes are replaced by typographic
            // ones.
            return "<result value='" + enumResultFlag + "'>" + msg.Replace("\"", "“").Replace("'", "‘") + "</result>";
        }
        public static string NodeNameString(string node_name, string node_text)
        {
            // Only the tag name is lowercased: node name Name with text Ab yields <name>Ab</name>,
            // and the text is inserted as given.
            return "<" + node_name.ToLower() + ">" + "" + node_text + "" + "</" + node_name.ToLower() + ">";
        }

        /// <summary>
        /// 用XPath方式读取XML中的数据
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="nodePath">节点路径</param>
        /// <returns></returns>
        public static string SelectNodeValue(XmlDocument xmlDoc, string nodePath)
        {
            string strResult = "";
            XPathNavigator xn = xmlDoc.CreateNavigator();
            XPathNodeIterator xnIter = xn.Select(nodePath);
            if (xnIter.MoveNext())
            {
                // Current.Value is the node's string value, which for an element is the joined
                // text of its descendants; unlike the overload below, it is returned untrimmed.
                strResult = xnIter.Current.Value;
            }
            return strResult;
        }
        /// <summary>
        /// 读取节点的值
        /// </summary>
        /// <param name="nodeIterator"></param>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        public static string SelectNodeValue(XPathNodeIterator nodeIterator, string nodeName)
        {
            string strResult = "";
            // The caller must already have advanced nodeIterator so that Current sits on a node.
            // Children are matched by local name with an empty namespace URI, so children in a
            // namespace are not found.
            XPathNodeIterator xnIter = nodeIterator.Current.SelectChildren(nodeName, "");
            if (xnIter.MoveNext())
            {
                strResult = xnIter.Current.Value.Trim();
            }
            return strResult;
        }

        /// <summary>
        /// 将字符串移为XML数据
        /// </summary>
        /// <param name="strXml"></param>
        /// <returns></returns>
        public static XmlDocument StringToXml(string strXml)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched; malformed input still
            // throws from LoadXml to the caller.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(strXml);
            return xmlDoc;
        }

        /// <summary>
        /// Xml字符串转DataSet
        /// </summary>
        /// <param name="xmlStr">XML字符串</param>
        /// <returns></returns>
        public static DataSet XmlStringToDataSet(string xmlStr)
        {

            // Null or empty input returns null rather than an empty DataSet.
            if (!string.IsNullOrEmpty(xmlStr))
            {
                StringReader stream = null;
                XmlTextReader reader = null;

                try
                {
                    DataSet xmlDS = new DataSet();
                    stream = new StringReader(xmlStr);
                    //从stream装载到XmlTextReader
                    reader = new XmlTextReader(stream);
                    reader.XmlResolver = null;
                    xmlDS.ReadXml(reader);
                    return xmlDS;

                }
                catch (Exception ex)
                {
                    // Parse errors go to Error.ErrorMsg and are then thrown again to the caller.
                    Error.ErrorMsg(ex.Message);
                    throw ex;
                }
                finally
                {
                    // The reader and stream are closed only when the reader was created.
                    if (reader != null)
                    {
                        reader.Close();
                        stream.Close();
                        stream.Dispose();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 将XML文件读取到Dataset
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static DataSet XmlToDataSet(string fileName)
        {
            string pathAndFileName = fileName;
            // This stays an empty DataSet when the file is missing, fails to load or has no rows,
            // so callers never get null here.
            DataSet ds = new DataSet();

            if (File.Exists(pathAndFileName))
            {
                // FileShare.ReadWrite lets the file open while another process has it open for
                // writing. The path is used as given, unlike DataSetToXmlFile, which prefixes
                // Config.AppPath.
                FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                try
                {
                    XmlDataDocument xmlDoc = new XmlDataDocument();
                    xmlDoc.DataSet.ReadXml(new StreamReader(fileStream));

                    // The loaded set replaces the empty one only when it has a table and its first
                    // table has at least one row; rows in later tables alone are not enough.
                    if (xmlDoc.DataSet.Tables.Count != 0 && xmlDoc.DataSet.Tables[0].Rows.Count != 0)
                    {
                        ds = xmlDoc.DataSet;
                    }

                    //关闭打开的文件
                    fileStream.Close();
                }
                catch (Exception ex)
                {
                    // The error is reported and swallowed, so the caller still receives the empty
                    // DataSet.
                    Error.ErrorMsg(ex.Message);
                }
                finally
                {
                    fileStream.Close();
                }
            }
            return ds;
        }
    }
}
