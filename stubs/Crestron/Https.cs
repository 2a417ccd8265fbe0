// Stand-in for the control processor's runtime (Crestron.SimplSharp.Net.Http / .Https): an HTTPS
// client that hands each request on to .NET's HttpClient and calls back on another thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace Crestron.SimplSharp.Net.Http
{
    public class UrlParser
    {
        string url;

        public UrlParser(string url)
        {
            this.url = url;
        }

        public override string ToString()
        {
            return url;
        }
    }
}

namespace Crestron.SimplSharp.Net.Https
{
    /// <summary>
    /// Only Post is defined in this stub, unlike Crestron's RequestType, which also has Get and
    /// other methods.
    /// </summary>
    public enum RequestType { Post }

    public enum HTTPS_CALLBACK_ERROR { COMPLETED, UNKNOWN_ERROR }

    public class HttpsHeader
    {
        public string Name { get; private set; }
        public string Value { get; private set; }

        public HttpsHeader(string name, string value)
        {
            Name = name;
            Value = value;
        }
    }

    public class HttpsHeaders : List<HttpsHeader>
    {
        public void AddHeader(HttpsHeader header)
        {
            Add(header);
        }
    }

    public class HttpsClientRequest
    {
        public Crestron.SimplSharp.Net.Http.UrlParser Url { get; set; }
        public RequestType RequestType { get; set; }
        public bool KeepAlive { get; set; }
        public HttpsHeaders Header { get; } = new HttpsHeaders();
        public string ContentString { get; set; }
    }

    public class HttpsClientResponse
    {
        byte[] body;

        public HttpsClientResponse(int code, byte[] body)
        {
            Code = code;
            this.body = body;
        }

        public int Code { get; private set; }

        public string ContentString
        {
            get { return Encoding.UTF8.GetString(body); }
        }

        public Stream ContentStream
        {
            get { return new MemoryStream(body); }
        }
    }

    public class HttpsClient
    {
        /// <summary>
        /// In seconds; applied only while TimeoutEnabled is set.
        /// </summary>
        public int Timeout { get; set; }
        public bool TimeoutEnabled { get; set; }
        public bool PeerVerification { get; set; }
        public bool HostVerification { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }

        /// <summary>
        /// Sends the request on another thread, then calls back with the response, or with a null
        /// response and an error when the request fails.
        /// </summary>
        public void DispatchAsyncEx(HttpsClientRequest request, Action<HttpsClientResponse, HTTPS_CALLBACK_ERROR, object> callback, object userObject)
        {
            Task.Run(async () =>
            {
                HttpsClientResponse response = null;
                try
                {
                    using (HttpClientHandler handler = new HttpClientHandler())
                    using (HttpClient client = new HttpClient(handler))
                    using (HttpRequestMessage message = new HttpRequestMessage(new HttpMethod(request.RequestType.ToString().ToUpperInvariant()), request.Url.ToString()))
                    {
                        // HostVerification is never read in this stub, so with PeerVerification
                        // off no certificate check is made at all; Crestron's client uses
                        // HostVerification to decide whether to check the host name.
                        if (!PeerVerification) handler.ServerCertificateCustomValidationCallback = (m, c, ch, e) => true;
                        if (TimeoutEnabled) client.Timeout = TimeSpan.FromSeconds(Timeout);
                        if (UserName != null || Password != null)
                            message.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(UserName + ":" + Password)));
                        message.Headers.ConnectionClose = !request.KeepAlive;
                        if (request.ContentString != null) message.Content = new StringContent(request.ContentString);
                        foreach (HttpsHeader header in request.Header)
                        {
                            if (message.Headers.TryAddWithoutValidation(header.Name, header.Value) || message.Content == null) continue;
                            message.Content.Headers.Remove(header.Name);
                            message.Content.Headers.TryAddWithoutValidation(header.Name, header.Value);
                        }
                        using (HttpResponseMessage reply = await client.SendAsync(message))
                            response = new HttpsClientResponse((int)reply.StatusCode, await reply.Content.ReadAsByteArrayAsync());
                    }
                }
                catch (Exception)
                {
                }
                callback(response, response == null ? HTTPS_CALLBACK_ERROR.UNKNOWN_ERROR : HTTPS_CALLBACK_ERROR.COMPLETED, userObject);
            });
        }
    }
}
