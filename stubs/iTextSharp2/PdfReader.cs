// Stand-in for iTextSharp2 (iTextSharp 5 under another name): PdfReader opens the PDF with PdfPig.
using UglyToad.PdfPig;

namespace iTextSharp2.text.pdf
{
    public class PdfReader
    {
        internal readonly PdfDocument Document;

        public PdfReader(string filename)
        {
            Document = PdfDocument.Open(System.IO.File.ReadAllBytes(filename));
        }

        public int NumberOfPages
        {
            get { return Document.NumberOfPages; }
        }

        public void Close()
        {
            Document.Dispose();
        }
    }
}
