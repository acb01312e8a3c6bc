/*
 * Reads the whole response body when it is constructed: into File bytes when SaveToFile is set,
 * otherwise into Html text. Json and JsonObject<T> parse that text, and Dispose releases the
 * underlying response.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Net;
using System.Runtime.Serialization.Json;
using Valtevel.Tools.Json;

namespace Valtevel.Tools.Net
{
	public class HttpResponse : IDisposable
	{
		public HttpWebResponse WebResponse { get; private set; }

		public string Html { get; set; }

		public byte[] File { get; set; }

		/// <summary>
		/// Static, so it affects every response constructed after it is set. In that mode Html
		/// stays null.
		/// </summary>
		public static bool SaveToFile { get; set; }

		public JsonBase Json => JsonBase.ParseFromString(Html);

		public HttpResponse(HttpWebResponse response)
		{
			WebResponse = response;
			Encoding encoding = Encoding.UTF8;
			using (Stream stream = response?.GetResponseStream())
			{
				if (stream != null && stream.CanRead)
				{
					if (SaveToFile)
					{
						// ContentLength is -1 when the length is unknown, in which case the buffer
						// starts at capacity 0 and grows.
						using (var ms = new MemoryStream(response.ContentLength > 0 ? (int)response.ContentLength : 0))
						{
							stream.CopyTo(ms);
							File = ms.ToArray();
						}
					}
					else
					{
						// The response's charset picks the decoder, with UTF-8 as the fallback.
						// Encoding.GetEncoding throws for an unknown charset name.
						using (StreamReader reader = new StreamReader(stream, string.IsNullOrEmpty(response.CharacterSet) ? encoding : Encoding.GetEncoding(response.CharacterSet)))
						{
							Html = reader.ReadToEnd();
						}
					}
				}
				else
				{
					Html = "";
				}
			}
		}

		public T JsonObject<T>()
		{
			DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(T));

			using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(Html)))
			{
				return (T)ser.ReadObject(ms);
			}
		}

		public void Dispose()
		{
			WebResponse?.Dispose();
		}
	}
}
