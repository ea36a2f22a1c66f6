// Stand-in for Google Translate v2 (https://www.googleapis.com/language/translate/v2), which can't be reached here.
// It doesn't translate: it marks the text as translated into the target language ("[de] text").
// Usage: mono GoogleTranslateStandIn.exe <port> <api key>   (listens on http://127.0.0.1:<port>/language/translate/v2)
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace GoogleTranslateStandIn
{
    public class GoogleTranslateServer : IDisposable
    {
        public static readonly string[] Languages = { "en", "de", "fr", "es", "it", "pl", "cs", "ru", "ja", "zh-CN", "zh-TW", "pt" };

        private readonly HttpListener m_listener = new HttpListener();
        private readonly string m_key;

        public string Address { get; }

        public GoogleTranslateServer(int port, string key)
        {
            m_key = key;
            Address = string.Format("http://127.0.0.1:{0}/language/translate/v2", port);
            m_listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            m_listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            using (GoogleTranslateServer server = new GoogleTranslateServer(int.Parse(args[0]), args[1]))
            {
                Console.WriteLine("Google Translate stand-in at " + server.Address);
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
                object answer = Answer(context.Request, out int status);
                byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json; charset=UTF-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private object Answer(HttpListenerRequest request, out int status)
        {
            status = 400;
            if (request.QueryString["key"] != m_key)
            {
                return Error("API key not valid. Please pass a valid API key.", "badRequest");
            }
            if (request.Url.AbsolutePath.EndsWith("/languages"))
            {
                status = 200;
                return new { data = new { languages = Languages.Select(x => new { language = x }) } };
            }
            string source = request.QueryString["source"], target = request.QueryString["target"], q = request.QueryString["q"];
            // Google Translate v2 detects the source language when source is left out, but here a
            // missing source gives the bad-language-pair error.
            if (!Languages.Contains(source) || !Languages.Contains(target))
            {
                return Error("Bad language pair: " + source + "|" + target, "invalid");
            }
            status = 200;
            // Only one translation comes back. Google answers repeated q values one by one, but
            // here QueryString joins them with commas into a single text.
            return new { data = new { translations = new[] { new { translatedText = WebUtility.HtmlEncode("[" + target + "] " + q) } } } };
        }

        private static object Error(string message, string reason)
        {
            return new { error = new { code = 400, message, errors = new[] { new { message, domain = "global", reason } } } };
        }

        public void Dispose()
        {
            m_listener.Close();
        }
    }
}
