/*
 * Decides whether an XML file is of a given kind by loading it and looking for at least one
 * element with a fixed tag name. Any load or parse failure is logged with its message and stack
 * trace, and the check then returns false.
 */
using Alvorio.ZTBIntelligentEvaluation.Common;
using System;
using System.Xml;

namespace Alvorio.ZTBIntelligentEvaluation.Util
{
    public class CheckUtil
    {
        public bool CheckIsZhaoBiaoFile(string zbFilePath)
        {
            try
            {
                XmlDocument xd = new XmlDocument();
                xd.Load(zbFilePath);
                XmlNodeList xn = xd.GetElementsByTagName("招标文件信息");
                // GetElementsByTagName searches the whole document, so a matching element at any
                // depth counts.
                if (xn.Count > 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Common.Log.Write2LogFiles("判断招标文件是通过报异常:" + ex.Message + Environment.NewLine + "堆栈:" + ex.StackTrace);
            }

            // This covers both a parsed file without the tag and a file that failed to load.
            return false;
        }

        public bool CheckIsDaYiFile(string dyFilePath)
        {
            try
            {
                XmlDocument xd = new XmlDocument();
                xd.Load(dyFilePath);
                XmlNodeList xn = xd.GetElementsByTagName("投标信息");
                if (xn.Count > 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Common.Log.Write2LogFiles("判断打印文件是否成功通过报异常:" + ex.Message + Environment.NewLine + "堆栈:" + ex.StackTrace);
            }

            return false;
        }
    }
}
