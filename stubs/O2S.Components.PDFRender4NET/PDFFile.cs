// Stand-in for O2S.Components.PDFRender4NET: renders PDF pages to bitmaps with PDFium (Docnet.Core).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Docnet.Core;
using Docnet.Core.Models;
using Docnet.Core.Readers;

namespace O2S.Components.PDFRender4NET
{
    public class PDFFile : IDisposable
    {
        private readonly byte[] content;
        private readonly int pageCount;

        private PDFFile(byte[] content)
        {
            this.content = content;
            using (IDocReader reader = DocLib.Instance.GetDocReader(content, new PageDimensions(1.0)))
            {
                pageCount = reader.GetPageCount();
            }
        }

        public static PDFFile Open(string fileName)
        {
            return new PDFFile(File.ReadAllBytes(fileName));
        }

        public int PageCount
        {
            get { return pageCount; }
        }

        /// <summary>按分辨率渲染一页（页码从 0 开始），背景为白色</summary>
        public Bitmap GetPageImage(int pageIndex, float dpi)
        {
            using (IDocReader reader = DocLib.Instance.GetDocReader(content, new PageDimensions(dpi / 72.0)))
            using (IPageReader page = reader.GetPageReader(pageIndex))
            {
                int width = page.GetPageWidth();
                int height = page.GetPageHeight();
                byte[] bgra = page.GetImage();
                // PDFium 画在透明底上：与白底合成
                for (int i = 0; i < bgra.Length; i += 4)
                {
                    int alpha = bgra[i + 3];
                    for (int c = 0; c < 3; c++)
                    {
                        bgra[i + c] = (byte)((bgra[i + c] * alpha + 255 * (255 - alpha)) / 255);
                    }
                    bgra[i + 3] = 255;
                }
                Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
                BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                for (int y = 0; y < height; y++)
                {
                    Marshal.Copy(bgra, y * width * 4, data.Scan0 + y * data.Stride, width * 4);
                }
                bitmap.UnlockBits(data);
                return bitmap;
            }
        }

        public void Dispose()
        {
        }
    }
}
