/*
 * Runs one HTTP exchange on its own thread. It asks the PanWebServer for the response body, and if
 * that throws it renders the server's configured error page instead. It then writes the body as
 * UTF-8 and closes the response. GetResponse may write and close the output itself and return null
 * or an empty string, and in that case nothing more is written here. Failures while writing or
 * closing are swallowed, and the outer catch still tries to close the response before logging.
 */
using Valtevel.Core.Data;
using Valtevel.Core.Tools;
using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;

namespace Valtevel.Web
{
    public class HttpHandler
    {
        /// <summary>
        /// Per-key lock objects, created on first request under a lock on the dictionary itself, so
        /// two callers with the same key always get the same object. Entries are never removed, so
        /// every distinct key stays for the lifetime of the process.
        /// </summary>
        public static Dictionary<string,object> sm_Mutex = new Dictionary<string,object>();
        public static object GetMutex(string key)
        {
            lock (sm_Mutex)
            {
                if (!sm_Mutex.ContainsKey(key))
                    sm_Mutex[key] = new object();
                return sm_Mutex[key];
            }
        }

        public PanWebServer Server { get; private set; }
        public HttpListenerContext Context { get; private set; }

        public HttpHandler(PanWebServer server, HttpListenerContext context)
        {
            Server = server;
            Context = context;
        }

        public void handleRequest()
        {
            try
            {
                HttpListenerResponse response = Context.Response;
                HttpListenerRequest request = Context.Request;
                String responseString = null;

                try
                {
                    // The elapsed milliseconds are logged under the request path only when
                    // GetResponse returns normally, because an exception skips the logging line.
                    Int64 t = DateTools.UnixTimestampMillis;
                    responseString = Server.GetResponse(Context, request, response);
                    Globals.LogPerformance("HttpHander", request.Url.LocalPath, "total", DateTools.UnixTimestampMillis - t);
                }
                catch (Exception ex)
                {
                    // The error page is rendered only while the output stream can still be written
                    // to. Otherwise the exception is neither logged nor answered, and
                    // responseString stays null, so nothing is written below.
                    if (response.OutputStream.CanWrite)
                    {
                        Globals.Logger.Warn("HttpHandler", $"Fehler bei Abfrage von {request.Url}: {ex.Message}");
                        Globals.Logger.LogException("HttpHandler", ex);

                        try
                        {
                            // ErrorPageType must name a type that can be created this way and
                            // implements IWebPage. If it does not, the failure lands in the
                            // generic catch below and the inline fallback page is sent.
                            IWebPage errorPage = (IWebPage)Valtevel.Tools.ClassTools.NewInstance(Server.ErrorPageType);
                            Cookie cookie = request.Cookies["panId"];

                            string id = cookie == null ? null : cookie.Value;
                            Session session = null;
                            // This matches the lookup in InitSession but without the database
                            // load. A missing or unknown panId cookie gets a fresh session, and
                            // TryAdd is retried with new GUIDs until one is unused, so an existing
                            // session is never overwritten.
                            if (id == null || !Server.Sessions.TryGetValue(id, out session))
                            {
                                session = new Session(null);
                                do
                                {
                                    id = Valtevel.Tools.StringTools.GUID();
                                }
                                while (!Server.Sessions.TryAdd(id, session));
                                session.Id = id;

                                cookie = new Cookie("panId", id);
                                response.Cookies.Add(cookie);
                            }

                            errorPage.Request = request;
                            errorPage.Response = response;
                            errorPage.Context = Context;
                            errorPage.Session = session;
                            errorPage.Session.Server = Server;
                            // Storing the exception on the session lets the error page read the
                            // failure when Prepare and Render run.
                            errorPage.Session.LastException = ex;
                            errorPage.Server = Server;
                            errorPage.WebApplication = Server.GetApp(request.UserHostName);
                            errorPage.Prepare();

                            response.KeepAlive = true;
                            response.Headers.Add("Server: Pan-Server/" + PanWebServer.Version);

                            responseString = errorPage.Render();
                        }
                        catch (HttpListenerException)
                        {
                            // ignore
                        }
                        catch (ObjectDisposedException)
                        {
                            // ignore
                        }
                        catch (Exception e2)
                        {
                            // This fallback is used when building the error page fails for a
                            // reason other than a closed or disposed connection. It sends a
                            // minimal HTML page that shows the second exception's message.
                            response.KeepAlive = true;
                            response.Headers.Add("Server: Pan-Server/" + PanWebServer.Version);
                            responseString = "";
                            responseString += "<!DOCTYPE html><html><head><title>Fehler</title></head><body>";
                            responseString += "Unhandled server error: " + e2.Message + "<br />";
                            responseString += "<br />";
                            responseString += "<br />";
                            responseString += "<a href=\"/\">Zur Startseite</a>";
                            responseString += "</body></html>";
                        }
                    }
                }

                // Redirects and null or empty bodies are not written. This covers GetResponse
                // returning null after writing the output itself, and returning "" for handled,
                // redirected or image requests.
                if (string.IsNullOrEmpty(response.RedirectLocation) && !String.IsNullOrEmpty(responseString))
                {
                    // ContentLength64 has to be the UTF-8 byte count, not the character count. For
                    // example, the one-character string "ä" encodes to 2 bytes.
                    var buffer = System.Text.Encoding.UTF8.GetBytes(responseString);

                    try
                    {
                        // Get a response stream and write the response to it.
                        response.ContentLength64 = buffer.Length;
                        Stream output = response.OutputStream;
                        if (output.CanWrite)
                        {
                            output.Write(buffer, 0, buffer.Length);
                            output.Flush();
                        }
                    }
                    catch
                    {
                        // ignore
                    }
                }

                try
                {
                    // Closing is always attempted, even after a failed write, so the listener
                    // releases the connection.
                    response.Close();
                }
                catch
                {
                    // ignore
                }
            }
            catch (Exception ex)
            {
                try
                {
                    Context.Response.Close();
                }
                catch
                {
                    // ignore
                }

                // The exception is logged only after the close attempt, so a failing logger cannot
                // keep the response open.
                Globals.Logger.LogException("WWW", ex);
            }
        }
    }
}
