/*
 * Holds page, margin and footer options for HTML-to-PDF output using the ExpertPdf page-size type,
 * and declares a COM-visible interface for converting Word and HTML files to PDF. The settings
 * class is a plain state holder: each property reads or writes one private field directly, with no
 * checks or side effects.
 */
using System.Drawing;
using System.Drawing.Imaging;
using ExpertPdf.HtmlToPdf;
using System.Runtime.InteropServices;

namespace Alvorio.Common
{
    /// <summary>
    /// A fresh instance gives A4 portrait, no header, footer or page number, a top margin of 20 and
    /// zero for the other margins, and selectable output.
    /// </summary>
    public class HtmlPrintSetting
    {
        private PdfPageSize m_pageSize = PdfPageSize.A4;
        private bool m_showHeader = false;
        private bool m_showFooter = false;
        private int m_leftMargin = 0;
        private int m_rightMargin = 0;
        /// <summary>
        /// Top is the only margin with a nonzero default.
        /// </summary>
        private int m_topMargin = 20;
        private int m_bottomMargin = 0;
        private bool m_generateSelectablePdf = true;

        private string m_footerText = "";
        private Color m_footerTextColor = Color.Blue;
        private string m_pageNumberText = "";
        private bool m_drawFooterLine = false;
        private bool m_showPageNumber = false;

        private bool m_bIsLandscape = false;

        /// <summary>
        /// The constructor assigns the same values as the field initializers, so changing a default
        /// means editing both places or the constructor's value wins.
        /// </summary>
        public HtmlPrintSetting()
        {
            m_pageSize = PdfPageSize.A4;
            m_showHeader = false;
            m_showFooter = false;
            m_leftMargin = 0;
            m_rightMargin = 0;
            m_topMargin = 20;
            m_bottomMargin = 0;
            m_generateSelectablePdf = true;
            m_footerText = "";
            m_footerTextColor = Color.Blue;
            m_pageNumberText = "";
            m_drawFooterLine = false;
            m_showPageNumber = false;
            m_bIsLandscape = false;
        }

        public PdfPageSize PageSize
        {
            get { return m_pageSize; }
            set { m_pageSize = value; }
        }

        public bool ShowHeader
        {
            get { return m_showHeader; }
            set { m_showHeader = value; }
        }

        public bool ShowFooter
        {
            get { return m_showFooter; }
            set { m_showFooter = value; }
        }

        /// <summary>
        /// Margins accept any int, including negatives, and store it unchanged.
        /// </summary>
        public int LeftMargin
        {
            get { return m_leftMargin; }
            set { m_leftMargin = value; }
        }

        public int RightMargin
        {
            get { return m_rightMargin; }
            set { m_rightMargin = value; }
        }

        public int TopMargin
        {
            get { return m_topMargin; }
            set { m_topMargin = value; }
        }
        public int BottomMargin
        {
            get { return m_bottomMargin; }
            set { m_bottomMargin = value; }
        }
        public bool GenerateSelectablePdf
        {
            get { return m_generateSelectablePdf; }
            set { m_generateSelectablePdf = value; }
        }

        /// <summary>
        /// An empty string is the default, not null, though the setter accepts null.
        /// </summary>
        public string FooterText
        {
            get { return m_footerText; }
            set { m_footerText = value; }
        }
        public Color FooterTextColor
        {
            get { return m_footerTextColor; }
            set { m_footerTextColor = value; }
        }

        public string PageNumberText
        {
            get { return m_pageNumberText; }
            set { m_pageNumberText = value; }
        }
        public bool DrawFooterLine
        {
            get { return m_drawFooterLine; }
            set { m_drawFooterLine = value; }
        }
        public bool ShowPageNumber
        {
            get { return m_showPageNumber; }
            set { m_showPageNumber = value; }
        }

        public bool Landscape
        {
            // Other getters read their fields without `this.`, but the result is the same.
            get { return this.m_bIsLandscape; }
            set { m_bIsLandscape = value; }
        }
    }

    /// <summary>
    /// Marked ComVisible so COM clients can call this interface, not only .NET code.
    /// </summary>
    [ComVisible(true)]
    public interface IConvertToPDF
    {
        /// <summary>
        /// Each method takes a source file path and the path for the PDF it writes.
        /// </summary>
        void ConvertWord2PDF(string docPath, string OutPDFPath);
        void ConvertHtml2PDF(string HtmlPath, string OutPDFPath);
    }
}
