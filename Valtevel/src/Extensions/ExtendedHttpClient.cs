using Valtevel.Tools.Json;
using System.Net.Http;
using System.Threading;

namespace Valtevel.Extensions {

	public static class ExtendedHttpClient {

		/// <summary>
		/// Gibt den Server-Response der Anfrage als String zurück.
		/// </summary>
		public static string GetString(this HttpClient client, string url) {
			using (var task = client.GetAsync(url))
			using (HttpResponseMessage response = task.Result)
			using (HttpContent content = response.Content)
			using (var readTask = content.ReadAsStringAsync()) {
				// Blocks on the task. Failures surface wrapped in an AggregateException. The body
				// is returned regardless of the status code.
				return readTask.Result;
			}
		}

		/// <summary>
		/// Gibt den Server-Response der Anfrage als JsonBase zurück.
		/// </summary>
		public static JsonBase GetJson(this HttpClient client, string url) {
			return JsonBase.ParseFromString(client.GetString(url));
		}

		/// <summary>
		/// Gibt den Server-Response der Anfrage als String zurück. Kann gesynct werden mit Token.
		/// </summary>
		public static string SendString(this HttpClient client, HttpRequestMessage msg, HttpCompletionOption option = HttpCompletionOption.ResponseHeadersRead, CancellationToken? token = null) {
			// Without a token, the request cannot be cancelled.
			token = token ?? CancellationToken.None;
			using (HttpResponseMessage response = client.SendAsync(msg, option, token.Value).Result)
			using (HttpContent content = response.Content) {
				return content.ReadAsStringAsync().Result;
			}
		}

		/// <summary>
		/// Gibt den Server-Response der Anfrage als JsonBase zurück. Kann gesynct werden mit Token.
		/// </summary>
		public static JsonBase SendJson(this HttpClient client, HttpRequestMessage msg, HttpCompletionOption option = HttpCompletionOption.ResponseHeadersRead, CancellationToken? token = null) {
			return JsonBase.ParseFromString(client.SendString(msg, option, token));
		}
	}
}
