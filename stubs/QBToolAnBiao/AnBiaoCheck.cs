// Stand-in for QBToolAnBiao.dll (the vendor's AnBiao plug-in that Service_DownQBToolAnBiao downloads into Dll\): checks the
// technical documents (Word 2003 XML) against the rules of the area's format file and writes each fault to check_point_error.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Newtonsoft.Json.Linq;

namespace QBToolAnBiao
{
    /// <summary>
    /// 暗标检查插件：宿主经反射调用 ExecuteByJson / ExecuteByJson_List，参数为 AnBiaoJson
    /// </summary>
    public class AnBiaoCheck
    {
        private const string W = "http://schemas.microsoft.com/office/word/2003/wordml";

        /// <summary>解析格式文件的一行：类型|名称|要求|参数</summary>
        private class Rule
        {
            public string Type, Name, Requirement, Param;
        }

        /// <summary>一处错误</summary>
        private class Fault
        {
            public Rule Rule;
            public string Doc, Section, Summary, Detail;
            public int Line, Run;
        }

        public string ExecuteByJson(string json)
        {
            JObject arg = JObject.Parse(json);
            string formatPath = (string)arg["anbiaoFormatPath"];
            switch ((string)arg["MethodName"])
            {
                case "isAnbiaoFormatFileExist":
                    return File.Exists(formatPath) ? "1" : "0";
                case "GetCheckListCount":
                    return ReadRules(formatPath).Count.ToString();
                case "YHWordFormat":
                    return Format((string)arg["file"], ReadRules(formatPath), (string)arg["DanWeiName"]);
            }
            return null;
        }

        public Dictionary<string, string> ExecuteByJson_List(string json)
        {
            JObject arg = JObject.Parse(json);
            List<Rule> rules = ReadRules((string)arg["anbiaoFormatPath"]);
            switch ((string)arg["MethodName"])
            {
                case "GetCheckList":
                    return rules.ToDictionary(r => r.Type, r => r.Name);
                case "GetCheckListRequirement":
                    return rules.ToDictionary(r => r.Name, r => r.Requirement);
                case "GetCheckListResult":
                    string[] files = arg["filePath"] == null || arg["filePath"].Type == JTokenType.Null ? new string[0] : arg["filePath"].ToObject<string[]>();
                    List<Fault> faults = new List<Fault>();
                    foreach (string file in files)
                    {
                        faults.AddRange(Check(file, rules, (string)arg["DanWeiName"]));
                    }
                    Save(faults);
                    return rules.ToDictionary(r => r.Type, r => faults.Any(f => f.Rule == r) ? "1" : "0");
            }
            return null;
        }

        /// <summary>
        /// 早期的入口（001 ReflectionFunction 调用）：按方法返回字符串或列表
        /// </summary>
        public object ExecMethod(string json)
        {
            return (object)ExecuteByJson(json) ?? ExecuteByJson_List(json);
        }

        private static List<Rule> ReadRules(string formatPath)
        {
            return File.ReadAllLines(formatPath, Encoding.UTF8)
                .Select(l => l.Trim())
                .Where(l => l != "" && !l.StartsWith("#"))
                .Select(l => l.Split('|'))
                .Select(p => new Rule { Type = p[0].Trim(), Name = p[1].Trim(), Requirement = p.Length > 2 ? p[2].Trim() : "", Param = p.Length > 3 ? p[3].Trim() : "" })
                .ToList();
        }

        private static XmlNamespaceManager Ns(XmlDocument doc)
        {
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("w", W);
            return ns;
        }

