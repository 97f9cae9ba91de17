// Stand-in for the local OCR service OCRWeb/HandlerReg.ashx: a small HttpListener server on loopback that reads the
// text of the image it is sent (JSON {ImgData: base64, TemplateIndex}) with Debian's tesseract (chi_sim) and answers
// JSON with the text; for the qualification template "zzgg" also the certificate number found in it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;

namespace OCRWeb
{
    public class OcrServer : Stubs.LoopbackServer
    {

        /// <param name="prefix">e.g. http://127.0.0.1:3579/OCRWeb/</param>
        public OcrServer(string prefix)
            : base(prefix)
        {
        }

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:3579/OCRWeb/";
            OcrServer server = new OcrServer(prefix);
            server.Run("OCRWeb stand-in listening on " + prefix);
        }

        protected override void Answer(HttpListenerContext ctx)
        {
            string answer;
            try
            {
                string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                Dictionary<string, object> request = new JavaScriptSerializer { MaxJsonLength = int.MaxValue }.Deserialize<Dictionary<string, object>>(body);
                answer = Recognize(Convert.FromBase64String((string)request["ImgData"]), request.ContainsKey("TemplateIndex") ? (string)request["TemplateIndex"] : "");
                ctx.Response.StatusCode = 200;
            }
            catch (Exception ex)
            {
                answer = new JavaScriptSerializer().Serialize(new Dictionary<string, object> { { "error", ex.Message } });
                ctx.Response.StatusCode = 500;
            }
            Reply(ctx, ctx.Response.StatusCode, "application/json; charset=utf-8", answer);
        }

        /// <summary>识别图片中的文字；资质模板（zzgg）另给出证书编号</summary>
        public static string Recognize(byte[] image, string templateIndex)
        {
            string text = ReadText(image);
            Dictionary<string, object> result = new Dictionary<string, object>();
            result["TemplateIndex"] = templateIndex;
            if (templateIndex == "zzgg")
            {
                Match number = Regex.Match(text, @"(?:编号|代码|证号)[:：]?([^\n]+)");
                if (number.Success)
                {
                    string key = text.Contains("营业执照") ? "authorizeNumber" : text.Contains("许可证") ? "licenseNumber" : "certificateNumber";
                    result[key] = number.Groups[1].Value;
                }
            }
            result["text"] = text;
            return new JavaScriptSerializer().Serialize(result);
        }

        /// <summary>tesseract 识别（简体中文），去掉行内空白</summary>
        private static string ReadText(byte[] image)
        {
            string file = Path.Combine(Path.GetTempPath(), "ocr_" + Guid.NewGuid().ToString("N") + ".jpg");
            File.WriteAllBytes(file, image);
            try
            {
                ProcessStartInfo info = new ProcessStartInfo("tesseract", "\"" + file + "\" stdout -l chi_sim")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    StandardOutputEncoding = Encoding.UTF8
                };
                using (Process process = Process.Start(info))
                {
                    process.ErrorDataReceived += (s, e) => { };
                    process.BeginErrorReadLine();
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    StringBuilder text = new StringBuilder();
                    foreach (string line in output.Split('\n'))
                    {
                        string trimmed = Regex.Replace(line, @"\s+", "");
                        if (trimmed.Length > 0)
                        {
                            text.Append(trimmed).Append('\n');
                        }
                    }
                    return text.ToString();
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
