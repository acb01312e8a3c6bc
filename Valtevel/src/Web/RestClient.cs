using System.Collections.Generic;
using System.Net;
using Valtevel.Tools.Net;

namespace Valtevel.Web
{
    /// <summary>
    /// Calls a REST API of the web server with basic authentication. A reply with an error status
    /// is returned like any other, so the caller can read its status code.
    /// </summary>
    public class RestClient
    {
        public NetworkCredential Credentials { get; set; }

        public RestClient(string username, string password)
        {
            Credentials = new NetworkCredential(username, password);
        }

        public HttpResponse Request(string url, string method, Dictionary<string, string> parameters)
        {
            var request = new HttpRequest(url) { Method = method };
            if (parameters != null)
                foreach (var kv in parameters) request.Parameters[kv.Key] = kv.Value;
            return Execute(request);
        }

        public HttpResponse Request(string url, string json, string method)
        {
            var request = new HttpRequest(url) { Method = method, ParamMode = ParamMode.Json, ParamJsonString = json };
            return Execute(request);
        }

        HttpResponse Execute(HttpRequest request)
        {
            request.Credentials = Credentials;
            request.PreAuthenticate = true;
            try
            {
                return request.Execute();
            }
            catch (System.Net.WebException ex) when (ex.Response is HttpWebResponse response)
            {
                return new HttpResponse(response);
            }
        }
    }
}
