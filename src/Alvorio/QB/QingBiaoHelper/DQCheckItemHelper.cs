/*
 * Reads the embedded DQCheckItem XML resource and turns its sections into lists of setting
 * objects: per-region check items, new-database flags, decompression settings, XSD codes and
 * license service codes. Each getter parses the resource again through XmlHelper, selects one
 * section under the Prov root, maps each child element's attributes onto a model object and
 * returns the list. The calls share no state except the static logger, so they can be made in any
 * order. Any exception inside a getter is logged at Debug level and turned into an empty list, so
 * callers cannot tell a missing section from a malformed one. GetAppPath is separate: it derives a
 * base folder from the application domain's base directory.
 */
using log4net.Config;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using Alvorio.QB.Properties;
using Alvorio.QB.QingBiaoModel;

namespace Alvorio.QB.QingBiaoHelper
{
    public class DQCheckItemHelper
    {
        /// <summary>
        /// Shared by every getter below, only for logging the message of a caught exception at
        /// Debug level.
        /// </summary>
        static log4net.ILog logger = log4net.LogManager.GetLogger("DQCheckLogger");
        /// <summary>
        /// 获取当前工作路径
        /// </summary>
        /// <returns></returns>
        public static string GetAppPath()
        {
            string strPath;
            // The checks need the trailing backslash that BaseDirectory normally carries, so a
            // Windows-style path is assumed.
            if (AppDomain.CurrentDomain.BaseDirectory.EndsWith("bin\\"))
            {
                strPath = AppDomain.CurrentDomain.BaseDirectory;
            }
            else if (AppDomain.CurrentDomain.BaseDirectory.EndsWith("Debug\\") || AppDomain.CurrentDomain.BaseDirectory.EndsWith("Release\\"))
            {
                // Climbs two levels from a build output folder. For example, C:\app\bin\Debug\
                // becomes C:\app\bin\Debug\../../, which resolves to C:\app\. Path.Combine does
                // not normalise the result, so the returned string still contains the ../../
                // segments.
                strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../");
            }
            else
            {
                strPath = AppDomain.CurrentDomain.BaseDirectory;
            }
            return strPath;
        }

        public static List<QingBiao_Set_DQCheckInfo> GetDQCheckInfo()
        {
            try
            {
                // The resource is parsed on every call, so a caller that needs the data repeatedly
                // should keep the returned list.
                XmlHelper xmlDQCheck = new XmlHelper(Resources.DQCheckItem);
                // Each Prov/Item element is one region: its name attribute becomes XiaQu, and its
                // CHECKITEMS/Item children become that region's check entries.
                XmlNodeList provList = xmlDQCheck.doc.SelectNodes("/Prov/Item");
                List<QingBiao_Set_DQCheckInfo> CheckDictDataLst = new List<QingBiao_Set_DQCheckInfo>();
                foreach (XmlNode prov in provList)
                {
                    XmlElement xe = (XmlElement)prov;
                    XmlNodeList checkItemList = prov.SelectNodes("./CHECKITEMS/Item");
                    QingBiao_Set_DQCheckInfo CheckDictData = new QingBiao_Set_DQCheckInfo();
                    List<QingBiao_Set_DQCheckInfoMx> ListitemData = new List<QingBiao_Set_DQCheckInfoMx>();
                    foreach (XmlNode Item in checkItemList)
                    {
                        XmlElement itemXmlElement = (System.Xml.XmlElement)Item;
                        QingBiao_Set_DQCheckInfoMx itemData = new QingBiao_Set_DQCheckInfoMx();
                        itemData.Xh = itemXmlElement.GetAttribute("id");
                        itemData.Mc = itemXmlElement.GetAttribute("name");
                        // GetAttribute returns an empty string for a missing attribute, and
                        // Convert.ToBoolean accepts only true or false (case-insensitive). A
                        // missing or other value throws, and the catch below then discards every
                        // region, including those already read.
                        itemData.IsVisibility = Convert.ToBoolean(itemXmlElement.GetAttribute("IsVisibility"));
                        itemData.Table = itemXmlElement.GetAttribute("Table");
                        itemData.ItemFrom = itemXmlElement.GetAttribute("GetFrom");
                        ListitemData.Add(itemData);
                    }
                    CheckDictData.XiaQu = xe.GetAttribute("name");
                    CheckDictData.QingBiao_Set_DQCheckInfoMxLst = ListitemData;
                    CheckDictDataLst.Add(CheckDictData);
                }
                return CheckDictDataLst;
            }
            catch (Exception ex)
            {
                // Failure is reported only at Debug level and the caller receives an empty list,
                // the same result as a resource with no Prov/Item elements.
                logger.DebugFormat("DQCheckItemHelper.GetDQCheckInfo:返回异常:" + ex.Message.ToString());
                return new List<QingBiao_Set_DQCheckInfo>();
            }
        }

