/*
 * Renders a minimal HTML page for the session's last exception: a WebException shows its status
 * code, and any other exception is shown as an internal server error. The exception is written to
 * the global logger during Render, so each render logs it again. Access is always granted and no
 * actions are handled.
 */
using System;
using Valtevel.Core;

namespace Valtevel.Web.Pages
{
    public class ErrorPage : AbstractWebPage
    {
        public override bool HasAccess => true;

        public Exception Exception => Session.LastException;

        public override void HandleActions()
        {

        }

        public override string Render()
        {
            string html = "";
            html = "";

            html += "<!DOCTYPE html><html><head><title>Fehler</title></head><body>";
            
            var ex = Exception as WebException;
            if (ex != null )
            {
                // HTML-encoding makes characters such as < in the message display as text instead
                // of markup.
                html += "Error " + ex.StatusCode. ToString() + ": " + System.Net.WebUtility.HtmlEncode(ex.Message) + "<br />";
            }
            else
            {
                html += "Internal server error: " + System.Net.WebUtility.HtmlEncode(Exception.Message) + "<br />";
            }
            html += "<br />";
            html += "<a href=\"/\">Zur Startseite</a>";
            // Fehler loggen
            Globals.Logger.LogException(Exception);
            html += "</body></html>";
            return html;
        }
    }
}
