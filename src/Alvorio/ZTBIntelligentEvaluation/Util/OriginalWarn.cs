/*
 * Finds warning passages in a bid section's tender PDF and returns each one with a page label and
 * a sequence number. The parameterless GetOriginalWarnInfo looks up the section's technical file
 * record through the helper's database access, builds a path under the application startup folder,
 * and calls the path-based overload with the pattern "警告：". That overload extracts each page's
 * text and removes line breaks and a leading page number. For each matching page it uses
 * CutContent to split the text into clauses and keeps only the clauses that match again.
 */
using Alvorio.ZTBIntelligentEvaluation.Common;
using Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using iTextSharp2.text.pdf;
using iTextSharp2.text.pdf.parser;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace Alvorio.ZTBIntelligentEvaluation.Util
{
    /// <summary>
    /// 错误信息识别
    /// </summary>
    public class OriginalWarn
    {
        /// <summary>
        /// Set once by the constructor; its DBOptBase runs the technical-file query in the
        /// parameterless overload.
        /// </summary>
        private ZTBIntelEvalHelper ztbHelper;

        public OriginalWarn(ZTBIntelEvalHelper helper)
        {
            ztbHelper = helper;
        }

        #region PDF获取原始警示信息
        /// <summary>
        /// 获取标段原始警示内容
        /// </summary>
        /// <param name="PdfPath">pdf路径</param>
        /// <param name="KeyWords">匹配文本</param>
        /// <returns></returns>
        public List<OriginalWarnEntity> GetOriginalWarnInfo(string PdfPath,string KeyWords)
        {
            List<OriginalWarnEntity> listEntity = new List<OriginalWarnEntity>();
            PdfReader reader = new PdfReader(PdfPath);
            int count = reader.NumberOfPages;
            // The reader's pages are 1-based, so the loop runs from 1 to NumberOfPages inclusive.
            for (int i = 1; i <= count; i++)
            {
                //从第一页开始读取标段书信息 
                ITextExtractionStrategy strategy = new SimpleTextExtractionStrategy();
                // Removing line breaks rejoins wrapped lines, so a keyword broken across lines can
                // still match, and CutContent then splits only on punctuation.
                string str = PdfTextExtractor.GetTextFromPage(reader, i, strategy).Replace("\n", "").Replace("\r", "");
                // Drops as many leading characters as the page number has digits; for page 12 the
                // first two characters go. Text shorter than that is left as it is.
                if (str.Length >= i.ToString().Length)
                {
                    //PDF文件最前边加了页码，所以截取后判断
                    str = str.Substring(i.ToString().Length);
                }

                // KeyWords is used as a regular expression pattern, so any metacharacters in it
                // take effect; Singleline lets '.' also match across the joined text.
                Regex regex = new Regex(KeyWords, RegexOptions.Singleline);
                if (regex.IsMatch(str))
                {
                    List<string> cutStrList = CutContent(str);
                    foreach (string cutStr in cutStrList)
                    {
                        // Only clauses that match again become entries, so a match that CutContent
                        // splits across two clauses produces no entry.
                        if (regex.IsMatch(cutStr))
                        { 
                            OriginalWarnEntity entity = new OriginalWarnEntity();
                            entity.PageNo = "第" + i.ToString() + "页";
                            entity.Details = cutStr;
                            listEntity.Add(entity);
                        }
                       
                    }
                    
                }
            }

            reader.Close();

            return listEntity;
        }

        /// <summary>
        /// 获取标段原始警示内容
        /// </summary>
        /// <returns></returns>
        public List<OriginalWarnEntity> GetOriginalWarnInfo()
        {
            List<OriginalWarnEntity> listEntity = new List<OriginalWarnEntity>();
            // Appended to the query as an extra condition, so only records with Status '1' for the
            // current section are returned.
            string sql = @" and Status='1'";
            List<PingBiao_ZB_TechFile> list = PingBiao_ZB_TechFile.QueryList(ztbHelper.DBOptBase, sql, new DBCmdParameter[] {
                new DBCmdParameter
                {
                    FieldName = "BiaoDuanGuid",
                    DbType = DbType.String,
                    Value = ZTBIntelligentEvaluationGlobalCache.Instance.BiaoDuanGuid
                }
            });
            // When several records match, only the first is read; with none, the result stays
            // empty.
            if (list.Count > 0)
            {
                // Substring(1) drops the stored path's first character before it is appended to
                // the startup path; an empty FilePath would throw here.
                string PdfPath = ZTBIntelligentEvaluationGlobalCache.Instance.AppStartupPath + list[0].FilePath.Substring(1);
                listEntity = GetOriginalWarnInfo(PdfPath, "警告：");
            }

            // Numbers entries from 1, in page order and then in clause order within a page.
            for (int i = 0; i < listEntity.Count; i++)
            {
                listEntity[i].Xu = i + 1;
            }

            return listEntity;
        }

        /// <summary>
        /// Splits page text into clauses, testing for markers in a fixed order: "警告：", then "投标人",
        /// "其中", "内含". Example: "警告：投标人A；投标人B。" splits on '。' into "警告：投标人A；投标人B" and "". The first
        /// piece splits on '；' and then on '：', giving "警告", "投标人A" and "投标人B". The empty piece is
        /// added as it is, and the caller's second match filters it out.
        /// </summary>
        private List<string> CutContent(string content)
        {
            List<string> retList = new List<string>();
            if (content.Contains("警告："))
            {
                string[] strs = content.Split(new char[] { '。' });
                foreach (string str in strs)
                {
                    if (str.Contains("投标人"))
                    {
                        string[] subStrs = str.Split(new char[] { '；' });
                        foreach (string subStr in subStrs)
                        {
                            if (subStr.Contains("投标人"))
                            {
                                string[] subSubStrs = subStr.Split(new char[] { '：' });
                                foreach (string str2 in subSubStrs)
                                {
                                    retList.Add(str2);
                                }
                            }
                            else if (subStr.Contains("投标人"))
                            {
                                string[] subSubStrs = subStr.Split(new char[] { ':' });
                                foreach (string str2 in subSubStrs)
                                {
                                    retList.Add(str2);
                                }
                            }
                            else
                            {
                                retList.Add(subStr);
                            }
                        }
                    }
                    else if (str.Contains("其中"))
                    {
                        // Sentences containing "其中" are split on the full-width colon.
                        string[] subStrs = str.Split(new char[] { '：' });
                        foreach (string subStr in subStrs)
                        {
                            retList.Add(subStr);
                        }
                    }
                    else if (str.Contains("内含"))
                    {
                        // Sentences containing "内含" are split on the ASCII colon instead.
                        string[] subStrs = str.Split(new char[] { ':' });
                        foreach (string subStr in subStrs)
                        {
                            retList.Add(subStr);
                        }
                    }
                    else
                    {
                        retList.Add(str);
                    }
                }
            }
            else if (content.Contains("投标人"))
            {
                // Without the warning marker, the whole text is split first on '；' instead of '。'.
                string[] strs = content.Split(new char[] { '；' });
                foreach (string str in strs)
                {
                    if (str.Contains("投标人"))
                    {
                        string[] subStrs = str.Split(new char[] { '：' });
                        foreach (string str2 in subStrs)
                        {
                            retList.Add(str2);
                        }
                    }
                    else if (str.Contains("投标人"))
                    {
                        string[] subStrs = str.Split(new char[] { ':' });
                        foreach (string str2 in subStrs)
                        {
                            retList.Add(str2);
                        }
                    }
                    else
                    {
                        retList.Add(str);
                    }
                }
            }
            else if (content.Contains("其中"))
            {
                string[] strs = content.Split(new char[] { '：' });
                foreach (string str in strs)
                {
                    retList.Add(str);
                }
            }
            else if (content.Contains("内含"))
            {
                string[] strs = content.Split(new char[] { ':' });
                foreach (string str in strs)
                {
                    retList.Add(str);
                }
            }
            else 
            {
                // Text with none of the markers comes back as a single clause.
                retList.Add(content);
            }
            return retList;
        }

        #endregion
    }
}
