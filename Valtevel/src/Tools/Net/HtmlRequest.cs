using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.IO;

namespace Valtevel.Tools.Net
{
    public class ParamMode
    {
        /// <summary>
        /// Default and Json are compared by reference in Execute; both have UseDataArray false, so
        /// only that identity tells them apart.
        /// </summary>
        public static ParamMode Default = new ParamMode(false);
        public static ParamMode Json = new ParamMode(false);
        public static ParamMode ByteStream = new ParamMode(true);

        public bool UseDataArray { get; set; }
        public int Id { get; set; }

        public ParamMode(bool useBytes)
        {
            this.UseDataArray = useBytes;
        }
    }

    /// <summary>
    /// Erstellt eine neue HtmlRequest
    /// </summary>
    public class HttpRequest
    {
        // Der Hostname bzw. Request URI, also meistens eine Datei wie /index.php
        public string Url { get; set; }
        // GET, POST, HEAD... default ist POST
        public string Method { get; set; }
        // Der Inhaltstyp der angefragt wird, z.B. json, text, html, image... default ist "application/json;charset=utf-8"
        public string ContentType { get; set; }
        // Die Kodierung der Parameter
        public Encoding Encoding { get; set; }
        // Cookies des Requests
        public CookieContainer Cookies { get; set; }
        // Der Akzeptierte Dateityp
        public string Accept { get; set; } = null;
        // Proxyserver falls notwendig
        public WebProxy Proxy { get; set; } = null;

        public ParamMode ParamMode { get; set; } = ParamMode.Default;
        // Parameter
        public Dictionary<String, String> Parameters { get; private set; }
        // Credentials für Basicauthentifizierung
        public ICredentials Credentials { get; set; }
        // Wenns als String geschickt wird, muss der Wert in Anführungszeichen gesetzt werden
        public string ParamQuotes { get; set; }
        // Daten, falls jemand Bilder schicken will...
        public byte[] ParamData { get; set; }

        /// <summary>
        /// Once set or generated, this text is reused, so Parameters added later do not appear in
        /// the JSON.
        /// </summary>
        public string _ParamJsonString = null;


        public HttpRequest(string url)
        {
            this.Url = url;
            this.Method = "POST";
            this.ContentType = "application/json;charset=utf-8";
            this.Parameters = new Dictionary<string, string>();
            this.Credentials = null;
            this.Cookies = new CookieContainer();
            this.Encoding = Encoding.UTF8;
            this.ParamQuotes = "";
        }
        
        /// <summary>
        /// Holt die angegebene Website ab. Bei Fehlern wird WebException geworfen.
        /// </summary>
        /// <returns>Die Seite als html</returns>
        public HttpResponse Execute()
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(this.Url);

            // Proxy falls notwendig setzen
            if (Proxy != null)
                request.Proxy = (IWebProxy)this.Proxy;

            // man muss die cookies dem request gegenüber bekanntmachen, er müsste sie dann selbst
            // verarbeiten können
            request.CookieContainer = this.Cookies;

            // POST braucht content-type
            request.Method = this.Method;
            // ContentType stays application/json even when Default mode sends key=value text,
            // unless the caller changes it.
            request.ContentType = this.ContentType;
            request.Accept = this.Accept;

            // POST oder PUT: Die Daten müssen nur bei diesen Methoden geschrieben werden.

            if (request.Method == "POST" || request.Method == "PUT")
            {
                byte[] requestBytes;

                // Daten direkt versenden, kann für Bilder benutzt werden
                // Templates mit anderen Content Type können ebenfalls diesen Modus verwenden
                if (this.ParamMode.UseDataArray)
                    requestBytes = ParamData;
                // Parameter-String oder JSON-Request
                else
                {
                    string paramString = ParamMode == ParamMode.Default ? ParamString : this.ParamJsonString;
                    requestBytes = Encoding.GetBytes(paramString);
                }

                request.ContentLength = requestBytes.Length;
                // Each GetRequestStream call must return the same stream for the Close to finish
                // what Write sent.
                request.GetRequestStream().Write(requestBytes, 0, requestBytes.Length);
                request.GetRequestStream().Close();
            }

            // Credentials setzen, falls vorhanden
            if (Credentials != null)
                request.Credentials = this.Credentials;

            // request ausführen
            return new HttpResponse((HttpWebResponse)request.GetResponse());
        }

        /// <summary>
        /// Keys and values are neither escaped nor URL-encoded; ParamQuotes wraps each key=value
        /// pair, not the value alone. With a=1 and b=2 it gives "a=1&amp;b=2".
        /// </summary>
        public string ParamString
        {
            get
            {
                string paramString = "";
                bool first = true;
                foreach (KeyValuePair<String, String> param in Parameters)
                {
                    if (first)
                        first = false;
                    else
                        paramString += "&";

                    paramString += ParamQuotes + param.Key + "=" + param.Value + ParamQuotes;
                }

                return paramString;
            }
        }

        /// <summary>
        /// Der Parameter in Json Syntax.
        /// </summary>
        public string ParamJsonString
        {
            get
            {
                if (_ParamJsonString == null)
                    _ParamJsonString = GenerateJsonString();

                return _ParamJsonString;
            }
            set
            {
                _ParamJsonString = value;
            }
        }

        /// <summary>
        /// Values are written without quotes or escaping, so a string value must already hold its
        /// quotes: a value of "\"x\"" gives {"a":"x"}, while x gives {"a":x}.
        /// </summary>
        private string GenerateJsonString()
        {
            StringBuilder json = new StringBuilder();
            bool bFirst = true;
            json.Append("{");
            foreach (KeyValuePair<string, string> parameter in this.Parameters)
            {
                json.Append(bFirst ? "" : ",");
                //Parameters müssen als String oder andere unterstützte Typen zurück kommen...
                json.Append("\"" + parameter.Key + "\":" + parameter.Value.ToString());
                bFirst = false;
            }
            json.Append("}");
            return json.ToString();
        }
    }
}
