// Shared by the loopback stand-ins of outside servers (linked into each of their projects): an HttpListener on the
// prefix it is given that hands each request to Answer, and a Run that serves until standard input ends a line.
using System;
using System.Net;
using System.Text;
using System.Threading;

namespace Stubs
{
    public abstract class LoopbackServer
    {
        private readonly HttpListener listener = new HttpListener();

        protected LoopbackServer(string prefix)
        {
            listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            listener.Start();
            listener.BeginGetContext(OnRequest, null);
        }

        public void Stop()
        {
            listener.Close();
        }

        /// <summary>serves until a line arrives on standard input (for ever when there is none)</summary>
        public void Run(string banner)
        {
            Start();
            Console.WriteLine(banner);
            if (Console.ReadLine() == null)
            {
                Thread.Sleep(Timeout.Infinite);
            }
            Stop();
        }

        /// <summary>answers one request (through Reply)</summary>
        protected abstract void Answer(HttpListenerContext ctx);

        protected static void Reply(HttpListenerContext ctx, int status, string contentType, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = contentType;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        private void OnRequest(IAsyncResult ar)
        {
            HttpListenerContext ctx;
            try
            {
                ctx = listener.EndGetContext(ar);
                listener.BeginGetContext(OnRequest, null);
            }
            catch (Exception)
            {
                return;
            }
            try
            {
                Answer(ctx);
            }
            finally
            {
                ctx.Response.Close();
            }
        }
    }
}
