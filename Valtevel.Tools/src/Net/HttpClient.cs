/*
 * Runs HttpRequest objects with a cookie container and a default proxy shared across calls. The
 * constructor changes process-wide ServicePointManager settings. When a request fails with a
 * response body, that body text becomes the message of the rethrown WebException.
 */
using System.Text;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.IO;
using Valtevel.Tools.Json;

namespace Valtevel.Tools.Net
{
	public class HttpClient
	{
		public static bool UseCustomCertificateValidation { get; set; }

		public CookieContainer Cookies { get; set; }

		public WebProxy Proxy { get; set; } = null;

		public HttpClient()
		{
			Cookies = new CookieContainer();
			// SecurityProtocol is process-wide. TLS 1.2 is added alongside the protocols already
			// enabled, unless selection is left to the system.
			if (System.Net.ServicePointManager.SecurityProtocol != SecurityProtocolType.SystemDefault)
				System.Net.ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
			if (UseCustomCertificateValidation)
			{
				// The global callback affects every request in the process, not just this client's
				// requests.
				System.Net.ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(ValidateRemoteCertificate);
			}
		}

		private static bool ValidateRemoteCertificate(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors policyErrors)
		{
			// A certificate is accepted only when the policy reports no errors.
			return policyErrors == SslPolicyErrors.None;
		}

		public void ResetCookies()
		{
			Cookies = new CookieContainer();
		}

		public HttpResponse Request(HttpRequest request)
		{
			// A proxy set on the request itself takes precedence over the client's proxy.
			if (request.Proxy == null && Proxy != null)
			{
				request.Proxy = Proxy;
			}

			// The request's own container is replaced, so all requests through this client share
			// cookies. ResetCookies affects only later requests.
			request.Cookies = Cookies;

			try
			{
				return request.Execute();
			}
			catch (WebException ex)
			{
				// If the stream can seek it is rewound and read as UTF-8. The original exception
				// becomes the inner exception, and its status and response are kept. Without a
				// response the original exception is rethrown.
				var response = ex.Response?.GetResponseStream();

				if (response != null)
				{
					if (response.CanSeek)
						response.Position = 0;
					using (var reader = new StreamReader(response, Encoding.UTF8))
					{
						string details = reader.ReadToEnd();
						throw new WebException(details, ex, ex.Status, ex.Response);
					}
				}

				throw ex;
			}
		}

		public JsonBase RequestJson(HttpRequest request)
		{
			if (request.Proxy == null && Proxy != null)
			{
				request.Proxy = Proxy;
			}

			request.Cookies = Cookies;

			try
			{
				return request.ExecuteJson();
			}
			catch (WebException ex)
			{
				var response = ex.Response?.GetResponseStream();

				if (response != null)
				{
					if (response.CanSeek)
						response.Position = 0;
					using (var reader = new StreamReader(response, Encoding.UTF8))
					{
						string details = reader.ReadToEnd();
						throw new WebException(details, ex, ex.Status, ex.Response);
					}
				}

				throw;
			}
		}
	}
}
