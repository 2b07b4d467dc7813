/*
 * A WebClient that applies its Timeout, in milliseconds and 1000 unless changed, to every
 * WebRequest it creates.
 */
using System;
using System.Net;

namespace MapUpdater.common
{
    class WebClientEx : WebClient
    {
        public int Timeout { get; set; }

        public WebClientEx()
        {
            Timeout = 1000;
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            var result = base.GetWebRequest(address);
            result.Timeout = Timeout;
            return result;
        }
    }
}
