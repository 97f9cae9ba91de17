using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Alvorio.XSDHelper.Bizlogic
{
    /// <summary>
    /// 清单XSD校验：XSD由XSD下载服务放在程序目录下（或 xsdCheckPath 下）的 地区编码\清单版本\规范编码.xsd，
    /// 清单文件（BioDataSheet）按其版本（BaseInfo@QDWJVersion）与规范编码取对应的XSD校验
    /// </summary>
    public class XSDCheckHelper
    {
        /// <summary>
        /// 预算清单（未写明规范编码的清单）所用的规范编码
        /// </summary>
        private const string YSQDCode = "YSQD";

        /// <summary>
        /// 按清单自身的规范编码 qdCode 校验清单文件，通过返回 true
        /// </summary>
        public static bool ChecXSD(string areaCode, string qdFilePath, string qdType, string qdCode, string cityCode, string xsdCheckPath, string projectType)
        {
            return Check(qdFilePath, areaCode, qdCode, xsdCheckPath).Count == 0;
        }

        /// <summary>
        /// 是否标准清单：BaseInfo 上写明了所依的规范编码（XSDCode）
        /// </summary>
        public static bool JudgeQD(string qdFile)
        {
            XmlElement info = BaseInfo(qdFile);
            return info != null && !string.IsNullOrEmpty(info.GetAttribute("XSDCode"));
        }

        /// <summary>
        /// 预算清单：招标、投标清单都按地区的预算清单规范校验；返回错误，空串为通过
        /// </summary>
        public static string XsdCheck(string zbQDFile, string tbQDFile, string areaCode)
        {
            List<string> errors = Check(zbQDFile, areaCode, YSQDCode, "");
            errors.AddRange(Check(tbQDFile, areaCode, YSQDCode, ""));
            return string.Join(Environment.NewLine, errors);
        }

        /// <summary>
        /// 按规范编码 checkCode 校验给出的招标、投标、控制价清单；返回错误（出错的节点与原因），空串为通过
        /// </summary>
        public static string XsdCheck(string zbFile, string zbQDFile, string tbFile, string tbQDFile, string kzjFile, string kzjQDFile,
            string areaCode, string checkCode, string projectType, string cityCode)
        {
            List<string> errors = new List<string>();
            foreach (string qdFile in new[] { zbQDFile, tbQDFile, kzjQDFile })
            {
                if (!string.IsNullOrEmpty(qdFile))
                {
                    errors.AddRange(Check(qdFile, areaCode, checkCode, ""));
                }
            }
            return string.Join(Environment.NewLine, errors);
        }

        /// <summary>
        /// 清单文件的 BioDataSheet/BaseInfo；不是清单文件时为 null
        /// </summary>
        internal static XmlElement BaseInfo(string qdFile)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(qdFile);
                return doc.SelectSingleNode("BioDataSheet/BaseInfo") as XmlElement;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 清单版本：QDWJVersion，没有时取 SoftWareVersion，再取 Version
        /// </summary>
        internal static string QDVersion(XmlElement info)
        {
            foreach (string name in new[] { "QDWJVersion", "SoftWareVersion", "Version" })
            {
                if (info != null && !string.IsNullOrEmpty(info.GetAttribute(name)))
                {
                    return info.GetAttribute(name);
                }
            }
            return "";
        }

        private static List<string> Check(string qdFile, string areaCode, string code, string xsdCheckPath)
        {
            XmlElement info = BaseInfo(qdFile);
            if (info == null)
            {
                return new List<string> { "不是清单文件：" + qdFile };
            }
            string xsdFile = (string.IsNullOrEmpty(xsdCheckPath) ? AppDomain.CurrentDomain.BaseDirectory : xsdCheckPath)
                + areaCode + "\\" + QDVersion(info) + "\\" + code + ".xsd";
            if (!File.Exists(xsdFile))
            {
                return new List<string> { "缺少XSD文件：" + xsdFile };
            }
            using (Stream stream = File.OpenRead(xsdFile))
            {
                return new List<string>(new CheckCJZXsd().XsdCheck(qdFile, stream));
            }
        }
    }
}
