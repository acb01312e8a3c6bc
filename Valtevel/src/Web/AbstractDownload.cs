/*
 * Streams a generated document to the HTTP client as the response body, setting its content type,
 * length and a Content-Disposition header so the browser either shows the file inline or saves it
 * under Filename. Subclasses supply only the bytes through RenderDocument, while Render wraps that
 * call in timing, a per-session lock and error handling. The nested Xls and Pdf classes only fix
 * the content type.
 */
using System;
using Valtevel.Tools;

namespace Valtevel.Web
{
public abstract class AbstractDownload : AbstractWebPage
{

    public static string ContentTypeXls = @"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";

    public static string ContentTypePdf = @"application/pdf";

    public static string ContentTypeJpg = @"image/jpeg";

    public static string ContentTypeText = @"text/plain";

    /// <summary>
    /// A null result is treated as an empty document and sent with length zero.
    /// </summary>
    public abstract byte[] RenderDocument();

    public virtual string Filename { get; set; }
    public string ContentType { get; set; }



    public AbstractDownload(string filename, string contentType)
    {
        this.ContentType = contentType;
        this.Filename = filename;
    }

    public override bool HasAccess
    {
        get
        {
            return true;
        }
    }

    public override void HandleActions()
    {
    }

    public bool OpenInBrowser { get; set; }

    public override string Render()
    {
        PerformanceTools.Start("Download - " + this.GetType().Name);

        // Holding the session lock means this download waits for, and blocks, any other code that
        // locks the same session object.
        lock (Session)
        {
            try
            {
                byte[] data = this.RenderDocument() ?? new byte[0];
                this.Response.ContentType = ContentType;
                this.Response.ContentLength64 = data.Length;
                if (OpenInBrowser)
                    Response.Headers.Add("Content-Disposition: inline;filename=\"" + Filename + "\"");
                else
                    Response.Headers.Add("Content-Disposition: attachment;filename=\"" + Filename + "\"");
                var output = Response.OutputStream;
                output.Write(data, 0, data.Length);
                output.Close();

                PerformanceTools.Stop("Download - " + this.GetType().Name, false);
                // Null tells the caller that the response body has already been written and
                // closed, so there is no page text to send.
                return null;
            }
            catch (Exception ex)
            {
                string errorText = "";
                errorText += "<h1>Fehler</h1>";
                errorText += "<pre>";
                errorText += System.Net.WebUtility.HtmlEncode("Das Dokument konnte nicht erstellt werden.");
                errorText += "</pre>";
                // The details go to the log, not to the client.
                Globals.Logger.LogException("Web", ex);

                // On failure the timing is stopped with the error flag set, and the returned HTML
                // becomes the page text in place of the file.
                PerformanceTools.Stop("Download - " + this.GetType().Name, true);
                return errorText;
            }
        }
    }


    public abstract class Xls : AbstractDownload
    {
        public Xls(string filename) : base(filename, ContentTypeXls) { }
    }

    public abstract class Pdf : AbstractDownload
    {
        public Pdf(string filename) : base(filename, ContentTypePdf) { }
    }

}
}
