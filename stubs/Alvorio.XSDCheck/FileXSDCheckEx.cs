// Stand-in for the downloaded Alvorio.XSDCheck.dll (单机 XSD 校验): validates a bill file against the schema file it is given.
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace AlvorioXSDCheck.Extern
{
    public class FileXSDCheckEx
    {
        private string xmFileName;
        private string dwgcCode;
        private string dwgcName;

        private string LastError;

        public void Reset()
        {
            xmFileName = null;
            dwgcCode = null;
            dwgcName = null;
            LastError = "";
        }

        /// <summary>校验所用的模式文件（相对程序目录）</summary>
        public void SetXmFileName(string xmFileName)
        {
            this.xmFileName = xmFileName;
        }

        /// <summary>单位工程编码与名称</summary>
        public void SetDwgcInfo(string code, string name)
        {
            dwgcCode = code;
            dwgcName = name;
        }

        /// <summary>按模式文件校验清单文件；qdCode 为清单规范编码（记在错误里）</summary>
        public bool XSDCheckQD(string qdFile, string qdCode)
        {
            LastError = "";
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.ValidationType = ValidationType.Schema;
                settings.Schemas.Add(null, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, xmFileName));
                settings.ValidationEventHandler += (s, e) => LastError += qdCode + "：" + e.Message + Environment.NewLine;
                using (XmlReader reader = XmlReader.Create(qdFile, settings))
                {
                    while (reader.Read())
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                LastError += ex.Message;
            }
            return LastError == "";
        }
    }
}
