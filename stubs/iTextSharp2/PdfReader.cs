// Stand-in for iTextSharp2 (iTextSharp 5 under another name): PdfReader opens the PDF with PdfPig and hands out its page dictionaries and objects.
using System.Linq;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Tokens;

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

        /// <summary>页面字典（含从页树继承的资源）</summary>
        public PdfDictionary GetPageN(int pageNum)
        {
            DictionaryToken page = Document.GetPage(pageNum).Dictionary;
            DictionaryToken node = page;
            IndirectReferenceToken parent;
            while (!page.ContainsKey(NameToken.Resources) && node.TryGet(NameToken.Parent, out parent))
            {
                node = (DictionaryToken)Document.Structure.GetObject(parent.Data).Data;
                IToken resources;
                if (node.TryGet(NameToken.Resources, out resources))
                {
                    page = page.With(NameToken.Resources, resources);
                }
            }
            return new PdfDictionary(this, pageNum, page);
        }

        /// <summary>间接引用取出所指的对象，其他对象原样返回</summary>
        public static PdfObject GetPdfObject(PdfObject obj)
        {
            while (obj is PRIndirectReference)
            {
                obj = PdfObject.Create(obj.Reader, obj.Page, obj.Reader.Document.Structure.GetObject(((IndirectReferenceToken)obj.Token).Data).Data);
            }
            return obj;
        }

        /// <param name="idx">对象号</param>
        public PdfObject GetPdfObject(int idx)
        {
            return PdfObject.Create(this, 0, Document.Structure.GetObject(Document.Structure.CrossReferenceTable.ObjectOffsets.Keys.First(r => r.ObjectNumber == idx)).Data);
        }

        public void Close()
        {
            Document.Dispose();
        }
    }
}
