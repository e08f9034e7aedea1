// Stands in for the Crestron control processor's runtime: the HTTP client of
// Crestron.SimplSharp.Net.Http, a real GET through System.Net.Http.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;

namespace Crestron.SimplSharp.Net.Http
{
    /// <summary>
    /// Only Get is defined here, while Crestron's RequestType also has Post and other methods.
    /// </summary>
    public enum RequestType
    {
        Get
    }

    public class HttpHeaders
    {
        internal readonly Dictionary<string, string> Values = new Dictionary<string, string>();

        public string ContentType { get; set; }

        public void SetHeaderValue(string name, string value)
        {
            Values[name] = value;
        }
    }

    public class UrlParser
    {
        public string Url { get; private set; }

        /// <summary>
        /// Only stores the text, whereas Crestron's UrlParser splits a URL into host, port and
        /// path.
        /// </summary>
        public void Parse(string url)
        {
            Url = url;
        }
    }

    public class HttpClientRequest
    {
        public HttpHeaders Header { get; private set; }

        public UrlParser Url { get; private set; }

        public RequestType RequestType { get; set; }

        public HttpClientRequest()
        {
            Header = new HttpHeaders();
            Url = new UrlParser();
        }
    }

    public class HttpClientResponse
    {
        public string ContentString { get; set; }
    }

    public class HttpClient : IDisposable
    {
        public bool TimeoutEnabled { get; set; }

        /// <summary>In seconds.</summary>
        public int Timeout { get; set; }

        public bool KeepAlive { get; set; }

        /// <summary>
        /// Sends the request and returns the body; a failure throws.
        /// </summary>
        public HttpClientResponse Dispatch(HttpClientRequest request)
        {
            using (var client = new System.Net.Http.HttpClient())
            {
                if (TimeoutEnabled)
                    client.Timeout = TimeSpan.FromSeconds(Timeout);
                var message = new HttpRequestMessage(new HttpMethod(request.RequestType.ToString().ToUpperInvariant()), request.Url.Url);
                foreach (var header in request.Header.Values)
                    message.Headers.TryAddWithoutValidation(header.Key, header.Value);
                message.Headers.ConnectionClose = !KeepAlive;
                using (var response = client.Send(message))
                using (var reader = new StreamReader(response.Content.ReadAsStream()))
                {
                    return new HttpClientResponse { ContentString = reader.ReadToEnd() };
                }
            }
        }

        /// <summary>
        /// Dispatch releases what it opens, so nothing is held here.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
