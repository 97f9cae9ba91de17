// Stand-in for the procurement portal's credit service (miscApi, method queryBadBehavior): a small HttpListener server
// on loopback that answers with the bad-behaviour records of the enterprise (data.tENDEREE) from the JSON file it is
// given (an array of {TENDEREE, BAD_BEHAVIOR_TITLE, ENFORCE_MAN, BAD_BEHAVIOR_DATE}), as {data: {datalist: [...]}}.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace CreditPortal
{
    public class CreditPortalServer : Stubs.LoopbackServer
    {
        private readonly string dataFile;

        /// <param name="prefix">e.g. http://127.0.0.1:3581/afsfrontservice/</param>
        /// <param name="dataFile">JSON array of the bad-behaviour records</param>
        public CreditPortalServer(string prefix, string dataFile)
            : base(prefix)
        {
            this.dataFile = dataFile;
        }

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:3581/afsfrontservice/";
            CreditPortalServer server = new CreditPortalServer(prefix, args.Length > 1 ? args[1] : "credit.json");
            server.Run("CreditPortal stand-in listening on " + prefix + ", answering from " + Path.GetFullPath(server.dataFile));
        }

        protected override void Answer(HttpListenerContext ctx)
        {
            JavaScriptSerializer json = new JavaScriptSerializer();
            string answer;
            try
            {
                Dictionary<string, object> request = json.Deserialize<Dictionary<string, object>>(new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd());
                if ((string)request["miscMethodName"] != "queryBadBehavior")
                {
                    throw new Exception("unknown method " + request["miscMethodName"]);
                }
                object tenderee = ((Dictionary<string, object>)request["data"])["tENDEREE"];
                List<object> datalist = new List<object>();
                foreach (Dictionary<string, object> record in json.Deserialize<List<Dictionary<string, object>>>(File.ReadAllText(dataFile, Encoding.UTF8)))
                {
                    if (Equals(record["TENDEREE"], tenderee))
                    {
                        datalist.Add(record);
                    }
                }
                answer = json.Serialize(new Dictionary<string, object> { { "data", new Dictionary<string, object> { { "datalist", datalist } } } });
                ctx.Response.StatusCode = 200;
            }
            catch (Exception ex)
            {
                answer = json.Serialize(new Dictionary<string, object> { { "error", ex.Message } });
                ctx.Response.StatusCode = 500;
            }
            Reply(ctx, ctx.Response.StatusCode, "application/json; charset=utf-8", answer);
        }
    }
}