        /// <summary>
        /// 按各规则检查一个文档（段落按正文顺序从 1 编号，页眉页脚记为第 0 段）
        /// </summary>
        private static List<Fault> Check(string file, List<Rule> rules, string dwName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlNamespaceManager ns = Ns(doc);
            string docName = Path.GetFileName(file);
            List<Fault> faults = new List<Fault>();
            string section = "";
            int line = 0;
            Action<Rule, int, string, string> add = (rule, run, summary, detail) =>
                faults.Add(new Fault { Rule = rule, Doc = docName, Line = line, Run = run, Section = section, Summary = summary, Detail = detail });
            Rule font = rules.FirstOrDefault(r => r.Type == "font");
            Rule size = rules.FirstOrDefault(r => r.Type == "fontSize");
            Rule color = rules.FirstOrDefault(r => r.Type == "fontColor");
            Rule image = rules.FirstOrDefault(r => r.Type == "image");
            Rule headerFooter = rules.FirstOrDefault(r => r.Type == "headerFooter");
            Rule name = rules.FirstOrDefault(r => r.Type == "dwName");
            string plainName = Regex.Replace(dwName ?? "", @"\s", "");

            if (headerFooter != null)
            {
                foreach (XmlNode hf in doc.SelectNodes("//w:hdr | //w:ftr", ns))
                {
                    string kind = hf.LocalName == "hdr" ? "页眉" : "页脚";
                    add(headerFooter, 0, kind + "：" + hf.InnerText.Trim(), "文档设置了" + kind);
                }
            }

            foreach (XmlNode p in doc.SelectNodes("//w:body//w:p[not(ancestor::w:hdr) and not(ancestor::w:ftr)]", ns))
            {
                line++;
                string text = string.Concat(p.SelectNodes(".//w:t", ns).Cast<XmlNode>().Select(t => t.InnerText));
                Match m = Regex.Match(text, @"^\s*(\d+(\.\d+)*)[\s、.．]");
                if (m.Success)
                {
                    section = m.Groups[1].Value;
                }
                int run = 0;
                foreach (XmlNode r in p.SelectNodes(".//w:r", ns))
                {
                    run++;
                    string runText = string.Concat(r.SelectNodes("w:t", ns).Cast<XmlNode>().Select(t => t.InnerText));
                    XmlElement fonts = (XmlElement)r.SelectSingleNode("w:rPr/w:rFonts", ns);
                    string fontName = fonts == null ? "" : (fonts.GetAttribute("fareast", W) != "" ? fonts.GetAttribute("fareast", W) : fonts.GetAttribute("ascii", W));
                    if (font != null && fontName != "" && fontName != font.Param)
                    {
                        add(font, run, "字体：" + fontName, "第" + line + "段第" + run + "处文字“" + runText + "”的字体为" + fontName + "，应为" + font.Param);
                    }
                    XmlElement sz = (XmlElement)r.SelectSingleNode("w:rPr/w:sz", ns);
                    decimal halfPoints;
                    if (size != null && sz != null && decimal.TryParse(sz.GetAttribute("val", W), out halfPoints) && halfPoints / 2 != decimal.Parse(size.Param))
                    {
                        add(size, run, "字号：" + (halfPoints / 2) + "磅", "第" + line + "段第" + run + "处文字“" + runText + "”的字号为" + (halfPoints / 2) + "磅，应为" + size.Param + "磅");
                    }
                    XmlElement c = (XmlElement)r.SelectSingleNode("w:rPr/w:color", ns);
                    string colorValue = c == null ? "auto" : c.GetAttribute("val", W);
                    if (color != null && colorValue != "auto" && !colorValue.Equals(color.Param, StringComparison.OrdinalIgnoreCase))
                    {
                        add(color, run, "颜色：" + colorValue, "第" + line + "段第" + run + "处文字“" + runText + "”的颜色为" + colorValue + "，应为" + color.Param);
                    }
                    if (image != null && r.SelectSingleNode(".//w:pict | .//w:drawing", ns) != null)
                    {
                        add(image, run, "图片", "第" + line + "段第" + run + "处插入了图片");
                    }
                }
                if (name != null && plainName != "" && Regex.Replace(text, @"\s", "").Contains(plainName))
                {
                    add(name, 0, "投标人名称：" + dwName, "第" + line + "段出现投标人名称“" + dwName + "”");
                }
            }
            return faults;
        }

