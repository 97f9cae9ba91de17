/*
 * Reads a bid section's qualification documents and returns their recognised type and expiry date.
 * GetQualificationInfo empties the ZiZhiFile folder under the startup path and calls
 * CreateZiZhiFile. That method queries the qualification tech files of the current BiaoDuanGuid
 * and renders up to six pages of each PDF as JPEG images into the folder. Each image is then sent
 * base64-encoded to the OCR web service named by the OCRWebUrl app setting.
 * GetQualificationInfoByImgPath classifies the response and takes its latest date as the expiry.
 * The two ParseAreaText overloads use iTextSharp to save the embedded images of pages whose text
 * mentions 有效期 into the same folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using Alvorio.ZTBIntelligentEvaluation.Common;
using Alvorio.ZTBIntelligentEvaluation.DataBase.DBEntity;
using Alvorio.ZTBIntelligentEvaluation.Entity;
using Newtonsoft.Json;
using O2S.Components.PDFRender4NET;
using iTextSharp2.text.pdf;
using iTextSharp2.text.pdf.parser;

namespace Alvorio.ZTBIntelligentEvaluation.Util
{
    public class QualificationExpDate
    {
        private ZTBIntelEvalHelper ztbHelper;
        /// <summary>
        /// Working folder shared by rendering and recognition; GetQualificationInfo recreates it on
        /// each run, so every file in it comes from the current call.
        /// </summary>
        private string ziZhiFilePath;

        /// <summary>
        /// Multiplier for render resolution: ConvertPDFToImage passes 56 times this value to
        /// GetPageImage, so Ten gives 560.
        /// </summary>
        private enum Definition : int
        {
            One = 1,
            Two = 2,
            Three = 3,
            Four = 4,
            Five = 5,
            Six = 6,
            Seven = 7,
            Eight = 8,
            Nine = 9,
            Ten = 10

        }


        public QualificationExpDate(ZTBIntelEvalHelper helper)
        {
            ztbHelper = helper;
            // Built with a backslash separator, so the path assumes Windows.
            ziZhiFilePath = ZTBIntelligentEvaluationGlobalCache.Instance.AppStartupPath + "\\ZiZhiFile";
        }

        public List<QualificationInfoEntity> GetQualificationInfo()
        {

            // Recursive delete clears page images left by an earlier run, so they are not sent to
            // OCR again.
            if (Directory.Exists(ziZhiFilePath))
            {
                Directory.Delete(ziZhiFilePath, true);
            }
            Directory.CreateDirectory(ziZhiFilePath);
            CreateZiZhiFile();

            List<QualificationInfoEntity> lstQs = new List<QualificationInfoEntity>();
            // Each file is recognised on its own; an exception from OCR, image loading or date
            // parsing is logged and only that image is skipped.
            foreach (string imgFilePath in Directory.GetFiles(ziZhiFilePath))
            {
                try
                {
                    QualificationInfoEntity ty = GetQualificationInfoByImgPath(imgFilePath);
                    // A null result means the OCR text was not a qualification, and 未识到 means no
                    // date was found; both are left out.
                    if (ty != null && ty.ZiZhiExpDate != "未识到")
                    {
                        lstQs.Add(ty);
                    }
                }
                catch(Exception e)
                {
                    Log.Write2LogFiles("File.GetFiles:异常信息：" + e.Message + Environment.NewLine + e.StackTrace);
                }
            }
            // Xu is assigned 1-based after filtering, so the numbering has no gaps for dropped
            // images.
            for (int i = 0; i < lstQs.Count; i++)
            {
                lstQs[i].Xu = i + 1;
            }
            return lstQs;
        }



        /// <summary>
        /// 创建资质文件
        /// </summary>
        public void CreateZiZhiFile()
        {
            // BiaoDuanGuid is bound as a parameter rather than concatenated into the where text.
            string where = " AND MarkGuid = '05' AND BiaoDuanGuid = @BiaoDuanGuid ";//只拿资质文件
            var param = new DBCmdParameter[1];
            param[0] = new DBCmdParameter()
            {
                FieldName = "BiaoDuanGuid",
                DbType = System.Data.DbType.String,
                Value = ZTBIntelligentEvaluationGlobalCache.Instance.BiaoDuanGuid
            };
            List<PingBiao_TB_TechFile> lstTechFile = PingBiao_TB_TechFile.QueryList(ztbHelper.DBOptBase, where, param);
            if (lstTechFile.Count <= 0)
                return;
            string appStartUpPath;

            foreach (var item in lstTechFile)
            {
                // Substring(1) drops the first character of the stored path before appending it to
                // the startup path, so FilePath must be non-null and at least one character long
                // or this throws.
                appStartUpPath = ZTBIntelligentEvaluationGlobalCache.Instance.AppStartupPath + item.FilePath.Substring(1);
                string picExt = item.FileName;
                // Pages 1 to 6 at the highest definition; images are named FileName + "_" + page +
                // "." + format, for example a FileName of x.pdf gives x.pdf_2.Jpeg for page 2.
                ConvertPDFToImage(appStartUpPath, ziZhiFilePath, picExt + "_", 1, 6, ImageFormat.Jpeg, Definition.Ten);
            }
        }

        /// <summary>
        /// PDF转图片
        /// </summary>
        /// <param name = "pdfInputPath"> PDF文件路径 </ param >
        /// < param name="imageOutputPath">生成图片的路径</param>
        /// <param name="imageName">生成图片的名称</param>
        /// <param name="startPageNum">从PDF文件的第几页开始转换</param>
        /// <param name="endPageNum">从PDF文件的第几页开始停止转换</param>
        /// <param name="imageFormat">生成图片的格式</param>
        /// <param name="definition">生成图片的清晰度</param>
        private void ConvertPDFToImage(string pdfInputPath, string imageOutputPath, string imageName, int startPageNum, int endPageNum, ImageFormat imageFormat, Definition definition)
        {
            //创建PDF文件流，尝试读取PDF文档，如果文档已经加密，不能读取
            PDFFile pdfFile = PDFFile.Open(pdfInputPath);
            // Start is raised to 1 so the zero-based index page - 1 is never negative.
            if (startPageNum <= 0)
            {
                startPageNum = 1;
            }
            // End is clamped to the page count, so a three-page PDF asked for pages 1 to 6 renders
            // pages 1 to 3.
            if (endPageNum > pdfFile.PageCount)
            {
                endPageNum = pdfFile.PageCount;
            }
            if (startPageNum > endPageNum)
            {
                startPageNum = endPageNum;
                endPageNum = startPageNum;
            }
            int page = startPageNum;
            while (page <= endPageNum)
            {
                // A failure on one page is swallowed and the loop still advances, so the other
                // pages are still written.
                try
                {
                    // The renderer takes a zero-based page index, hence page - 1; with
                    // Definition.Ten the resolution argument is 56 * 10 = 560.
                    Bitmap pageImage = pdfFile.GetPageImage(page - 1, 56 * (int)definition);
                    // ImageFormat.ToString() supplies the extension, so JPEG output ends in .Jpeg.
                    string imagePathAndFileName = string.Concat(imageOutputPath, "\\" , imageName ,page.ToString() , "." , imageFormat.ToString())   ;
                    using (FileStream fs = File.Create(imagePathAndFileName))
                    {
                        pageImage.Save(fs, imageFormat);
                    }
                    pageImage.Dispose();
                }
                catch
                {

                }
                page++;
            }
            // The PDF is released only after every page in the range has been attempted.
            pdfFile.Dispose();
        }


        /// <summary>
        /// byte数组转换为image
        /// </summary>
        /// <param name="bytearray">The bytearray.</param>
        private void BytesToImage(byte[] buffer, string imgName)
        {
            // GDI+ images read from a stream need that stream open while they are used, so Save
            // runs inside the using block.
            using (var stream = new MemoryStream(buffer))
            {
                var image = System.Drawing.Image.FromStream(stream);
                image.Save(ziZhiFilePath + "\\imgs" + imgName);
            }
        }

        private void RenderImage(iTextSharp2.text.pdf.parser.ImageRenderInfo renderInfo, string imgName)
        {
            // GetDrawingImage decodes the PDF image stream into a GDI+ image that is disposed when
            // the block ends.
            using (System.Drawing.Image image = renderInfo.GetImage().GetDrawingImage())
            {
                if (image != null)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        image.Save(stream, ImageFormat.Tiff);
                        // A Bitmap copy of the decoded image is written into the working folder,
                        // with "Imgs" put before the given name.
                        new Bitmap(image).Save(ziZhiFilePath + "\\Imgs" + imgName);
                    }
                }
            }
        }

        /// <summary>
        /// Walks every page of the PDF at fileName (1-based page numbers in iTextSharp) and saves
        /// the images of each page whose extracted text contains 有效期.
        /// </summary>
        private void ParseAreaText(string fileName)
        {
            iTextSharp2.text.pdf.PdfReader reader = new iTextSharp2.text.pdf.PdfReader(fileName);
            //开始解析
            int num = 0;
            for (int i = 1; i <= reader.NumberOfPages; i++)
            {
                string text = "";
                iTextSharp2.text.pdf.parser.ITextExtractionStrategy Strategy = new iTextSharp2.text.pdf.parser.LocationTextExtractionStrategy();
                // LocationTextExtractionStrategy orders text by its position on the page before it
                // is returned.
                text = iTextSharp2.text.pdf.parser.PdfTextExtractor.GetTextFromPage(reader, i, Strategy);

                foreach (Match match in new Regex(@"[\n\t\s\r ]*", RegexOptions.Singleline).Matches(text))
                {
                    text = text.Replace(match.Value, "");
                }

                iTextSharp2.text.pdf.PdfDictionary pg = reader.GetPageN(i);

                //提取图片;
                iTextSharp2.text.pdf.PdfDictionary resources = (iTextSharp2.text.pdf.PdfDictionary)iTextSharp2.text.pdf.PdfReader.GetPdfObject(pg.Get(iTextSharp2.text.pdf.PdfName.RESOURCES));
                // Pages without a resources dictionary, or without XObjects in it, have no images
                // to extract and are skipped.
                if (resources != null)
                {
                    iTextSharp2.text.pdf.PdfDictionary xobject = (iTextSharp2.text.pdf.PdfDictionary)iTextSharp2.text.pdf.PdfReader.GetPdfObject(resources.Get(iTextSharp2.text.pdf.PdfName.XOBJECT));
                    if (xobject != null)
                    {
                        foreach (iTextSharp2.text.pdf.PdfName name in xobject.Keys)
                        {
                            iTextSharp2.text.pdf.PdfObject obj = xobject.Get(name);
                            // Only indirect references are handled, because the object number
                            // taken from the reference below is needed to fetch the stream.
                            if (obj.IsIndirect())
                            {
                                iTextSharp2.text.pdf.PdfDictionary tg = (iTextSharp2.text.pdf.PdfDictionary)iTextSharp2.text.pdf.PdfReader.GetPdfObject(obj);
                                iTextSharp2.text.pdf.PdfName subtype = (iTextSharp2.text.pdf.PdfName)iTextSharp2.text.pdf.PdfReader.GetPdfObject(tg.Get(iTextSharp2.text.pdf.PdfName.SUBTYPE));
                                // The keyword test runs on the whole page text, so a page either
                                // gives up all of its image XObjects or none of them.
                                if (!string.IsNullOrEmpty(text) && text.Contains("有效期"))
                                {
                                    #region
                                    // Form XObjects and other subtypes are passed over; only image
                                    // XObjects are rendered.
                                    if (iTextSharp2.text.pdf.PdfName.IMAGE.Equals(subtype))
                                    {
                                        int xrefIdx = ((iTextSharp2.text.pdf.PRIndirectReference)obj).Number;
                                        iTextSharp2.text.pdf.PdfObject pdfObj = reader.GetPdfObject(xrefIdx);
                                        iTextSharp2.text.pdf.PdfStream pdfStrem = (iTextSharp2.text.pdf.PdfStream)pdfObj;

                                        // The matrix is built from the image's own Width and
                                        // Height entries, which are parsed as floats from their
                                        // string form.
                                        iTextSharp2.text.pdf.parser.Matrix matrix = new iTextSharp2.text.pdf.parser.Matrix(float.Parse(pdfStrem.Get(new PdfName("Width")).ToString()), float.Parse(pdfStrem.Get(new PdfName("Height")).ToString()));


                                        // A failure to decode or save one image is swallowed so
                                        // the remaining XObjects are still processed.
                                        try
                                        {
                                            // A new Guid name per image keeps saved files from
                                            // overwriting each other.
                                            iTextSharp2.text.pdf.parser.ImageRenderInfo renderInfo = iTextSharp2.text.pdf.parser.ImageRenderInfo.CreateForXObject(matrix, (PRIndirectReference)obj, tg);
                                            //保存文件
                                            this.RenderImage(renderInfo, Guid.NewGuid() + ".jpg");
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    #endregion
                                }
                            }
                        }
                    }
                }
            }
        }

        public QualificationInfoEntity GetQualificationInfoByImgPath(string imgFilePath)
        {
            QualificationInfoEntity ent = null;
            #region 图片转base64并请求MarkUtil

            var dic = new Dictionary<string, object>();
            var imgBase64 = ImgToBase64String(imgFilePath);

            dic.Add("ImgData", imgBase64);
            // TemplateIndex zzgg selects the template the OCR service applies to this image.
            dic.Add("TemplateIndex", "zzgg");

            string strJson = JsonConvert.SerializeObject(dic);
            // Posts the JSON to the URL in the OCRWebUrl app setting; the third argument is a
            // fixed local address handed to Http.Post.
            string result = new Common.Http().Post(System.Configuration.ConfigurationManager.AppSettings["OCRWebUrl"], strJson, "http://" + "127.0.0.1:3579" + "/OCRWeb/ImageReg/");


            #endregion
            // Only responses holding one of these number fields count as a qualification; anything
            // else returns null and the caller drops it.
            if (result.Contains("authorizeNumber") || result.Contains("licenseNumber") || result.Contains("certificateNumber"))//如果是资质
            {
                ent = new QualificationInfoEntity();
                // The three checks are not exclusive, so a later match overrides an earlier one,
                // and with no match ZiZhiName stays unset.
                if (result.Contains("营业执照"))
                {
                    ent.ZiZhiName = "营业执照";
                }
                if (result.Contains("资质证书"))
                {
                    ent.ZiZhiName = "资质证书";
                }
                if (result.Contains("安全生产许可证"))
                {
                    ent.ZiZhiName = "安全生产许可证";
                }
                // Any 长期 in the response is read as long-term validity, so date parsing is skipped
                // and the certificate is never out of date.
                if (result.Contains("长期"))
                {
                    ent.ZiZhiExpDate = "长期有效";
                    ent.IfOutDate = false;
                    return ent;
                }
                // Accepts year-month-day written with -, / or 年月日 separators, with one- or
                // two-digit month and day and an optional trailing 日.
                var strMatches = new Regex(@"\d{4}[-年/]\d{1,2}[-月/]\d{1,2}日?", RegexOptions.Singleline).Matches(result);
                DateTime date = default(DateTime);
                // The latest date in the text is kept as the expiry date, so earlier dates such as
                // an issue date are ignored.
                for (int i = 0; i < strMatches.Count; i++)
                {
                    if (i == 0)
                    {
                        date = ToDate(strMatches[i].Groups[0].Value);
                    }
                    else
                    {
                        DateTime matchDate = ToDate(strMatches[i].Groups[0].Value);
                        if (matchDate > date)
                        {
                            date = matchDate;
                        }
                    }
                }
                // With no date match the value is 未识到, which makes GetQualificationInfo discard
                // the entity.
                ent.ZiZhiExpDate = strMatches.Count > 0 ? date.ToString("yyyy年MM月dd日") : "未识到";
                // The expiry is compared with the current local time, including the time of day.
                ent.IfOutDate = date < DateTime.Now ? true : false;
            }
            return ent;
        }

        /// <summary>
        /// 识别出的日期（yyyy年MM月dd日、yyyy-MM-dd、yyyy/MM/dd）
        /// </summary>
        private static DateTime ToDate(string text)
        {
            // For example, yyyy年M月d日 becomes yyyy-M-d日, and the trailing 日 is trimmed; the result
            // is parsed with the current culture and throws on an impossible date.
            return Convert.ToDateTime(Regex.Replace(text, "[年月/]", "-").TrimEnd('日'));
        }

        /// <summary>
        /// Same OCR request as GetQualificationInfoByImgPath but with the ExpDateTabel template and
        /// no qualification check; it returns the latest date found.
        /// </summary>
        public string GetExpDateByImgPath(string imgFilePath)
        {
            #region 图片转base64并请求MarkUtil

            var dic = new Dictionary<string, object>();
            var imgBase64 = ImgToBase64String(imgFilePath);

            dic.Add("ImgData", imgBase64);
            dic.Add("TemplateIndex", "ExpDateTabel");

            string strJson = JsonConvert.SerializeObject(dic);
            string result = new Common.Http().Post(System.Configuration.ConfigurationManager.AppSettings["OCRWebUrl"], strJson, "http://" + "127.0.0.1:3579" + "/OCRWeb/ImageReg/");

            #endregion
            var strMatches = new Regex(@"\d{4}[-年/]\d{1,2}[-月/]\d{1,2}日?", RegexOptions.Singleline).Matches(result);
            DateTime date = default(DateTime);
            for (int i = 0; i < strMatches.Count; i++)
            {
                if (i == 0)
                {
                    date = ToDate(strMatches[i].Groups[0].Value);
                }
                else
                {
                    DateTime matchDate = ToDate(strMatches[i].Groups[0].Value);
                    if (matchDate > date)
                    {
                        date = matchDate;
                    }
                }
            }
            // With no date in the response, date is still default(DateTime), so the result is
            // 0001年01月01日.
            return date.ToString("yyyy年MM月dd日");
        }
        /// <summary>
        /// 图片转换为Base64编码  
        /// </summary>
        /// <param name="fileFullName">图片路径</param>
        /// <returns>Base64编码的string</returns>
        private string ImgToBase64String(string imgFilePath)
        {
            MemoryStream ms = null;
            byte[] arr = null;
            using (FileStream fs = File.OpenRead(imgFilePath))
            using (Bitmap bmp = new Bitmap(fs))
            {
                ms = new MemoryStream();
                bmp.Save(ms, ImageFormat.Jpeg);
                arr = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(arr, 0, (int)ms.Length);   //将流读取到字节数组中
                ms.Close();
            }

            return Convert.ToBase64String(arr);//将字节数组转换为字符串
        }

        /// <summary>
        /// Single-page form of ParseAreaText: page i is 1-based, and the page text is passed back
        /// through imgText so the caller can also use it.
        /// </summary>
        private void ParseAreaText(iTextSharp2.text.pdf.PdfReader reader, int i, ref string imgText)
        {
            // 指定解析模式为解析全文  
            // SimpleTextExtractionStrategy 文本解析模式,只读取一般文本,无法读取描红文本  
            // LocationTextExtractionStrategy 文本解析模式,只能读取描红文本  
            iTextSharp2.text.pdf.parser.ITextExtractionStrategy strategy = new iTextSharp2.text.pdf.parser.LocationTextExtractionStrategy();
            // 获取当前解析出来的文本  
            imgText = iTextSharp2.text.pdf.parser.PdfTextExtractor.GetTextFromPage(reader, i, strategy);
            string str = string.Empty;
            foreach (Match match in new Regex(@"[\n\t\s\r ]*", RegexOptions.Singleline).Matches(imgText))
            {
                str = match.Value;
                imgText = imgText.Replace(str, "");
            }

            iTextSharp2.text.pdf.PdfDictionary pg = reader.GetPageN(i);
            //提取图片;
            iTextSharp2.text.pdf.PdfDictionary resources = (iTextSharp2.text.pdf.PdfDictionary)iTextSharp2.text.pdf.PdfReader.GetPdfObject(pg.Get(iTextSharp2.text.pdf.PdfName.RESOURCES));
            if (resources != null)
            {
                iTextSharp2.text.pdf.PdfDictionary xobject = (iTextSharp2.text.pdf.PdfDictionary)iTextSharp2.text.pdf.PdfReader.GetPdfObject(resources.Get(iTextSharp2.text.pdf.PdfName.XOBJECT));
                if (xobject != null)
                {
                    foreach (iTextSharp2.text.pdf.PdfName name in xobject.Keys)
                    {
                        iTextSharp2.text.pdf.PdfObject obj = xobject.Get(name);
                        if (obj.IsIndirect())
                        {
                            iTextSharp2.text.pdf.PdfDictionary tg = (iTextSharp2.text.pdf.PdfDictionary)iTextSharp2.text.pdf.PdfReader.GetPdfObject(obj);
                            iTextSharp2.text.pdf.PdfName subtype = (iTextSharp2.text.pdf.PdfName)iTextSharp2.text.pdf.PdfReader.GetPdfObject(tg.Get(iTextSharp2.text.pdf.PdfName.SUBTYPE));
                            // As in the other overload, the test uses the whole page text, so one
                            // keyword match lets every image XObject on the page be saved.
                            if (!string.IsNullOrEmpty(imgText) && imgText.Contains("有效期"))
                            {
                                #region
                                if (iTextSharp2.text.pdf.PdfName.IMAGE.Equals(subtype))
                                {
                                    int xrefIdx = ((iTextSharp2.text.pdf.PRIndirectReference)obj).Number;
                                    iTextSharp2.text.pdf.PdfObject pdfObj = reader.GetPdfObject(xrefIdx);
                                    iTextSharp2.text.pdf.PdfStream pdfStrem = (iTextSharp2.text.pdf.PdfStream)pdfObj;

                                    iTextSharp2.text.pdf.parser.Matrix matrix = new iTextSharp2.text.pdf.parser.Matrix(float.Parse(pdfStrem.Get(new PdfName("Width")).ToString()), float.Parse(pdfStrem.Get(new PdfName("Height")).ToString()));


                                    // One image failing to decode is swallowed so the other images
                                    // on the page are still saved under fresh Guid names.
                                    try
                                    {
                                        iTextSharp2.text.pdf.parser.ImageRenderInfo renderInfo = iTextSharp2.text.pdf.parser.ImageRenderInfo.CreateForXObject(matrix, (PRIndirectReference)obj, tg);
                                        //保存文件
                                        this.RenderImage(renderInfo, Guid.NewGuid() + ".jpg");
                                    }
                                    catch
                                    {
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                }
            }

        }
    }
}
