// Stand-in for iTextSharp2 (iTextSharp 5 under another name): page text in content order, extracted by PdfPig.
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

    public static class PdfTextExtractor
    {
        /// <param name="pageNumber">页码，从 1 开始</param>
        public static string GetTextFromPage(PdfReader reader, int pageNumber, ITextExtractionStrategy strategy)
        {
            return strategy.GetText(reader.Document.GetPage(pageNumber));
        }
    }
}
