// Stand-in for the vendor's QingBiao REST service (清标中心): an HttpListener on loopback that decrypts each 3DES request
// and answers it from the folder it is given: areas.json (area list), downloads/<package>/ (sent as base64 zips with the
// file version of the package's DLL), questions.json, usage/ (usage records it stores); sign-in answers from users.json;
// billing is unpaid: balances are zero and every cost is refused.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace QingBiaoRest
{
    public class RestServer : Stubs.LoopbackServer
    {
        private readonly string folder;

        /// <param name="prefix">the REST_URL of the client, e.g. http://127.0.0.1:8732/rest/</param>
        /// <param name="folder">the data folder</param>
        public RestServer(string prefix, string folder)
            : base(prefix)
        {
            this.folder = folder;
            ZipStrings.CodePage = Encoding.GetEncoding("gbk").CodePage;
        }

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8732/rest/";
            RestServer server = new RestServer(prefix, args.Length > 1 ? args[1] : "QingBiaoData");
            server.Run("QingBiao REST stand-in listening on " + prefix + ", data in " + Path.GetFullPath(server.folder));
        }

        protected override void Answer(HttpListenerContext ctx)
        {
            string path = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath);
            string method = path.EndsWith("/") ? "" : path.Substring(path.LastIndexOf('/') + 1);
            try
            {
                if (method == "GetCurrentTimeStamp")
                {
                    Reply(ctx, 200, ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds).ToString());
                    return;
                }
                Dictionary<string, string> para;
                try
                {
                    string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    para = JObject.Parse(Decrypt(body))["paraMap"].ToObject<Dictionary<string, string>>();
                }
                catch (Exception)
                {
                    Reply(ctx, 200, Status("error", "解密异常").ToString());
                    return;
                }
                JObject response = Handle(method, para);
                JObject envelope = Status("success", null);
                envelope["checkResult"] = new JObject { { "status", "success" } };
                envelope["response"] = response;
                Reply(ctx, 200, envelope.ToString(Formatting.None));
            }
            catch (Exception ex)
            {
                Reply(ctx, 500, Status("error", ex.Message).ToString(Formatting.None));
            }
        }

        private static JObject Status(string status, string exception)
        {
            JObject result = new JObject { { "status", status } };
            if (exception != null)
            {
                result["exception"] = exception;
            }
            return new JObject { { "result", result } };
        }

        private static string Decrypt(string body)
        {
            using (TripleDES des = TripleDES.Create())
            {
                des.Key = Alvorio.QB.QingBiaoCommon.TripleDES.GetSK192();
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.PKCS7;
                byte[] data = Convert.FromBase64String(body);
                return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
            }
        }

        private JObject Handle(string method, Dictionary<string, string> para)
        {
            Func<string, string> arg = key => para.ContainsKey(key) ? para[key] ?? "" : "";
            switch (method)
            {
                case "UserArea":
                    return new JObject { { "List", Areas() } };
                case "GetList":
                    return new JObject { { "data", Areas() } };
                case "UserLogin":
                    JToken user = ReadArray("users.json").FirstOrDefault(u => (string)u["userName"] == arg("userName") && (string)u["userPw"] == arg("userPw"));
                    if (user == null)
                    {
                        return new JObject { { "UserGuid", "" } };
                    }
                    return new JObject { { "UserGuid", user["UserGuid"] }, { "Username", user["Username"] }, { "HeadPicUrl", user["HeadPicUrl"] ?? "" } };
                case "DownloadQB":
                    string area = Path.GetFileName(arg("dllFilePath"));
                    string areaDir = Package("QB/" + area);
                    if (area == "" || !Directory.Exists(areaDir))
                    {
                        return new JObject { { "清标文件数据信息", "" } };
                    }
                    JArray dlls = new JArray(new JObject { { "Base64", Zip(areaDir, area + "/") }, { "Version", Version(areaDir) }, { "Name", area } });
                    return new JObject { { "清标文件数据信息", dlls } };
                case "DownPingBiaoQingBiao":
                    return Download("PingBiaoQingBiao", arg("withOutCnt"), "清标文件数据信息", "平标版本");
                case "Ex_CompressByEntityCode":
                    return Download("QBToolAnBiao", arg("isWithOutCnt"), "GZResult", "GZVersion");
                case "Ex_CompressTempBulkExportXSD":
                    return Download("XSD", arg("isWithOutCnt"), "GZResult", "GZVersion");
                case "Ex_CompressJar":
                    return Download("ZTBCore", arg("isWithOutCnt"), "GZResult", "GZVersion");
                case "Ex_CompressXMLStringByCode":
                    return Download("StringCal", arg("isWithOutCnt"), "OutPara", "GZVersion");
                case "GetQBVersion":
                    return new JObject { { "Version", Version(Package(Path.GetFileName(arg("PLATFORM")))) } };
                case "GetXmdXlListByXlmh":
                    string xlmh = arg("XmdXlmh");
                    return new JObject { { "List", new JArray(ReadArray("questions.json").Where(q => xlmh == "" || (string)q["Xlmh"] == xlmh)) } };
                case "GetUserQingBiaoChargeInfo":
                    int used = Usages().Count(u => (string)u["UserGuid"] == arg("userGuid"));
                    return new JObject { { "Used", used }, { "Remain", 0 } };
                case "GetUserMoney":
                    return new JObject { { "UserMoney", "0" }, { "QingBiaoMoney", "0" } };
                case "GetHowQingBiaoCoin":
                    return new JObject { { "CostQingBiaoMoney", "1" }, { "CostAlvorioMoney", "1" } };
                case "SelectSfCaLogin":
                case "QueryCaInfo":
                    return new JObject { { "属性", "false" } };
                case "":
                    if (para.ContainsKey("Name"))
                    {
                        return StoreUsage(para);
                    }
                    if (para.ContainsKey("UserID"))
                    {
                        return new JObject { { "PointCardCnt", 0 }, { "Date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }, { "Result", "充值失败：未付款" } };
                    }
                    break;
            }
            throw new InvalidOperationException("未知的方法：" + method);
        }

        private JArray Areas()
        {
            JArray areas = ReadArray("areas.json");
            foreach (JToken area in areas)
            {
                string dir = Package("QB/" + (string)area["AreaCode"]);
                if (Directory.Exists(dir))
                {
                    area["DllVersion"] = Version(dir);
                }
            }
            return areas;
        }

        private JObject Download(string package, string withOutCnt, string dataKey, string versionKey)
        {
            string dir = Package(package);
            if (!Directory.Exists(dir))
            {
                return new JObject();
            }
            JObject response = new JObject { { versionKey, Version(dir) } };
            if (withOutCnt == "")
            {
                response[dataKey] = Zip(dir, "");
            }
            return response;
        }

        private JObject StoreUsage(Dictionary<string, string> para)
        {
            JObject record = JObject.FromObject(para);
            record["Kind"] = para.ContainsKey("DWName") ? "暗标" : para.ContainsKey("DWGuid") ? "综合评标" : "清标";
            record["Time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string rowGuid = Guid.NewGuid().ToString();
            Directory.CreateDirectory(Path.Combine(folder, "usage"));
            File.WriteAllText(Path.Combine(folder, "usage", rowGuid + ".json"), record.ToString(), Encoding.UTF8);
            return new JObject { { "RowGuid", rowGuid } };
        }

        private IEnumerable<JObject> Usages()
        {
            string dir = Path.Combine(folder, "usage");
            return Directory.Exists(dir) ? Directory.GetFiles(dir, "*.json").Select(f => JObject.Parse(File.ReadAllText(f))) : Enumerable.Empty<JObject>();
        }

        private JArray ReadArray(string file)
        {
            string path = Path.Combine(folder, file);
            return File.Exists(path) ? JArray.Parse(File.ReadAllText(path, Encoding.UTF8)) : new JArray();
        }

        private string Package(string name)
        {
            return Path.Combine(folder, "downloads", name);
        }

        /// <summary>a package's version: the file version of its first DLL</summary>
        private static string Version(string dir)
        {
            string dll = Directory.Exists(dir) ? Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Where(f => f.EndsWith(".dll", StringComparison.OrdinalIgnoreCase)).OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault() : null;
            return dll == null ? "" : FileVersionInfo.GetVersionInfo(dll).FileVersion ?? "";
        }

        /// <summary>the files of a folder as a base64 zip, entry names (GBK) relative to the folder behind prefix</summary>
        private static string Zip(string dir, string prefix)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (ZipOutputStream zip = new ZipOutputStream(ms))
                {
                    foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
                    {
                        zip.PutNextEntry(new ZipEntry(prefix + file.Substring(dir.Length + 1).Replace('\\', '/')));
                        byte[] data = File.ReadAllBytes(file);
                        zip.Write(data, 0, data.Length);
                    }
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        private static void Reply(HttpListenerContext ctx, int status, string text)
        {
            Reply(ctx, status, "application/json;charset=UTF-8", text);
        }
    }
}
