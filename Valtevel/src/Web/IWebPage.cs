using System.Collections.Generic;
using System.Net;
using Valtevel.Tools;
using Valtevel.Core.Logging;

namespace Valtevel.Web
{
	/// <summary>
	/// A web page; Prepare, then HandleActions, then Render are called in that order.
	/// </summary>
	public interface IWebPage
	{
		#region Properties

		/// <summary>
		/// Get the raw querystring- and post-informations
		/// </summary>
		Dictionary<string, string> Parameters { get; set; }

		/// <summary>
		/// Values set up on the server side for rendering, not taken from the request.
		/// </summary>
		Dictionary<string, object> Variables { get; set; }

		/// <summary>
		/// Get a file that the user uploaded via a HTML form
		/// </summary>
		Dictionary<string, List<FileUpload>> Files { get; set; }

		/// <summary>
		/// Parent page; read-only.
		/// </summary>
		IWebPage Owner { get; }

		WebApplication WebApplication { get; set; }

		PanWebServer Server { get; set; }

		Session Session { get; set; }

		/// <summary>
		/// Get the http listener context that was used to initiate this request
		/// </summary>
		HttpListenerContext Context { get; set; }

		/// <summary>
		/// Get the raw body of the request
		/// </summary>
		string RequestBody { get; set; }

		/// <summary>
		/// Get the request
		/// </summary>
		HttpListenerRequest Request { get; set; }

		/// <summary>
		/// Get the response
		/// </summary>
		HttpListenerResponse Response { get; set; }

		/// <summary>
		/// Get if this page can be viewed by the requesting user
		/// </summary>
		bool HasAccess { get; }

		/// <summary>
		/// Turns on extra page properties.
		/// </summary>
		bool ExtendProperties { get; set; }
		#endregion

		#region Methods

		/// <summary>
		/// This method will be called before the rendering, you should start here to prepare your processes for rendering and actions (e.g. build controls etc)
		/// </summary>
		void Prepare();

		/// <summary>
		/// This method should contain a method, which is called after Prepare and before Render.
		/// Its the safer way to handle actions ONLY here
		/// </summary>
		void HandleActions();

		/// <summary>
		/// Create the html code here...
		/// </summary>
		string Render();

		/// <summary>
		/// Reads a single value from Parameters.
		/// </summary>
		string GetParam(string param);

        #endregion

    }
}
