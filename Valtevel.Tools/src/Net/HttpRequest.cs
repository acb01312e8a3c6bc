/*
 * Holds the settings for one HTTP call and turns them into an HttpWebRequest. For POST and PUT the
 * body is written inside PrepareRequest, before any response is read. ParamMode decides whether
 * that body is ParamData, the ParamString form text or the ParamJsonString JSON text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Valtevel.Tools.Json;

namespace Valtevel.Tools.Net
{
	public class HttpRequest
	{
		public string Url { get; set; }
		public string Method { get; set; }
		public string ContentType { get; set; }
		public string Accept { get; set; } = null;
		public Encoding Encoding { get; set; }
		public string UserAgent { get; set; } = null;
		public CookieContainer Cookies { get; set; }
		public bool Use100Continue { get; set; } = true;
		public bool PreAuthenticate { get; set; } = false;
		public Dictionary<string, string> Parameters { get; private set; }
		public Dictionary<string, string> Headers { get; set; } = new Dictionary<string, string>();
		public ICredentials Credentials { get; set; }
		public WebProxy Proxy { get; set; } = null;
		public ParamMode ParamMode { get; set; } = ParamMode.Default;
		public string ParamQuotes { get; set; }
		public byte[] ParamData { get; set; }
		/// <summary>
		/// Caches the JSON body. While null, it is generated from Parameters on first read and then
		/// no longer follows changes to Parameters.
		/// </summary>
		public string _ParamJsonString = null;
		public RemoteCertificateValidationCallback RemoteCertificateValidationCallback { get; set; }

		public HttpRequest(string url)
		{
			// Defaults to a POST with a UTF-8 JSON content type and an empty parameter set.
			Url = url;
			Method = "POST";
			ContentType = "application/json;charset=utf-8";
			Parameters = new Dictionary<string,string>();
			Credentials = null;
			Cookies = new CookieContainer();
			Encoding = Encoding.UTF8;
			ParamQuotes = "";
		}

		public HttpWebRequest PrepareRequest()
		{
			// Build the request
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);

			// Proxy things
			if (Proxy != null)
			{
				request.Proxy = Proxy;
			}
			
			if (Headers != null)
			{
				foreach (KeyValuePair<string, string> KVP in Headers)
				{
					// HttpWebRequest rejects restricted headers such as Content-Type here, so
					// those must be set through the matching properties.
					request.Headers.Add(KVP.Key, KVP.Value);
				}
			}

			if (RemoteCertificateValidationCallback != null)
			{
				request.ServerCertificateValidationCallback += RemoteCertificateValidationCallback;
			}

			// Without chunking, ContentLength must be known before the body is written.
			request.SendChunked = false;
			request.CookieContainer = Cookies;
			request.Method = Method;
			request.ContentType = ContentType;
			request.PreAuthenticate = PreAuthenticate;
			request.Accept = Accept;
			request.UserAgent = UserAgent;

			if (Credentials != null)
			{
				request.Credentials = Credentials;
			}

			// Only POST and PUT send a body. Other methods ignore Parameters entirely, and nothing
			// is added to the URL.
			if (request.Method == "POST" || request.Method == "PUT")
			{
				// Convert the parameters to bytes
				byte[] bytes;

				if (ParamMode.UseDataArray)
				{
					bytes = ParamData;
				}
				else
				{
					// ParamMode is compared by reference: the Default instance gives form text,
					// and any other mode without UseDataArray gives JSON.
					string temp = ParamMode == ParamMode.Default ? ParamString : ParamJsonString;
					bytes = Encoding.GetBytes(temp);
				}

				if (!Use100Continue)
				{
					// Expect100Continue is set on the ServicePoint, which other requests to the
					// same host share.
					request.ServicePoint.Expect100Continue = false;
				}

				// Set the request bytes
				request.ContentLength = bytes.Length;
				// 300000 ms is five minutes, and it is applied only to requests with a body.
				request.Timeout = 300000;

				// Write the bytes to the connection
				using (Stream writer = request.GetRequestStream())
				{
					writer.Write(bytes, 0, bytes.Length);
					writer.Flush();
				}
			}

			//return the WebRequest
			return request;
		}

		public HttpResponse Execute()
		{
			// The returned HttpResponse owns the web response and must be disposed. ExecuteJson
			// disposes its response as soon as parsing is done.
			return new HttpResponse((HttpWebResponse)PrepareRequest().GetResponse());
		}

		public JsonBase ExecuteJson()
		{
			using (HttpWebResponse response = (HttpWebResponse)PrepareRequest().GetResponse())
			{
				return Json.JsonBase.ParseFromResponse(response);
			}
		}

		/// <summary>
		/// Pairs are joined with '&amp;', each wrapped in ParamQuotes, with no URL encoding. For
		/// a=1 and b=2 with quotes "'", the result is 'a=1'&amp;'b=2'.
		/// </summary>
		public string ParamString
		{
			get
			{
				//Build the parameter list
				string parameterString = "";
				bool first = true;
				foreach (var parameter in Parameters)
				{
					//append the delimiter (&) if this is not the first parameter
					if (first)
					{
						first = false;
					}
					else
					{
						parameterString += "&";
					}

					//append the parameter key-value pair
					parameterString += ParamQuotes + parameter.Key + "=" + parameter.Value + ParamQuotes;
				}
				return parameterString;
			}
		}

		public string ParamJsonString
		{
			get
			{
				if (_ParamJsonString == null)
				{
					_ParamJsonString = GenerateJsonString();
				}
				return _ParamJsonString;
			}
			set
			{
				_ParamJsonString = value;
			}
		}

		/// <summary>
		/// Keys are quoted but values are inserted raw, so a=1 gives {"a":1}. A string value must
		/// already contain its own JSON quotes.
		/// </summary>
		private string GenerateJsonString()
		{
			StringBuilder parameterString = new StringBuilder();
			bool first = true;
			parameterString.Append("{");
			foreach (var parameter in Parameters)
			{
				parameterString.Append(first ? "" : ",");
				parameterString.Append("\"" + parameter.Key + "\":" + parameter.Value.ToString());
				first = false;
			}
			parameterString.Append("}");
			return parameterString.ToString();
		}
	}
}
