using System;
using System.Net;

namespace DordeTec
{
    /// <summary>
    /// A WebClient whose requests give up after timeOutSec seconds, so an upload without network
    /// does not hold up its caller.
    /// </summary>
    public class MyWebClient : WebClient
    {
        public int timeOutSec = 100;

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            request.Timeout = timeOutSec * 1000;
            return request;
        }
    }
}
