// Stand-in for the project-manager query service (api/ManagerPM): a small HttpListener server on loopback that answers
// the form post param={json} with the projects of that company and project manager from the JSON file it is given
// (an array of {CorpName, PMName, ProjectName, ZhongBiaoDate, PubDate, UseDays, ...}), as {data: [...], total: n}.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;

namespace PMQuery
{
    public class PMQueryServer : Stubs.LoopbackServer
    {
        private readonly string dataFile;

        /// <param name="prefix">e.g. http://127.0.0.1:3580/api/</param>
        /// <param name="dataFile">JSON array of the projects</param>
        public PMQueryServer(string prefix, string dataFile)
            : base(prefix)
        {
            this.dataFile = dataFile;
        }

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:3580/api/";
            PMQueryServer server = new PMQueryServer(prefix, args.Length > 1 ? args[1] : "pm-projects.json");
            server.Run("PMQuery stand-in listening on " + prefix + ", answering from " + Path.GetFullPath(server.dataFile));
        }

        protected override void Answer(HttpListenerContext ctx)
        {
            JavaScriptSerializer json = new JavaScriptSerializer();
            string answer;
            try
            {
                string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                string param = body.StartsWith("param=") ? body.Substring(6) : body;
                if (param.StartsWith("%"))
                {
                    param = HttpUtility.UrlDecode(param);
                }
                Dictionary<string, object> query = json.Deserialize<Dictionary<string, object>>(param);
                List<object> data = new List<object>();
                foreach (Dictionary<string, object> project in json.Deserialize<List<Dictionary<string, object>>>(File.ReadAllText(dataFile, Encoding.UTF8)))
                {
                    if (Equals(project["CorpName"], query["sql_CorpName"]) && Equals(project["PMName"], query["sql_PMName"]))
                    {
                        data.Add(project);
                    }
                }
                answer = json.Serialize(new Dictionary<string, object> { { "data", data }, { "total", data.Count } });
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
