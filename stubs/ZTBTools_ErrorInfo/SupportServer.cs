// Stand-in for the vendor's support service ZTBTools_ErrorInfo.asmx (SOAP 1.1, namespace http://alvorio.com.cn):
// a small HttpListener server on loopback that stores each error report, its log and the project-file chunks
// in a folder it is given, and answers the four methods of the client proxy ZaldaLio.Common.ZTBTools_ErrorInfo.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace ZTBTools_ErrorInfo
{
    public class SupportServer : Stubs.LoopbackServer
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Ns = "http://alvorio.com.cn";
        private readonly string folder;

        /// <param name="prefix">e.g. http://127.0.0.1:8731/webTest/</param>
        /// <param name="folder">where the reports are stored, one sub-folder per RowGuid</param>
        public SupportServer(string prefix, string folder)
            : base(prefix)
        {
            this.folder = folder;
            Directory.CreateDirectory(folder);
        }

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8731/webTest/";
            SupportServer server = new SupportServer(prefix, args.Length > 1 ? args[1] : "SupportData");
            server.Run("ZTBTools_ErrorInfo stand-in listening on " + prefix + ", storing in " + Path.GetFullPath(server.folder));
        }

        protected override void Answer(HttpListenerContext ctx)
        {
            try
            {
                XElement call = XDocument.Load(ctx.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                string result = Handle(call.Name.LocalName, call);
                Reply(ctx, 200, new XElement(Ns + (call.Name.LocalName + "Response"), new XElement(Ns + (call.Name.LocalName + "Result"), result)));
            }
            catch (Exception ex)
            {
                Reply(ctx, 500, new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message)));
            }
        }

        private string Handle(string method, XElement call)
        {
            Func<string, string> arg = name => (string)call.Element(Ns + name) ?? "";
            if (method == "InsertErrorBasicInfo")
            {
                string rowGuid = Guid.NewGuid().ToString();
                Directory.CreateDirectory(Path.Combine(folder, rowGuid));
                new XElement("ErrorReport", new XAttribute("RowGuid", rowGuid),
                    call.Elements().Select(e => new XElement(e.Name.LocalName, e.Value))).Save(Path.Combine(folder, rowGuid, "report.xml"));
                return rowGuid;
            }
            string dir = Path.Combine(folder, Path.GetFileName(arg("RowGuid")));
            if (arg("RowGuid") == "" || !Directory.Exists(dir))
            {
                return "false";
            }
            string fileName = Path.GetFileName(arg("FileName"));
            switch (method)
            {
                case "SaveLogFile":
                    File.WriteAllBytes(Path.Combine(dir, "log.txt"), Convert.FromBase64String(arg("btsLog")));
                    return "true";
                case "UploadStepPrjFileBytes":
                    File.WriteAllBytes(Path.Combine(dir, fileName + ".part" + int.Parse(arg("index")).ToString("D6")), Convert.FromBase64String(arg("btsProjectFile")));
                    return "true";
                case "InsertPrjFile2Storage":
                    string[] parts = Directory.GetFiles(dir, fileName + ".part*").OrderBy(p => p).ToArray();
                    using (FileStream target = File.Create(Path.Combine(dir, fileName)))
                    {
                        foreach (string part in parts)
                        {
                            byte[] bytes = File.ReadAllBytes(part);
                            target.Write(bytes, 0, bytes.Length);
                            File.Delete(part);
                        }
                    }
                    return parts.Length > 0 ? "true" : "false";
                default:
                    throw new InvalidOperationException("未知方法：" + method);
            }
        }

        private static void Reply(HttpListenerContext ctx, int status, XElement body)
        {
            XElement envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", body));
            Reply(ctx, status, "text/xml; charset=utf-8", "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope.ToString(SaveOptions.DisableFormatting));
        }
    }
}
