/*
 * Resizes images to a fixed target width and combines image files into a PDF with iTextSharp, one
 * image per page. ConvertToPDF first resizes every source whose width differs from dWidth by
 * passing it to CompressImageToSameWidth, which writes a copy prefixed "Bz" into bzPicsFolder. It
 * then builds the PDF from a list holding either the original path or that copy. CompressImage is
 * a standalone resize that reports failure by logging and returning false, while
 * CompressImageToSameWidth rethrows.
 */
using System;
using System.IO;
using System.Web;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Alvorio.ZTBIntelligentEvaluation.Common;

using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Alvorio.QB.ZLGLPicConvert
{
    public class PicConvert
    {

        /// <summary>
        /// Image IMG图片制作缩略图，按指定宽度等比缩放，保存为原图格式                         
        /// </summary>
        /// <param name="sFile">原图片</param>         
        /// <param name="dFile">缩略图存放地址</param>         
        /// <param name="dWidth">指定的宽度</param>         
        /// <param name="dHeight">指定的高度</param>
        /// 
        public bool CompressImage(string sFile, string dFile, int dWidth, int dHeight)
        {
            System.Drawing.Image sourceImg = System.Drawing.Image.FromFile(sFile);
            System.Drawing.Imaging.ImageFormat imgFormat = sourceImg.RawFormat;
            int sWidth = sourceImg.Width;
            int sHeight = sourceImg.Height;
            int dWid = 0;
            int dHei = 0;
            Bitmap outBmp = null;

            dWid = dWidth;
            // Height keeps the source aspect ratio with integer division, for example a 800x600
            // source and dWidth 400 gives 400*600/800 = 300; any fraction is dropped.
            dHei = dWidth * sHeight / sWidth;

            outBmp = new Bitmap(dWid, dHei);
            Graphics g = Graphics.FromImage(outBmp);
            //清空画布并以透明背景色填充 
            g.Clear(Color.Transparent);

            //此三项目根据需要进行修改 主要目的是达到缩略图的清晰度 
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;

            //将源图片高质量显示在指定大小的画布上 
            System.Drawing.Rectangle rec = new System.Drawing.Rectangle(0, 0, dWid, dHei);
            g.DrawImage(sourceImg, rec, 0, 0, sWidth, sHeight, GraphicsUnit.Pixel);
            //释放工作对象 
            sourceImg.Dispose();
            // Source and graphics are released before saving, so only outBmp remains and is freed
            // in finally on both success and failure.
            g.Dispose();

            try
            {
                using (FileStream fs = File.Create(dFile))
                {
                    // Saving with the source RawFormat keeps the output in the same image format
                    // as the input.
                    outBmp.Save(fs, imgFormat);
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Write2LogFiles("CompressImage failed:" + ex.Message + Environment.NewLine + ex.StackTrace);
                return false;
            }
            finally
            {
                outBmp.Dispose();
            }
        }

        /// <summary>
        /// 调用此函数后请刪除jpgFiles中jpg临时文件
        /// </summary>
        /// <param name="sourceFiles"></param>
        /// <param name="pdfFile"></param>
        public void ConvertToPDF(string[] sourceFiles,string bzPicsFolder, int dWidth, int dHeight, string pdfFile)
        {
            string dFileName = "";
            iTextSharp.text.Image image = null;
            try
            {
                //压缩图片
                string[] picFiles = new string[sourceFiles.Length];
                // picFiles[i] lines up with sourceFiles[i], so the PDF pages keep the input order.
                for (int i = 0; i < sourceFiles.Length; i++)
                {
                    string sFile = sourceFiles[i];

                    using (System.Drawing.Image sourceImg = System.Drawing.Image.FromFile(sFile))
                    {
                        int sWidth = sourceImg.Width;
                        // A source already at the target width goes into the PDF from its original
                        // path, and no Bz copy is written for it.
                        if (sWidth == dWidth)
                        {
                            picFiles[i] = sFile;
                            continue;
                        }else
                        {
                            // The copy is named "Bz" plus the source file name inside
                            // bzPicsFolder, so two sources with the same file name in different
                            // folders map to the same output path.
                            dFileName = bzPicsFolder + "\\Bz" + System.IO.Path.GetFileName(sFile);
                            CompressImageToSameWidth(sourceImg, dFileName, dWidth, dHeight);
                        }
                        
                        picFiles[i] = dFileName;
                    }

                }

                //创建pdf
                iTextSharp.text.Document pdfDoc = new iTextSharp.text.Document();
                using (FileStream file = new FileStream(pdfFile, FileMode.Create, FileAccess.ReadWrite))
                {
                    PdfWriter pdfWriter = PdfWriter.GetInstance(pdfDoc, file);
                    pdfDoc.Open();
                    for (int j = 0; j < picFiles.Length; j++)
                    {
                        image = iTextSharp.text.Image.GetInstance(picFiles[j]);
                        image.ScalePercent(75f);
                        // The page is sized to the image at 75 percent, matching ScalePercent
                        // above, so with zero margins the image fills the page; an 800x600 image
                        // gives a 600x450 page.
                        pdfDoc.SetPageSize(new iTextSharp.text.Rectangle(0, 0, image.Width * 0.75f, image.Height * 0.75f));
                        pdfDoc.SetMargins(0, 0, 0, 0);
                        image.Alignment = Element.ALIGN_CENTER;
                        // Page size and margins are set before NewPage so that the new page takes
                        // them.
                        pdfDoc.NewPage();
                        pdfDoc.Add(image);
                    }
                    // Closing the document inside the using block writes out the PDF before the
                    // file stream is closed.
                    pdfDoc.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
           
        }

        /// <summary>
        /// 压缩图片时宽度与原图保持一致
        /// </summary>
        /// <param name="sourceImg"></param>
        /// <param name="dFile"></param>
        /// <param name="dWidth"></param>
        /// <param name="dHeight"></param>
        public void CompressImageToSameWidth(System.Drawing.Image sourceImg, string dFile, int dWidth, int dHeight)
        {
            System.Drawing.Imaging.ImageFormat imgFormat = sourceImg.RawFormat;
            int sWidth = sourceImg.Width;
            int sHeight = sourceImg.Height;
            int dWid = 0;
            int dHei = 0;
            Bitmap outBmp = null;

            dWid = dWidth;
            //根据压缩后的jpgFile的宽度和原图得出compressImg的高度
            dHei = dWidth * sHeight / sWidth;
            outBmp = new Bitmap(dWid, dHei);
            Graphics g = Graphics.FromImage(outBmp);
            //清空画布并以透明背景色填充 
            g.Clear(Color.Transparent);

            //此三项目根据需要进行修改 主要目的是达到缩略图的清晰度 
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;

            //将源图片高质量显示在指定大小的画布上 
            System.Drawing.Rectangle rec = new System.Drawing.Rectangle(0, 0, dWid, dHei);
            g.DrawImage(sourceImg, rec, 0, 0, sWidth, sHeight, GraphicsUnit.Pixel);
            //释放工作对象 
            sourceImg.Dispose();
            g.Dispose();

            try
            {
                using (FileStream fs = File.Create(dFile))
                {
                    outBmp.Save(fs, imgFormat);
                }
            }
            catch (Exception ex)
            {
                // Errors while writing the file go back to the caller, and outBmp is still
                // disposed in finally.
                throw ex;
            }
            finally
            {
                outBmp.Dispose();
            }
        }
    }
}
