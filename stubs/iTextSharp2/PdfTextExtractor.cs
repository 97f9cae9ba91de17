// Stand-in for iTextSharp2 (iTextSharp 5 under another name): page text in content order or by position, extracted by PdfPig.
using System;
using System.Linq;
using System.Text;
using iTextSharp2.text.pdf.parser;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace iTextSharp2.text.pdf.parser
{
    /// <summary>文本提取策略</summary>
    public interface ITextExtractionStrategy
    {
        string GetText(Page page);
    }

    /// <summary>按内容流的顺序提取文本，行间换行</summary>
    public class SimpleTextExtractionStrategy : ITextExtractionStrategy
    {
        public string GetText(Page page)
        {
            return ContentOrderTextExtractor.GetText(page);
        }
    }

    /// <summary>按位置提取文本：自上而下分行，行内自左向右</summary>
    public class LocationTextExtractionStrategy : ITextExtractionStrategy
    {
        public string GetText(Page page)
        {
            StringBuilder text = new StringBuilder();
            double? line = null;
            foreach (Word word in page.GetWords().OrderByDescending(w => Math.Round(w.BoundingBox.Bottom)).ThenBy(w => w.BoundingBox.Left))
            {
                double bottom = Math.Round(word.BoundingBox.Bottom);
                if (line != null)
                {
                    text.Append(line == bottom ? " " : "\n");
                }
                text.Append(word.Text);
                line = bottom;
            }
            return text.ToString();
        }
    }

    public static class PdfTextExtractor
    {
        /// <param name="pageNumber">页码，从 1 开始</param>
        public static string GetTextFromPage(PdfReader reader, int pageNumber, ITextExtractionStrategy strategy)
        {
            return strategy.GetText(reader.Document.GetPage(pageNumber));
        }
    }
}