        public static List<QingBiao_Set_NewDBCheckInfo> GetNewDBCheckInfo()
        {
            try
            {
                XmlHelper xmlDQCheck = new XmlHelper(Resources.DQCheckItem);
                // If the NewDBCheckNodes section is absent, SelectSingleNode yields null and
                // reading ChildNodes throws. That exception is caught and produces an empty list.
                XmlNode NewDBCheckNodeList = xmlDQCheck.doc.SelectSingleNode("/Prov/NewDBCheckNodes");
                List<QingBiao_Set_NewDBCheckInfo> listNewDBCheckInfo = new List<QingBiao_Set_NewDBCheckInfo>();
                for (int i = 0; i < NewDBCheckNodeList.ChildNodes.Count; i++)
                {
                    // Every child node is cast to XmlElement, so a comment or non-whitespace text
                    // node inside the section throws InvalidCastException and the whole result
                    // becomes empty.
                    XmlElement NewDBCheckXmlElement = (System.Xml.XmlElement)NewDBCheckNodeList.ChildNodes.Item(i);
                    QingBiao_Set_NewDBCheckInfo NewDBCheckInfo = new QingBiao_Set_NewDBCheckInfo();
                    // The IsNewQB attribute must read true or false. A missing value fails
                    // Convert.ToBoolean and empties the result.
                    NewDBCheckInfo.IsNewQb = Convert.ToBoolean(NewDBCheckXmlElement.GetAttribute("IsNewQB"));
                    NewDBCheckInfo.AreaCode = NewDBCheckXmlElement.GetAttribute("AreaCode");
                    NewDBCheckInfo.DataFrom = NewDBCheckXmlElement.GetAttribute("From");
                    listNewDBCheckInfo.Add(NewDBCheckInfo);
                }
                return listNewDBCheckInfo;
            }
            catch (Exception ex)
            {
                logger.DebugFormat("GetNewDBCheckInfo:返回异常:" + ex.Message.ToString());
                return new List<QingBiao_Set_NewDBCheckInfo>();
            }
        }

        public static List<QingBiao_Set_DQDecompress> GetDQDecompressInfo()
        {
            try
            {
                XmlHelper xmlDQCheck = new XmlHelper(Resources.DQCheckItem);
                // Same mapping pattern as GetNewDBCheckInfo: each child of ZipDecompressNodes must
                // be an element, and a missing section ends in the empty-list catch.
                XmlNode ZipDecompressNode = xmlDQCheck.doc.SelectSingleNode("/Prov/ZipDecompressNodes");
                List<QingBiao_Set_DQDecompress> listDQDecompressInfo = new List<QingBiao_Set_DQDecompress>();
                for (int i = 0; i < ZipDecompressNode.ChildNodes.Count; i++)
                {
                    XmlElement DQDecompressInfo = (System.Xml.XmlElement)ZipDecompressNode.ChildNodes.Item(i);
                    QingBiao_Set_DQDecompress DQDecompress = new QingBiao_Set_DQDecompress();
                    DQDecompress.AreaCode = DQDecompressInfo.GetAttribute("AreaCode");
                    // Jmfs must hold a decimal integer. An empty or non-numeric attribute makes
                    // Convert.ToInt32 throw, which discards every entry.
                    DQDecompress.Jmfs = Convert.ToInt32(DQDecompressInfo.GetAttribute("Jmfs"));
                    DQDecompress.Suffix = DQDecompressInfo.GetAttribute("Suffix");
                    listDQDecompressInfo.Add(DQDecompress);
                }
                return listDQDecompressInfo;
            }
            catch (Exception ex)
            {
                logger.DebugFormat("GetDQDecompressInfo:返回异常:" + ex.Message.ToString());
                return new List<QingBiao_Set_DQDecompress>();
            }
        }

