// Stand-in for ExpertPdf.HtmlToPdf: only the page-size enum that Alvorio.Common.HtmlPrintSetting names.
namespace ExpertPdf.HtmlToPdf
{
    public enum PdfPageSize { A4 }
}
