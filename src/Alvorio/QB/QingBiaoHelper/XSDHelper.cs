/*
 * Checks a bill-of-quantities XML file against XSD rules in up to three stages and reports the
 * outcome as a dictionary with Result, Message and xsdResult keys. ChecXSD picks one file from the
 * tender, bid and ceiling-price inputs, in that priority. It tries the common helper first, then
 * each code in the global project's CheckXsdCode, then a local checker for some city codes, and
 * returns success as soon as any stage passes. Instance members read a version attribute from such
 * a file and filter a list of XSD check entries, which the constructor loads once, by area and by
 * interface or project type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Web;
using System.Resources;
using Alvorio.QB.QingBiaoModel;
using Alvorio.XSDHelper;
using Alvorio.XSDHelper.Bizlogic;
namespace Alvorio.QB.QingBiaoHelper
{
    public class XSDHelper
    {
        /// <summary>
        /// GetXSDCodeLst filters this list without a null check, so it relies on the constructor
        /// having filled it.
        /// </summary>
        List<QingBiao_Set_XsdCheck> listDQXsdCheck;//  XSD校验条目表

        public XSDHelper()
        {

            listDQXsdCheck = DQCheckItemHelper.GetXsdCode();
        }


        /// <summary>
        /// 进行xsd检查
        /// </summary>
        /// <param name="zbQDFile">招标清单</param>
        /// <param name="tbQDFile">投标清单</param>
        /// <param name="xsdCheckPath">XSDCheck文件存储路径</param>
        /// <param name="projectType">项目类型</param>
        /// <param name="isZLGl">是否总承包</param>
        /// <param name="kzjQDFile">最高限价清单</param>
        /// <returns></returns>
        public static Dictionary<string, string> ChecXSD(string projectType, string areaCode, string zbQDFile, string tbQDFile, string kzjQDFile, string xsdCheckPath, bool isZLGl = false)
        {

            // The dictionary starts out as a pass, and only the failure paths at the end overwrite
            // Message, Result and xsdResult, so every early return reports success.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // Records which kind of file was checked so that failure and exception messages can
            // name it; it stays empty if none of the three files exists.
            string QDName = "";

            try
            {
                dic.Add("Result", "True");
                dic.Add("Message", "通过");
                dic.Add("xsdResult", "True");




                string result = "";//XSDHelper接口xsd检查结果

                #region 【1】检查是否通过XSD检查

                #region 判断使用哪个清单进行校验
                // Only the first existing file among tender, bid and ceiling-price is checked, and
                // the others are ignored even if present; only the bid file passes isZLGl through.
                if (!string.IsNullOrEmpty(zbQDFile) && System.IO.File.Exists(zbQDFile))
                {
                    QDName = "招标工程量清单";
                    result = (new XSDCommonHelper(zbQDFile, areaCode, GlobalQingBiao.gPro.CityCode, projectType, "", xsdCheckPath, false)).CheckXSDIsOk();

                }
                else if (!string.IsNullOrEmpty(tbQDFile) && System.IO.File.Exists(tbQDFile))
                {
                    QDName = "投标报价工程量清单";
                    result = (new XSDCommonHelper(tbQDFile, areaCode, GlobalQingBiao.gPro.CityCode, projectType, "", xsdCheckPath, isZLGl)).CheckXSDIsOk();

                }
                else if (!string.IsNullOrEmpty(kzjQDFile) && System.IO.File.Exists(kzjQDFile))
                {
                    QDName = "最高限价工程量清单";
                    result = (new XSDCommonHelper(kzjQDFile, areaCode, GlobalQingBiao.gPro.CityCode, projectType, "", xsdCheckPath, false)).CheckXSDIsOk();

                }
                #endregion
                //  通过XSD检查
                if (string.IsNullOrEmpty(result))
                {
                    // An empty result from CheckXSDIsOk means the file passed; if no file exists,
                    // result is still "" here, so the method also returns success.
                    return dic;
                }
                #endregion

                #region 【2】调用方法进行校验
                string ProjectType = "";
                // CheckXsdCode is a comma-separated list, for example "A,,B" splits into three
                // entries and the empty middle one is skipped below; each nonempty code is tried
                // in order until one passes.
                List<string> projectTypes = string.IsNullOrEmpty(GlobalQingBiao.gPro.CheckXsdCode) ? new List<string>() : GlobalQingBiao.gPro.CheckXsdCode.Split(',').ToList<string>();//【项目类型】
                if (projectTypes.Count > 0)
                {
                    foreach (var item in projectTypes)
                    {
                        ProjectType = item;
                        if (!string.IsNullOrEmpty(ProjectType))
                        {
                            if (!string.IsNullOrEmpty(zbQDFile) && System.IO.File.Exists(zbQDFile))
                            {
                                QDName = "招标工程量清单";
                                // XsdCheck identifies the file kind by argument position: the
                                // tender file goes in the second slot, the bid file in the fourth
                                // and the ceiling-price file in the sixth.
                                result = XSDCheckHelper.XsdCheck("", zbQDFile, "", "", "", "", areaCode, ProjectType, projectType, GlobalQingBiao.gPro.CityCode);
                            }
                            else if (!string.IsNullOrEmpty(tbQDFile) && System.IO.File.Exists(tbQDFile))
                            {
                                QDName = "投标报价工程量清单";
                                // When RequireQDXSDCode reports "ZbSourceCode", the current code
                                // is replaced by the fixed scoring-method type for this call only,
                                // because ProjectType is reset from item on the next iteration.
                                if ((new XSDCommonHelper(tbQDFile, areaCode, GlobalQingBiao.gPro.CityCode, projectType, "", xsdCheckPath, isZLGl)).RequireQDXSDCode() == "ZbSourceCode")
                                {
                                    ProjectType = "最低价评分法投标报价";
                                }
                                result = XSDCheckHelper.XsdCheck("", "", "", tbQDFile, "", "", areaCode, ProjectType, projectType, GlobalQingBiao.gPro.CityCode);
                            }
                            else if (!string.IsNullOrEmpty(kzjQDFile) && System.IO.File.Exists(kzjQDFile))
                            {
                                QDName = "最高限价工程量清单";
                                result = XSDCheckHelper.XsdCheck("", "", "", "", "", kzjQDFile, areaCode, ProjectType, projectType, GlobalQingBiao.gPro.CityCode);
                            }
                            //  通过XSD检查
                            if (string.IsNullOrWhiteSpace(result))
                            {
                                return dic;
                            }
                        }
                    }
                }
                #endregion

                #region 【3】单机XSD校验
                // Stage 3 runs only for city codes starting with "3301"; a null CityCode throws
                // here and ends in the catch block below.
                if (GlobalQingBiao.gPro.CityCode.StartsWith("3301"))
                {
                    AlvorioXSDCheck.Extern.FileXSDCheckEx fileCheck = new AlvorioXSDCheck.Extern.FileXSDCheckEx();
                    fileCheck.Reset();

                    fileCheck.SetXmFileName("CloudResources/xsdCheck/5.0/listqdgf_tb.xml");//【不需要改】
                    fileCheck.SetDwgcInfo("4010010506", "标准工程");//【不需要改】
                    // The area argument is wrapped as "1" + areaCode + "01", so areaCode "330102"
                    // becomes "133010201".
                    if (fileCheck.XSDCheckQD(tbQDFile, "1" + areaCode + "01"))
                    {
                        return dic;
                    }
                }
                #endregion

                // This is reached only after every stage has failed; the message wording depends
                // on IsYSQD and is prefixed with the file kind.
                dic["Message"] = QDName + (GlobalQingBiao.gPro.IsYSQD ? "不符合格式，请修改后再上传。" : "格式错误，请修改后，再action");

                dic["Result"] = dic["xsdResult"] = "False";
            }
            catch (Exception Ex)
            {
                // Any exception from any stage, including file access or a missing global project,
                // becomes a failure entry carrying the file kind, message and stack trace instead
                // of propagating.
                dic["Message"] = "计算机XSD格式验证功能报错,请联系管理员检查数据。错误信息为：" + QDName + Environment.NewLine + Ex.Message + Environment.NewLine + Ex.StackTrace;
                dic["Result"] = dic["xsdResult"] = "False";
            }
            return dic;
        }

        /// <summary>
        /// 获取QD版本号
        /// </summary>
        /// <param name="xmlPath"></param>
        /// <returns></returns>
        public string GetZTBFileVersion(string xmlPath)
        {
            XmlNode node;
            string Version;
            string rtnVersion = "";
            try
            {
                //读取文件流
                MemoryStream ms = new MemoryStream(System.IO.File.ReadAllBytes(xmlPath));
                // The whole file is read into memory before parsing.
                XmlDocument docxml = new XmlDocument();
                // A null resolver stops the document from resolving external DTDs or entities
                // during Load.
                docxml.XmlResolver = null;
                docxml.Load(ms);
               // The path is relative to the document, so the root must be BioDataSheet with a
               // BaseInfo child; otherwise the result is "".
               node = docxml.SelectSingleNode("BioDataSheet/BaseInfo");
                if (node != null)
                {
                    // The fallback order is QDWJVersion, then SoftWareVersion, then Version, and
                    // the first nonempty one wins; for example, an empty QDWJVersion with
                    // SoftWareVersion "X" returns "X".
                    Version = node.Attributes["QDWJVersion"] != null ? node.Attributes["QDWJVersion"].Value : "";
                    if (!string.IsNullOrEmpty(Version))
                    {
                        rtnVersion = Version;
                    }
                    else
                    {
                        Version = node.Attributes["SoftWareVersion"] != null ? node.Attributes["SoftWareVersion"].Value : "";
                        if (!string.IsNullOrEmpty(Version))
                        {
                            rtnVersion = Version;
                        }
                        else
                        {
                            rtnVersion = node.Attributes["Version"] != null ? node.Attributes["Version"].Value : "";
                        }
                    }
                }
                return rtnVersion;
            }
            catch (Exception ex)
            {
                // Read or parse errors yield "", the same as missing attributes, so callers cannot
                // tell the two apart.
                Version = "";
                return Version;
            }

        }
        #region 发文XSD检测

        /// <summary>
        /// 获取项目类型Code
        /// </summary>
        /// <param name="InterfaceType"></param>
        /// <param name="xiaQuCode"></param>
        /// <param name="projectType"></param>
        /// <returns></returns>
        public List<QingBiao_Set_XsdCheck> GetXSDCodeLst(string InterfaceType,string xiaQuCode,string projectType = null)
        {
            // Without projectType the filter matches area and an Interface equal to ".xsd" +
            // InterfaceType, so "TB" matches ".xsdTB"; with projectType, Interface is ignored, and
            // the result is a new list that may be empty.
            if (string.IsNullOrEmpty(projectType))
            {
                return listDQXsdCheck.Where(o => o.AreaCode == xiaQuCode && o.Interface == (".xsd" + InterfaceType)).ToList();
            }
            else
            {
                return listDQXsdCheck.Where(o => o.AreaCode == xiaQuCode && o.projectType == projectType).ToList();
            }
         
        }
        #endregion
        /// <summary>
        /// 文件类型
        /// </summary>
        public enum 文件类型
        {
            /// <summary>
            /// The values are numbered explicitly, with 7 to 10 unused and the envelopes starting
            /// at 11, so any integer cast depends on these exact numbers.
            /// </summary>
            招标文件 = 1,
            投标文件 = 2,
            最高限价文件 = 3,
            技术标文件 = 4,
            资格预审文件 = 5,
            资格预审申请文件 = 6,
            招标文件信封 = 11,
            答疑文件信封 = 12,
            最高限价信封 = 13,
            投标文件信封 = 14,
            招标清单文件 = 15,
            投标清单文件 = 16,
            最高限价清单文件 = 17,
            清单单价分析文件 = 18,
            定额单价分析文件 = 19,
            资格申请文件信封 = 20,
            招标文件含清单 = 21,
            最高限价文件含清单 = 22,
            答疑文件含清单 = 23,

        }
    }
}
