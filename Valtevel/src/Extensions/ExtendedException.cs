using Valtevel.Core.Tools.CSharp;
using System;
using System.Diagnostics;

namespace Valtevel.Extensions {

	public static class ExtendedException {

		public static bool CSharpTansform;

		/// <summary>
		/// Gibt die innerste Exception der aktuellen <paramref name="exception"/> zurück. Ist die <paramref name="exception"/> selbst, wenn es keine innere Exception gibt.
		/// </summary>
		public static Exception GetLeaf(this Exception exception) {
			// Recurses to the innermost exception. It returns the exception itself when there is
			// none.
			return exception.InnerException?.GetLeaf() ?? exception;
		}

		/// <summary>
		/// Gibt Wahr zurück wenn die gegebene <paramref name="exception"/> vom gegebenen Typ ist.
		/// </summary>
		public static bool IsKindOf<T>(this Exception exception) {
			// Matches on the exception or any exception in its inner chain.
			return exception is T || (exception.InnerException != null && exception.InnerException.IsKindOf<T>());
		}

		/// <summary>
		/// Erstellt ein HTML-StackTrace der Exceptions.
		/// </summary>
		public static string CreateHTML(this Exception ex) {
			// Names, messages and traces are HTML-encoded so their text cannot break the markup.
			var text = "<h4>" + ExtendedString.HtmlEncode(ex.GetType().Name) + ": " + ExtendedString.HtmlEncode(ex.Message) + "</h4>\n";
			text += "<pre>" + ExtendedString.HtmlEncode(ex.StackTrace) + "</pre>\n";
			while (ex.InnerException != null) {
				ex = ex.InnerException;
				text += "<h4>Caused by " + ExtendedString.HtmlEncode(ex.GetType().Name) + ": " + ExtendedString.HtmlEncode(ex.Message) + "</h4>\n";
				text += "<pre>" + ExtendedString.HtmlEncode(ex.StackTrace) + "</pre>\n";
			}
			return text;
		}

		/// <summary>
		/// Gibt eine Exception als HTML-IL-Datei-Format zurück.
		/// </summary>
		public static string HtmlFileCodeDescription(this Exception exception) {
			return "<!DOCTYPE html><html><head><meta charset=\"utf-8\"/><title>IL-Code</title></head><body>" + Environment.NewLine + exception.HtmlCodeDescription() + Environment.NewLine + "</body></html>";
		}

		/// <summary>
		/// Gibt eine Exception als HTML-IL-Format zurück.
		/// </summary>
		public static string HtmlCodeDescription(this Exception exception) {
			var text = exception.CodeDescription(
				(s) => "<span bgcolor=\"#ffcdd2\" style=\"background: #ffcdd2; font-style: oblique; white-space: pre-wrap; \">" + ExtendedString.HtmlEncode(s) + "</span>",
				(s) => "<span style=\"white-space: pre-wrap;\">" + ExtendedString.HtmlEncode(s) + "</span>",
				"<br />" + Environment.NewLine
			);
			return "<h4>IL-Code</h4>\n<pre><code>" + text + "</code></pre>\n";
		}

		/// <summary>
		/// Gibt eine Exception als IL-Format zurück.
		/// </summary>
		public static string CodeDescription(this Exception exception, Func<string, string> highlightError = null, Func<string, string> highlightNormal = null, string newline = null) {
			highlightError = highlightError ?? ((e) => e + " <<< ### ERROR ###");
			highlightNormal = highlightNormal ?? ((e) => e);
			newline = newline ?? Environment.NewLine;
			string text = "";
			// Frame 0 of the innermost exception is the method that threw. Passing true requests
			// file and line data.
			var st = new StackTrace(exception.GetLeaf(), true);
			var sf = st.GetFrame(0);
			// The frame is null when the trace has no frames, so the result stays empty.
			if (sf != null) {
				var mba = new MethodBodyAnalysis(sf.GetMethod());
				text = mba.CreateAnalysis(sf.GetILOffset(), highlightError, highlightNormal, newline);
			}
			return text;
		}
	}
}