        /// <summary>
        /// 根据各地区的xsd码,获取xsd文件名
        /// </summary>
        /// <returns></returns>
        public static List<QingBiao_Set_XsdCheck> GetXsdCode()
        {
            try
            {
                XmlHelper xmlDQCheck = new XmlHelper(Resources.DQCheckItem);
                // Each child of XSDCheckNode yields one entry keyed by AreaCode, Interface and
                // projectType together with its xsdCode.
                XmlNode XsdNode = xmlDQCheck.doc.SelectSingleNode("/Prov/XSDCheckNode");
                List<QingBiao_Set_XsdCheck> xsdCheckInfoLst = new List<QingBiao_Set_XsdCheck>();
                for (int i = 0; i < XsdNode.ChildNodes.Count; i++)
                {
                    XmlElement xe = (System.Xml.XmlElement)XsdNode.ChildNodes.Item(i);
                    QingBiao_Set_XsdCheck xsdCheckInfo = new QingBiao_Set_XsdCheck();
                    // All four fields are plain strings, so missing attributes become empty
                    // strings rather than errors here.
                    xsdCheckInfo.AreaCode = xe.GetAttribute("AreaCode");
                    xsdCheckInfo.Interface = xe.GetAttribute("Interface");
                    xsdCheckInfo.xsdCode = xe.GetAttribute("xsdCode");
                    xsdCheckInfo.projectType = xe.GetAttribute("projectType");                   
                    xsdCheckInfoLst.Add(xsdCheckInfo);
                }
                return xsdCheckInfoLst;
            }
            catch (Exception ex)
            {
                logger.DebugFormat("GetXsdCode:返回异常:" + ex.Message.ToString());
                return new List<QingBiao_Set_XsdCheck>();
            }         
        }

        /// <summary>
        /// 获取不同地区服务License项
        /// </summary>
        /// <returns></returns>
        public static List<ZLGL_Set_LicenseID> GetLicenseID()
        {
            try
            {
                XmlHelper xmlDQCheck = new XmlHelper(Resources.DQCheckItem);
                // One entry per area. The area's AreaCode attribute is stored as CityCode, and
                // each service code is copied only when present.
                XmlNode LicenseNode = xmlDQCheck.doc.SelectSingleNode("/Prov/LicenseIDNode");
                List<ZLGL_Set_LicenseID> licenseIDLst = new List<ZLGL_Set_LicenseID>();
                for (int i = 0; i < LicenseNode.ChildNodes.Count; i++)
                {
                    XmlElement xe = (System.Xml.XmlElement)LicenseNode.ChildNodes.Item(i);
                    ZLGL_Set_LicenseID zLGL_Set_LicenseID = new ZLGL_Set_LicenseID();
                    // Unlike the service codes, CityCode is always assigned, so an element without
                    // AreaCode gives an entry with an empty CityCode.
                    zLGL_Set_LicenseID.CityCode = xe.GetAttribute("AreaCode");
                    // An absent or empty attribute leaves the property with whatever the
                    // ZLGL_Set_LicenseID constructor gave it, instead of overwriting it with an
                    // empty string. The same rule applies to the three service codes below.
                    if (!string.IsNullOrEmpty(Convert.ToString(xe.GetAttribute("QingBiaoServiceCode"))))
                    {
                        zLGL_Set_LicenseID.QingBiaoServiceCode = Convert.ToString(xe.GetAttribute("QingBiaoServiceCode"));//青标软件
                    }                   
                    if (!string.IsNullOrEmpty(Convert.ToString(xe.GetAttribute("AnBiaoServiceCode"))))
                    {
                        zLGL_Set_LicenseID.AnBiaoServiceCode = Convert.ToString(xe.GetAttribute("AnBiaoServiceCode"));//安标服务
                    }                
                    if (!string.IsNullOrEmpty(Convert.ToString(xe.GetAttribute("ChengXiKuServiceCode"))))
                    {
                        zLGL_Set_LicenseID.ChengXiKuServiceCode = Convert.ToString(xe.GetAttribute("ChengXiKuServiceCode")); //诚信服务
                    }                   
                    if (!string.IsNullOrEmpty(Convert.ToString(xe.GetAttribute("ZaoJiaServiceCode"))))
                    {
                        zLGL_Set_LicenseID.ZaoJiaServiceCode = Convert.ToString(xe.GetAttribute("ZaoJiaServiceCode")); //造价服务
                    }                   
                    // Entries keep the document order of the LicenseIDNode children, and
                    // duplicates are not merged.
                    licenseIDLst.Add(zLGL_Set_LicenseID);
                }
                return licenseIDLst;
            }
            catch (Exception ex)
            {
                logger.DebugFormat("GetLicenseID:返回异常:" + ex.Message.ToString());
                return new List<ZLGL_Set_LicenseID>();
            }
        }
    }
}
