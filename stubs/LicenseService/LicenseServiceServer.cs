// Stand-in for the vendor's licence service (https://www.vendor.example/lsa/license), which can't be reached here.
// It always refuses: every licence code gets 403 Forbidden, and the list of companies whose products the free
// version may translate is empty. It never hands out a licence.
// Usage: mono LicenseServiceStandIn.exe <port>   (listens on http://127.0.0.1:<port>/lsa/license)
using System;
using System.Net;
using System.Text;
using System.Threading;

namespace LicenseServiceStandIn
{
    public class LicenseServiceServer : IDisposable
    {
        private readonly HttpListener m_listener = new HttpListener();

        public string Address { get; }

        public LicenseServiceServer(int port)
        {
            Address = string.Format("http://127.0.0.1:{0}/lsa/license", port);
            m_listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            m_listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            using (LicenseServiceServer server = new LicenseServiceServer(int.Parse(args[0])))
            {
                Console.WriteLine("Licence service stand-in at " + server.Address);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        private void Listen()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = m_listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string answer;
                if (context.Request.HttpMethod == "GET" && context.Request.Url.AbsolutePath.EndsWith("/freeware"))
                {
                    context.Response.StatusCode = 200;
                    answer = "<Licenses />";
                }
                else
                {
                    context.Response.StatusCode = 403;
                    answer = "<Refused />";
                }
                byte[] body = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "text/xml; charset=UTF-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            m_listener.Close();
        }
    }
}
