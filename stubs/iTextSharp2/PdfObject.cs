// Stand-in for iTextSharp2 (iTextSharp 5 under another name): PDF objects (dictionaries, streams, names, references) over PdfPig's tokens.
using System.Collections.Generic;
using System.Linq;
using UglyToad.PdfPig.Tokens;

namespace iTextSharp2.text.pdf
{
    /// <summary>PDF 对象：PdfPig 的 token，连同它所属的文档和取到它的页</summary>
    public class PdfObject
    {
        internal readonly PdfReader Reader;
        internal readonly int Page;
        internal readonly IToken Token;

        internal PdfObject(PdfReader reader, int page, IToken token)
        {
            Reader = reader;
            Page = page;
            Token = token;
        }

        internal static PdfObject Create(PdfReader reader, int page, IToken token)
        {
            if (token is StreamToken stream) return new PdfStream(reader, page, stream);
            if (token is DictionaryToken dictionary) return new PdfDictionary(reader, page, dictionary);
            if (token is NameToken name) return new PdfName(name.Data);
            if (token is IndirectReferenceToken reference) return new PRIndirectReference(reader, page, reference);
            return token == null ? null : new PdfObject(reader, page, token);
        }

        public bool IsIndirect()
        {
            return Token is IndirectReferenceToken;
        }

        public override string ToString()
        {
            return Token is NumericToken number ? number.Data.ToString() : Token.ToString();
        }
    }

    public class PdfDictionary : PdfObject
    {
        internal readonly DictionaryToken Dictionary;

        internal PdfDictionary(PdfReader reader, int page, DictionaryToken dictionary) : base(reader, page, dictionary)
        {
            Dictionary = dictionary;
        }

        public PdfObject Get(PdfName key)
        {
            IToken value;
            return Dictionary.TryGet((NameToken)key.Token, out value) ? Create(Reader, Page, value) : null;
        }

        public ICollection<PdfName> Keys
        {
            get { return Dictionary.Data.Keys.Select(key => new PdfName(key)).ToList(); }
        }
    }

    /// <summary>流：它的字典（数据由 PdfPig 按页解码，见 PdfImageObject）</summary>
    public class PdfStream : PdfDictionary
    {
        internal PdfStream(PdfReader reader, int page, StreamToken stream) : base(reader, page, stream.StreamDictionary)
        {
        }
    }

    public class PdfName : PdfObject
    {
        public static readonly PdfName RESOURCES = new PdfName("Resources");
        public static readonly PdfName XOBJECT = new PdfName("XObject");
        public static readonly PdfName SUBTYPE = new PdfName("Subtype");
        public static readonly PdfName IMAGE = new PdfName("Image");

        public PdfName(string name) : base(null, 0, NameToken.Create(name))
        {
        }

        public override bool Equals(object obj)
        {
            return obj is PdfName && Token.Equals(((PdfName)obj).Token);
        }

        public override int GetHashCode()
        {
            return Token.GetHashCode();
        }
    }

    /// <summary>间接引用（文档中的对象号）</summary>
    public class PRIndirectReference : PdfObject
    {
        internal PRIndirectReference(PdfReader reader, int page, IndirectReferenceToken reference) : base(reader, page, reference)
        {
        }

        public int Number
        {
            get { return (int)((IndirectReferenceToken)Token).Data.ObjectNumber; }
        }
    }
}
