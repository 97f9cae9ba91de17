// Stand-in for iTextSharp2 (iTextSharp 5 under another name): image XObjects of a page, decoded by PdfPig into System.Drawing images.
using System.Drawing;
using System.IO;
using System.Linq;
using UglyToad.PdfPig.Content;

namespace iTextSharp2.text.pdf.parser
{
    /// <summary>平移矩阵</summary>
    public class Matrix
    {
        public Matrix(float tx, float ty)
        {
        }
    }

    public class ImageRenderInfo
    {
        private readonly PRIndirectReference reference;

        private ImageRenderInfo(PRIndirectReference reference)
        {
            this.reference = reference;
        }

        public static ImageRenderInfo CreateForXObject(Matrix ctm, PRIndirectReference reference, PdfDictionary colorSpaceDictionary)
        {
            return new ImageRenderInfo(reference);
        }

        public PdfImageObject GetImage()
        {
            return new PdfImageObject((PdfStream)PdfReader.GetPdfObject(reference));
        }
    }

    public class PdfImageObject
    {
        private readonly PdfStream stream;

        internal PdfImageObject(PdfStream stream)
        {
            this.stream = stream;
        }

        /// <summary>在取到它的那一页上由 PdfPig 解码：能转成 PNG 的转成 PNG，否则是原样的数据（JPEG 等）</summary>
        public Image GetDrawingImage()
        {
            IPdfImage image = stream.Reader.Document.GetPage(stream.Page).GetImages().First(i => i.ImageDictionary.Equals(stream.Dictionary));
            byte[] bytes;
            if (!image.TryGetPng(out bytes))
            {
                bytes = image.RawMemory.ToArray();
            }
            return Image.FromStream(new MemoryStream(bytes));
        }
    }
}
