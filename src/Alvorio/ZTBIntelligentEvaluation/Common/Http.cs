/*
 * Sends synchronous HTTP requests and returns the whole response body as one string. Post sends a
 * UTF-8 encoded body, while Get decodes with the given encoding or picks one from the response's
 * content type. Each call builds its own request and disposes every stream before returning.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace Alvorio.ZTBIntelligentEvaluation.Common
{
    public class Http
    {
        public string Post(string url, string param, string ContentType = "application/x-www-form-urlencoded")
        {
            HttpWebRequest request = null;

            request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            // ContentLength must be the UTF-8 byte count, not the character count; three Chinese
            // characters give nine bytes.
            byte[] bs = Encoding.UTF8.GetBytes(param);
            request.ContentType = ContentType;
            request.ContentLength = bs.Length;
            // Sends the body at once instead of first waiting for a 100-continue reply.
            request.ServicePoint.Expect100Continue = false;
            request.KeepAlive = false;
            request.AllowAutoRedirect = true;
            // The body has to be written and its stream closed before GetResponse is called.
            using (Stream sm = request.GetRequestStream())
            {
                sm.Write(bs, 0, bs.Length);
            }
            using (WebResponse res = request.GetResponse())
            {
                using (Stream fm = res.GetResponseStream())
                {
                    using (StreamReader sr = new StreamReader(fm, Encoding.UTF8))
                    {
                        return sr.ReadToEnd();
                    }
                }
            }
        }

        public string Get(string url, Encoding encoding = null)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            using (var response = request.GetResponse())
            using (Stream st = response.GetResponseStream())
            {
                // If no encoding is passed, a content type containing "gb2312" in any case is read
                // as GB2312; anything else is read as UTF-8.
                if (encoding == null)
                    encoding = !response.ContentType.ToLower().Contains("gb2312") ? Encoding.UTF8 : Encoding.GetEncoding("gb2312");
                using (StreamReader fm = new StreamReader(st, encoding))
                {
                    return fm.ReadToEnd();
                }
            }

        }
    }
}
