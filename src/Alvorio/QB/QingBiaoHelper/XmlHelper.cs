/*
 * Wraps an XmlDocument loaded from a file path, from a raw XML string or from an AES-encrypted
 * file, and exposes the document and its source path as public fields. Load failures are
 * swallowed, so callers get an empty document rather than an exception.
 */
using System;
using System.Xml;
using System.IO;
using Alvorio.QB.QingBiaoModel;
using Alvorio.QB.QingBiaoCommon;
using log4net;
namespace Alvorio.QB.QingBiaoHelper
{
    /// <summary>
    /// XML操作类
    /// </summary>
    public class XmlHelper    
    {
        private static log4net.ILog logger = LogManager.GetLogger("XmlHelper");
        public XmlDocument doc;
        public string path;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="spath">XML文档相对路径</param>
        public XmlHelper(string spath, bool bCreate = false)
        {
            path = spath;
            doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                // Passing bCreate true skips loading and leaves doc empty so new content can be
                // built.
                if (!bCreate)
                {
                    doc.Load(path);
                }
            }
            catch { }
        }

        /// <summary>
        /// A call with a single string binds here rather than to the path constructor, because C#
        /// prefers the overload that needs no optional parameter filled in; to load by path, pass
        /// bCreate explicitly.
        /// </summary>
        public XmlHelper(string xmlData)
        {

            path = string.Empty;
            doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.LoadXml(xmlData);
            }
            catch { }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="spath">XML文档物理路径</param>
        /// <param name="_IsAES">是否有标志</param>
        public XmlHelper(string spath,int _IsAES)
        {
            path = spath;
            doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                // Only the value 1 triggers decryption, and any other integer loads the file as
                // plain XML; the whole file text is decrypted and then parsed from the string.
                if (_IsAES == 1)
                {
                    using (StreamReader sr = new StreamReader(spath))
                    {
                        string text = sr.ReadToEnd();
                        string data = new AES().AESDecrypt(text);//解密后的xml内容
                        sr.Close();

                        doc.LoadXml(data);
                    }

                }
                else
                {
                    doc.Load(spath);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged only at debug level, and doc stays empty.
                logger.DebugFormat("读取XML报错："+ex.Message+Environment.NewLine+ex.StackTrace);
            }
        }
    }
}