        /// <summary>
        /// 检查结果写入宿主程序目录下的 AnBiao.db（每次检查先清空上次的结果）
        /// </summary>
        private static void Save(List<Fault> faults)
        {
            string dbPath = AppDomain.CurrentDomain.BaseDirectory + "AnBiao.db";
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + dbPath))
            {
                conn.Open();
                using (SQLiteTransaction tran = conn.BeginTransaction())
                {
                    Exec(conn, "CREATE TABLE IF NOT EXISTS check_point_error (checkpoint_id INTEGER PRIMARY KEY AUTOINCREMENT, cp_type TEXT, cp TEXT, requirement TEXT, "
                        + "doc_name TEXT, section_index TEXT, line INTEGER, run INTEGER, error_summary TEXT, error_desc TEXT, check_date TEXT)");
                    Exec(conn, "DELETE FROM check_point_error");
                    string date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    foreach (Fault f in faults)
                    {
                        Exec(conn, "INSERT INTO check_point_error (cp_type, cp, requirement, doc_name, section_index, line, run, error_summary, error_desc, check_date) "
                            + "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
                            f.Rule.Type, f.Rule.Name, f.Rule.Requirement, f.Doc, f.Section, f.Line, f.Run, f.Summary, f.Detail, date);
                    }
                    tran.Commit();
                }
            }
        }

        private static void Exec(SQLiteConnection conn, string sql, params object[] values)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                }
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 按解析格式整理文档：统一字体、字号、颜色，去掉图片、页眉页脚，投标人名称换成 *；另存到 YHFormat\ 下，返回新文件
        /// </summary>
        private static string Format(string file, List<Rule> rules, string dwName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlNamespaceManager ns = Ns(doc);
            Func<string, string> param = type => rules.Where(r => r.Type == type).Select(r => r.Param).FirstOrDefault();
            foreach (XmlElement r in doc.SelectNodes("//w:r", ns))
            {
                XmlElement rPr = (XmlElement)r.SelectSingleNode("w:rPr", ns) ?? (XmlElement)r.PrependChild(doc.CreateElement("w", "rPr", W));
                if (param("font") != null)
                {
                    SetProperty(doc, rPr, "rFonts", "fareast", param("font"));
                    SetProperty(doc, rPr, "rFonts", "ascii", param("font"));
                }
                if (param("fontSize") != null)
                {
                    SetProperty(doc, rPr, "sz", "val", (decimal.Parse(param("fontSize")) * 2).ToString());
                }
                if (param("fontColor") != null)
                {
                    SetProperty(doc, rPr, "color", "val", param("fontColor"));
                }
            }
            string removed = (param("image") != null ? "//w:pict | //w:drawing" : "") + (param("headerFooter") != null ? (param("image") != null ? " | " : "") + "//w:hdr | //w:ftr" : "");
            if (removed != "")
            {
                foreach (XmlNode node in doc.SelectNodes(removed, ns).Cast<XmlNode>().ToList())
                {
                    node.ParentNode.RemoveChild(node);
                }
            }
            if (param("dwName") != null && !string.IsNullOrEmpty(dwName))
            {
                foreach (XmlNode t in doc.SelectNodes("//w:t", ns))
                {
                    t.InnerText = t.InnerText.Replace(dwName, new string('*', dwName.Length));
                }
            }
            string dir = Path.Combine(Path.GetDirectoryName(file), "YHFormat");
            Directory.CreateDirectory(dir);
            string newFile = Path.Combine(dir, Path.GetFileName(file));
            doc.Save(newFile);
            return newFile;
        }

        private static void SetProperty(XmlDocument doc, XmlElement rPr, string name, string attribute, string value)
        {
            XmlElement e = (XmlElement)rPr.SelectSingleNode("*[local-name()='" + name + "']") ?? (XmlElement)rPr.AppendChild(doc.CreateElement("w", name, W));
            e.SetAttribute(attribute, W, value);
        }
    }
}
