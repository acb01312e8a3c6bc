/*
 * Builds a multi-line plain-text dump of an HttpListenerRequest: the remote end point, accepted
 * MIME types and languages, URLs, query values and client headers.
 */
using System.Net;
using System.Text;

namespace Valtevel.Extensions {

	public static class ExtendedHttpListenerRequest {

		/// <summary>
		/// Gibt einen Auszug des Request zurück.
		/// </summary>
		public static string CollectRequestData(this HttpListenerRequest request) {
			StringBuilder sb = new StringBuilder();
			sb.AppendLine(string.Format("Remote: {0}", request.RemoteEndPoint));
			var types = request.AcceptTypes;
			// AcceptTypes and UserLanguages can be null when the client sent no such header, and
			// the whole section is then left out.
			if (types != null) {
				sb.AppendLine("Acceptable MIME types:");
				foreach (string text in types) {
					sb.AppendLine("\t" + text);
				}
			}
			types = request.UserLanguages;
			if (types != null) {
				sb.AppendLine("Acceptable natural languages:");
				foreach (string text in types) {
					sb.AppendLine("\t" + text);
				}
			}
			sb.AppendLine("URL: " + request.Url.OriginalString);
			sb.AppendLine("Raw URL: " + request.RawUrl);
			sb.AppendLine("Query-Values:");
			// A key that appears several times is printed once, and the NameValueCollection
			// indexer joins its values with commas.
			foreach (string text in request.QueryString.AllKeys) {
				sb.AppendLine("\t" + text + ": " + request.QueryString[text]);
			}
			sb.AppendLine(string.Format("Referred by: {0}", request.UrlReferrer));
			sb.AppendLine("HTTP Method: " + request.HttpMethod);
			sb.AppendLine("Host name: " + request.UserHostName);
			sb.AppendLine("Host address: " + request.UserHostAddress);
			sb.AppendLine("User agent: " + request.UserAgent);

			return sb.ToString();
		}
	}
}
