// Replacement for the maker's TBS framework: a WebClient whose requests time out.
using System;
using System.Net;

namespace TBS.Net
{
    public class TimeoutWebClient : WebClient
    {
        // Milliseconds.
        public int Timeout { get; } = 30000;

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            request.Timeout = Timeout;
            return request;
        }
    }
}
