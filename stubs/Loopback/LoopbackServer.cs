// Part of the stand-ins that are loopback HTTP servers (the Fenrodex, HostPay, RCM PIN pad and
// CyraVel payment services): it listens at http://127.0.0.1:<port>/ and answers each request with
// the text its stand-in gives for the request and its body.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Loopback
{
    public abstract class LoopbackServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        protected LoopbackServer(int port)
        {
            Address = "http://127.0.0.1:" + port + "/";
        }

        public string Address { get; }

        public void Start()
        {
            listener.Prefixes.Add(Address);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        /// <summary>
        /// The reply to the request, whose body is given; it sets the response's content type and,
        /// where it is not 200, its status.
        /// </summary>
        protected abstract string Respond(HttpListenerContext context, string body);

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                var reply = Encoding.UTF8.GetBytes(Respond(context, body));
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            }
        }
    }
}
