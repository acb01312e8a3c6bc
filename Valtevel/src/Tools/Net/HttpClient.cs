using System.Net;
using System.Text;

namespace Valtevel.Tools.Net
{
    public class HttpClient
    {
        /// <summary>
        /// CookieContainer enthält alle Cookies des Clients
        /// </summary>
        public System.Net.CookieContainer Cookies { get; set; }

        /// <summary>
        /// Der Proxy.
        /// </summary>
        public WebProxy Proxy { get; set; } = null;

        /// <summary>
        /// Erstellt einen neuen HttpClient
        /// </summary>
        public HttpClient()
        {
            this.Cookies = new CookieContainer();
        }
        /// <summary>
        /// Führt die Anfrage aus. Bei Fehlern wird eine WebException mit dem Antworttext geworfen.
        /// </summary>
        /// <returns>Die Seite als html</returns>
        public HttpResponse Request(HttpRequest request)
        {
            // A proxy set on the request wins over the client's.
            if (request.Proxy == null && this.Proxy != null)
                request.Proxy = Proxy;

            // Setzt Cookies
            request.Cookies = this.Cookies;

            HttpResponse response;
            try
            {
                response = request.Execute();  
            }
            catch(WebException e)
            {
                // Errors without a response, such as a failed connection, are rethrown as they
                // are.
                if (e.Response == null)
                    throw;

                var responseStream = e.Response.GetResponseStream();
                // Position is reset only when the error response stream supports seeking.
                if (responseStream.CanSeek)
                    responseStream.Position = 0;
                string responseStr;
                using (System.IO.StreamReader reader = new System.IO.StreamReader(responseStream, Encoding.UTF8))
                    responseStr = reader.ReadToEnd();
                // The new exception carries the response body as its message and keeps the first
                // error as the inner exception.
                throw new WebException(responseStr, e, e.Status, e.Response);
            }

            // Response Cookies wurden automatisch gesetzt
            return response;
        }
    }
}
