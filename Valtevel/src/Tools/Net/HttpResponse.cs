/*
 * Wraps an HttpWebResponse and reads its whole body into Html as soon as it is built, so the text
 * stays available for JsonObject to deserialize later.
 */
using System;
using System.Net;
using System.IO;
using System.Text;

namespace Valtevel.Tools.Net
{
    public class HttpResponse
    {
        public HttpWebResponse WebResponse { get; private set; } 
        public String Html { get; set; }

        public HttpResponse(HttpWebResponse response)
        {
            WebResponse = response;

            if (response.GetResponseStream() != null)
            {
                // The charset from the response headers decides the decoding when present;
                // otherwise StreamReader falls back to UTF-8 with byte order mark detection.
                StreamReader reader;
                // Wenn Charset vorhanden, benutze es, ansonsten das Standardset
                if (!String.IsNullOrEmpty(response.CharacterSet))
                    reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding(response.CharacterSet));
                else
                    reader = new StreamReader(response.GetResponseStream());

                this.Html = reader.ReadToEnd();
            }
            else this.Html = "";
        }

        public T JsonObject<T>()
        {
            var serializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(T));
            // Html is encoded back to UTF-8 bytes for the serializer, whatever charset it was read
            // with.
            var memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(this.Html));
            return (T)serializer.ReadObject(memoryStream);
        }
    }
}
