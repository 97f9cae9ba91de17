/*
 * Loads two sets of check definitions, an old set and a new set, from the embedded
 * DQCheckSearchItem XML resource and turns them into lists of model objects that carry SQL text.
 * GetOldDQCheckSql and GetNewDQCheckSql each parse the resource into a fresh XmlHelper and pass it
 * to three list readers, one each for the BSJC, KZJ and TBTZ groups. Each reader selects elements
 * with a query path taken from the string table and turns every matched element into one item,
 * copying attributes and the element's inner text. Nothing is cached between calls, and errors are
 * swallowed so callers get empty lists or default objects instead of exceptions.
 */
namespace Alvorio.QB.QingBiaoHelper {
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using System.Runtime.CompilerServices;
    using Alvorio.QB.QingBiaoModel;
    using Alvorio.QB.Properties;
    using System;

    using EncryptedStrings = global::StringTable.QingBiaoStrings;

    /// <summary>
    /// Holds no state: every member is static and works only from its argument, the application
    /// base directory or the embedded resource.
    /// </summary>
    public class DQCheckSearchItemHelper {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetAppPath() {
            string appDomain = "";
            // String.EndsWith(string) compares using the current culture. When the base directory
            // ends with the suffix from entry 13096, the segment from entry 13106 is appended with
            // Path.Combine; otherwise the base directory is returned as it is.
            if (!AppDomain.CurrentDomain.BaseDirectory.EndsWith(EncryptedStrings.Get(13096)))
                appDomain = AppDomain.CurrentDomain.BaseDirectory;
            else
                appDomain = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, EncryptedStrings.Get(13106));
            return appDomain;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QingBiao_Sql_OldCheck GetOldDQCheckSql() {
            QingBiao_Sql_OldCheck sql_OldCheck;
            try {
                // The resource is parsed again on every call, and the three readers below all
                // query this one document instance.
                XmlHelper xDoc = new XmlHelper(Resources.DQCheckSearchItem);
                sql_OldCheck = new QingBiao_Sql_OldCheck {
                    listOldCheckSqlBsjc = GetOldBSJCSql(xDoc),
                    listOldCheckSqlKzj = GetOldKZJSql(xDoc),
                    listOldCheckSqlTbtz = GetOldTBTZSql(xDoc)
                };
            } catch (Exception) {
                // The list readers catch their own exceptions, so this fallback in practice covers
                // failures while building the XmlHelper. Which lists a default-constructed result
                // holds depends on its own initialisers.
                sql_OldCheck = new QingBiao_Sql_OldCheck();
            }
            return sql_OldCheck;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<QingBiao_Sql_BSJC> GetOldBSJCSql(XmlHelper xDoc) {
            try {
                // If the query matches nothing, the loop does not run and an empty list is
                // returned, with no error.
                XmlNodeList xmlNodeList = xDoc.doc.SelectNodes(EncryptedStrings.Get(13116));
                List<QingBiao_Sql_BSJC> list = new List<QingBiao_Sql_BSJC>();
                foreach (object obj in xmlNodeList) {
                    // A matched node that is not an element makes this cast throw, and the catch
                    // then discards the whole list.
                    XmlElement xmlElement = (XmlElement)((XmlNode)obj);
                    QingBiao_Sql_BSJC item;
                    item = new QingBiao_Sql_BSJC {
                        Xh = xmlElement.GetAttribute(EncryptedStrings.Get(13220)),
                        Mc = xmlElement.GetAttribute(EncryptedStrings.Get(13228)),
                        IsVisibility = Convert.ToBoolean(xmlElement.GetAttribute(EncryptedStrings.Get(13236))),
                        Table = xmlElement.GetAttribute(EncryptedStrings.Get(13264)),
                        XiaQu = xmlElement.GetAttribute(EncryptedStrings.Get(13278)),
                        Sql = xmlElement.InnerText
                    };
                    list.Add(item);
                }
                // The list is all or nothing: one bad element among ten yields an empty list
                // instead of nine items.
                return list;
            } catch (Exception) {
                // A null xDoc, or a null doc inside it, also ends here as an empty list.
                return new List<QingBiao_Sql_BSJC>();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<QingBiao_Sql_KZJ> GetOldKZJSql(XmlHelper xDoc) {
            try {
                // Besides the fields the BSJC reader copies, this reader copies Type and Key and
                // has no Table; the failure rules are the same.
                XmlNodeList xmlNodeList = xDoc.doc.SelectNodes(EncryptedStrings.Get(13292));
                List<QingBiao_Sql_KZJ> list = new List<QingBiao_Sql_KZJ>();
                foreach (object obj in xmlNodeList) {
                    XmlElement xmlElement = (XmlElement)((XmlNode)obj);
                    QingBiao_Sql_KZJ item;
                    item = new QingBiao_Sql_KZJ {
                        Xh = xmlElement.GetAttribute(EncryptedStrings.Get(13392)),
                        Mc = xmlElement.GetAttribute(EncryptedStrings.Get(13400)),
                        IsVisibility = Convert.ToBoolean(xmlElement.GetAttribute(EncryptedStrings.Get(13408))),
                        Type = xmlElement.GetAttribute(EncryptedStrings.Get(13436)),
                        XiaQu = xmlElement.GetAttribute(EncryptedStrings.Get(13448)),
                        Key = xmlElement.GetAttribute(EncryptedStrings.Get(13462)),
                        Sql = xmlElement.InnerText
                    };
                    // Items keep the document order of the matched nodes.
                    list.Add(item);
                }
                return list;
            } catch (Exception) {
                return new List<QingBiao_Sql_KZJ>();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<QingBiao_Sql_TBTZ> GetOldTBTZSql(XmlHelper xDoc) {
            try {
                // Copies the same attribute set as the KZJ reader into a different model type,
                // selected by its own query path.
                XmlNodeList xmlNodeList = xDoc.doc.SelectNodes(EncryptedStrings.Get(13472));
                List<QingBiao_Sql_TBTZ> list = new List<QingBiao_Sql_TBTZ>();
                foreach (object obj in xmlNodeList) {
                    XmlElement xmlElement = (XmlElement)((XmlNode)obj);
                    QingBiao_Sql_TBTZ item;
                    item = new QingBiao_Sql_TBTZ {
                        Xh = xmlElement.GetAttribute(EncryptedStrings.Get(13576)),
                        Mc = xmlElement.GetAttribute(EncryptedStrings.Get(13584)),
                        IsVisibility = Convert.ToBoolean(xmlElement.GetAttribute(EncryptedStrings.Get(13592))),
                        Type = xmlElement.GetAttribute(EncryptedStrings.Get(13620)),
                        XiaQu = xmlElement.GetAttribute(EncryptedStrings.Get(13632)),
                        Key = xmlElement.GetAttribute(EncryptedStrings.Get(13646)),
                        Sql = xmlElement.InnerText
                    };
                    // Any exception while reading an element, including a bad boolean, discards
                    // the whole TBTZ list.
                    list.Add(item);
                }
                return list;
            } catch (Exception) {
                return new List<QingBiao_Sql_TBTZ>();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QingBiao_Sql_NewCheck GetNewDQCheckSql() {
            QingBiao_Sql_NewCheck sql_NewCheck;
            try {
                // This is the same resource as the old set; only the query paths used by the
                // readers distinguish old definitions from new.
                XmlHelper xDoc = new XmlHelper(Resources.DQCheckSearchItem);
                sql_NewCheck = new QingBiao_Sql_NewCheck {
                    listNewCheckSqlBsjc = GetNewBSJCSql(xDoc),
                    listNewCheckSqlKzj = GetNewKZJSql(xDoc),
                    listNewCheckSqlTbtz = GetNewTBTZSql(xDoc)
                };
            } catch (Exception) {
                // As in the old variant, this catch is reached mainly when parsing the resource
                // fails.
                sql_NewCheck = new QingBiao_Sql_NewCheck();
            }
            return sql_NewCheck;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<QingBiao_Sql_BSJC> GetNewBSJCSql(XmlHelper xDoc) {
            try {
                // Unlike the old BSJC reader, this one also fills ErrorCode from an extra
                // attribute.
                XmlNodeList xmlNodeList = xDoc.doc.SelectNodes(EncryptedStrings.Get(13656));
                List<QingBiao_Sql_BSJC> list = new List<QingBiao_Sql_BSJC>();
                foreach (object obj in xmlNodeList) {
                    XmlElement xmlElement = (XmlElement)((XmlNode)obj);
                    QingBiao_Sql_BSJC item;
                    item = new QingBiao_Sql_BSJC {
                        Xh = xmlElement.GetAttribute(EncryptedStrings.Get(13760)),
                        Mc = xmlElement.GetAttribute(EncryptedStrings.Get(13768)),
                        IsVisibility = Convert.ToBoolean(xmlElement.GetAttribute(EncryptedStrings.Get(13776))),
                        Table = xmlElement.GetAttribute(EncryptedStrings.Get(13804)),
                        XiaQu = xmlElement.GetAttribute(EncryptedStrings.Get(13818)),
                        ErrorCode = xmlElement.GetAttribute(EncryptedStrings.Get(13832)),
                        Sql = xmlElement.InnerText
                    };
                    // A missing ErrorCode attribute does not fail the element; it becomes an empty
                    // string.
                    list.Add(item);
                }
                return list;
            } catch (Exception) {
                return new List<QingBiao_Sql_BSJC>();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<QingBiao_Sql_KZJ> GetNewKZJSql(XmlHelper xDoc) {
            try {
                // Copies the same fields as the old KZJ reader, but from the nodes matched by the
                // new query path.
                XmlNodeList xmlNodeList = xDoc.doc.SelectNodes(EncryptedStrings.Get(13854));
                List<QingBiao_Sql_KZJ> list = new List<QingBiao_Sql_KZJ>();
                foreach (object obj in xmlNodeList) {
                    XmlElement xmlElement = (XmlElement)((XmlNode)obj);
                    QingBiao_Sql_KZJ item;
                    item = new QingBiao_Sql_KZJ {
                        Xh = xmlElement.GetAttribute(EncryptedStrings.Get(13954)),
                        Mc = xmlElement.GetAttribute(EncryptedStrings.Get(13962)),
                        IsVisibility = Convert.ToBoolean(xmlElement.GetAttribute(EncryptedStrings.Get(13970))),
                        Type = xmlElement.GetAttribute(EncryptedStrings.Get(13998)),
                        XiaQu = xmlElement.GetAttribute(EncryptedStrings.Get(14010)),
                        Key = xmlElement.GetAttribute(EncryptedStrings.Get(14024)),
                        Sql = xmlElement.InnerText
                    };
                    list.Add(item);
                }
                return list;
            } catch (Exception) {
                // Returns a new empty list on failure, so callers never get null from this method.
                return new List<QingBiao_Sql_KZJ>();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<QingBiao_Sql_TBTZ> GetNewTBTZSql(XmlHelper xDoc) {
            try {
                // Copies the same fields as the old TBTZ reader, but from the nodes matched by the
                // new query path.
                XmlNodeList xmlNodeList = xDoc.doc.SelectNodes(EncryptedStrings.Get(14034));
                List<QingBiao_Sql_TBTZ> list = new List<QingBiao_Sql_TBTZ>();
                foreach (object obj in xmlNodeList) {
                    XmlElement xmlElement = (XmlElement)((XmlNode)obj);
                    QingBiao_Sql_TBTZ item;
                    item = new QingBiao_Sql_TBTZ {
                        Xh = xmlElement.GetAttribute(EncryptedStrings.Get(14138)),
                        Mc = xmlElement.GetAttribute(EncryptedStrings.Get(14146)),
                        IsVisibility = Convert.ToBoolean(xmlElement.GetAttribute(EncryptedStrings.Get(14154))),
                        Type = xmlElement.GetAttribute(EncryptedStrings.Get(14182)),
                        XiaQu = xmlElement.GetAttribute(EncryptedStrings.Get(14194)),
                        Key = xmlElement.GetAttribute(EncryptedStrings.Get(14208)),
                        Sql = xmlElement.InnerText
                    };
                    list.Add(item);
                }
                return list;
            } catch (Exception) {
                // As in the other readers, one failing element empties the whole result.
                return new List<QingBiao_Sql_TBTZ>();
            }
        }
    }
}
