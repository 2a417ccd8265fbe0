/*
 * Sends HTTPS requests described by WebRequest objects to one configured host and hands each
 * response to an IWebListener. SendHttpsRequest builds the URL from the stored address, optional
 * port and the request path. It configures a new HttpsClient with the request's timeout,
 * verification flags and any stored credentials, then dispatches asynchronously with the
 * WebRequest as callback state. HttpsClientResponseCallback recovers that WebRequest, reads the
 * body, wraps it in a WebResponse and passes both to the listener. Exceptions in either path are
 * swallowed, so a failure shows only as a missing listener call.
 */
using System;
using Crestron.SimplSharp;
using Crestron.SimplSharp.Net.Https;
using CCI_Library;
using Crestron.SimplSharp.CrestronIO;
using GalvaZo.Interfaces;

namespace GalvaZo.Web
{
    public class WService
    {
        IWebListener listener;
        string ipAddress;
        ushort ipPort;
        string username;
        string password;

        public WService(IWebListener listener, string ipAddress, string username, string password)
        {
            this.listener = listener;
            this.ipAddress = ipAddress;
            // The port starts at 0 and nothing here changes it, so URLs are built without a port.
            this.ipPort = 0;
            this.username = username;
            this.password = password;
        }

        public string GetHttpsUrl(WebRequest wr)
        {
            return BuildHttpsUrl(wr.path);
        }

        private string BuildHttpsUrl(string path)
        {
            if (!String.IsNullOrEmpty(ipAddress))
            {
                if (ipPort > 0) return String.Format("https://{0}:{1}{2}", ipAddress, ipPort, path);
                else return String.Format("https://{0}{1}", ipAddress, path);
            }
            // Null when no address is set, which makes SendHttpsRequest skip the send.
            return null;
        }

        public void SendHttpsRequest(WebRequest wr)
        {
            try
            {
                string url = BuildHttpsUrl(wr.path);
                if (!String.IsNullOrEmpty(url))
                {
                    // Only a RequestType value is dispatched; any other type is ignored without
                    // error.
                    if (wr.type is RequestType)
                    {
                        HttpsClient client = new HttpsClient();
                        client.Timeout = wr.timeOut;
                        client.TimeoutEnabled = wr.timeOutEnabled;
                        client.PeerVerification = wr.peerVerification;
                        client.HostVerification = wr.hostVerification;
                        if (!String.IsNullOrEmpty(username)) client.UserName = username;
                        if (!String.IsNullOrEmpty(password)) client.Password = password;
                        HttpsClientRequest request = new HttpsClientRequest();
                        request.Url = new Crestron.SimplSharp.Net.Http.UrlParser(url);
                        request.RequestType = ((RequestType)wr.type);
                        request.KeepAlive = wr.keepAlive;
                        // Header entries that are not HttpsHeader are skipped.
                        foreach (object item in wr.headers) if (item is HttpsHeader) request.Header.AddHeader((HttpsHeader)item);
                        // A body is attached only for POST requests.
                        if (wr.type.Equals(RequestType.Post)) request.ContentString = wr.data;
                        // Passing wr as the user object is how the callback learns which request a
                        // response belongs to.
                        client.DispatchAsyncEx(request, HttpsClientResponseCallback, wr);
                    }
                }
            }
            catch (Exception) { }
        }

        void HttpsClientResponseCallback(HttpsClientResponse resp, HTTPS_CALLBACK_ERROR error, object item)
        {
            try
            {
                WebRequest request = null;
                WebResponse response = null;
                if (item is WebRequest)
                {
                    request = (WebRequest)item;
                    // A null response produces no listener call, and the error argument is not
                    // read here.
                    if (resp != null)
                    {
                        ByteBuffer temp = new ByteBuffer();
                        string str = resp.ContentString;
                        // The stream text goes into the ByteBuffer as bytes while str keeps
                        // ContentString; both reach the WebResponse.
                        using (StreamReader reader = new StreamReader(resp.ContentStream)) temp.Append(reader.ReadToEnd().toByteArray());
                        response = new WebResponse(resp.Code, temp, str);
                        if (listener != null) listener.ProcessWebResponse(request, response);
                    }
                }
            }
            catch (Exception) { }
        }
    }
}
