/*
 * Hosts several WebApplication instances behind one HttpListener, choosing the application by the
 * request's host name. Start launches a listening thread, which builds the listener prefixes from
 * the registered hosts, starts the listener with retries and hands each request to a new thread
 * running HttpHandler.handleRequest. That method calls GetResponse, which serves static files by
 * extension (with caches, gzip and byte ranges) or routes the path to an application page. Page
 * handling is serialized per client through the shared mutex table, and sessions are kept in a
 * concurrent dictionary keyed by the panId cookie. Applications must be registered before Start,
 * because the prefixes are read only once.
 */
using Valtevel.Core;
using Valtevel.Core.Data;
using Valtevel.Core.Tools;
using Valtevel.Extensions;
using Valtevel.Tools;
using Valtevel.Web.Pages;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Valtevel.Web
{
    /// <summary>
    /// Memory keeps sessions only in the Sessions dictionary. MongoDB additionally loads unknown
    /// session ids through Globals.DataManager in InitSession, and saves and prunes sessions in
    /// Stop.
    /// </summary>
    public enum SessionMode
    {
        Memory,
        MongoDB
    }

    public class PanWebServer
    {
        /// <summary>
        /// Appended to the "Server" response header as "Pan-Server/1.0" by page and error-page
        /// responses.
        /// </summary>
        public static Version Version = new Version(1, 0);

        /// <summary>
        /// Gets or sets the session mode, that has to be
        /// configured before the server was first started
        /// </summary>
        public SessionMode SessionMode { get; set; } = SessionMode.Memory;

        /// <summary>
        /// Instantiated by HttpHandler whenever GetResponse throws, so it must be a type
        /// implementing IWebPage.
        /// </summary>
        public Type ErrorPageType { get; set; } = typeof(ErrorPage);

        public HttpListener Listener { get; set; }
        public Thread ListeningThread { get; set; }

        public int Port { get; set; }
        public bool IsActive { get; set; }

        /// <summary>
        /// Keyed by the panId cookie value, a GUID string generated in InitSession or in
        /// HttpHandler's error path.
        /// </summary>
        public ConcurrentDictionary<String, Session> Sessions { get; set; }

        public Dictionary<String, WebApplication> WebApplications { get; private set; }

        public Dictionary<String, WebApplication> SecureApplications { get; private set; }
        public Boolean IsDevelopMode { get; set; } = false;
        public Boolean GZipEnabled { get; set; } = false;

        /// <summary>
        /// Request threads are registered here with Timeout when EnableValidator is set, and the
        /// Validator thread calls Clean once per second.
        /// </summary>
        public PanThreadManager ThreadManager = new PanThreadManager();
        public Boolean PreventXSS { get; set; } = false;

        /// <summary>
        /// Every registered application, in registration order. Init and Start iterate over this
        /// list rather than over the host dictionaries.
        /// </summary>
        public List<WebApplication> Applications { get; set; } = new List<WebApplication>();

        /// <summary>
        /// Counts LogPerformance runs since the last call that passed true to CreateLogAndReset.
        /// </summary>
        Int32 _LogCounter = 0;
        /// <summary>
        /// Used as the Last-Modified date for stylesheets served from CssCache. Cache keys are the
        /// lowercased request paths, for example "/css/site.css".
        /// </summary>
        public DateTime CssCacheCreated { get; set; } = DateTime.UtcNow;
        public Dictionary<String, String> CssCache { get; set; } = new Dictionary<string, string>();

        public DateTime JsCacheCreated { get; set; } = DateTime.UtcNow;
        /// <summary>
        /// Serves both .js and .html requests by lowercased path, with JsCacheCreated as their
        /// Last-Modified date.
        /// </summary>
        public Dictionary<String, String> JsCache { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Read once in Listen, so it must be set before Start to take effect.
        /// </summary>
        public Boolean EnableValidator = false;
        /// <summary>
        /// Passed in seconds to ThreadManager.Register for each request thread, and only when
        /// EnableValidator is set.
        /// </summary>
        public Int32? Timeout = 300; // seconds

        public PanWebServer()
        {
            // Applications is still empty when the constructor runs, so the base Init loop starts
            // no application here. Port is stored, but the listener prefixes are built from the
            // host keys, not from Port.
            Init(80);
            Sessions = new ConcurrentDictionary<string, Session>();

            // When not running as Windows administrator, prints a console banner and then blocks
            // on Console.ReadKey until a key is pressed, which holds up the constructor.
            if (!Globals.IsWindowsAdmin)
            {
                Console.WriteLine(",,,*,********, ..,,,*****,**,**,,,,,... /&( .(%.     /  ...           ,,******");
                Console.WriteLine(",                     ***,******,,,,.. *&%@@&(...,,**(//*,,,.     .   ,,******");
                Console.WriteLine(",  ALS ADMIN STARTEN  ***,*****,,.,..,(%%(,,****/((##(((((#(#(#((/*,. .,******");
                Console.WriteLine(",                     ***,*****,,,. **/*,*,**,**(/***#/*////////(***,,********");
                Console.WriteLine(",,,*,*******,. ..,,,*****,******,,,.**(,//***//*/(/(/*//(////(#####(/**,.*****");
                Console.WriteLine(",,**********,. ...,,*****,*****,,,..,/*/(//(/(((((###########((##/((//*/,.****");
                Console.WriteLine(",,**********,. ,%#*,*****,******,, .*(/(((#(###########(####(//////**,*,*.,***");
                Console.WriteLine(",,**********,..%%#*,*****,******,,..(###%%###%%%#####((#(((///**,,,,,,,,,,.,**");
                Console.WriteLine(",,***********.#%(/,,****,,******, .*(#######%#########(((///*,,*,...,.....,.,*");
                Console.WriteLine(",,*********,/%#(/,,,****,,******,,//###############((((/((****,..............*");
                Console.WriteLine(",,*********#%#(/,,,,****,,******,..(######%##%#####(((////**,,,,....,,,*..,. ,");
                Console.WriteLine(",,********##%#*,.,,,****,,*****,..,(#((#(##(((((((((((/(///**,,,,,*,*/**/....,");
                Console.WriteLine(",,******/####/*..,,,****,,******.%,*,, .(/,...,//*//((/*////**,,,**,,*/*/ ...,");
                Console.WriteLine(",,*****###%%#*...,,,****,,*****,,.,,*/*,#**(////*/(((#(/////*,,*///,*/(/.....,");
                Console.WriteLine(",,****####%%#(...,,,****,******.../*/((##(((#######(((///////////*/////. ...,*");
                Console.WriteLine(",,***/###%%%(*...,,,****,*****,...@@&((##((((/((((((//////(///*///(/*,,......*");
                Console.WriteLine(",,***/(/(#%#(/#&#*,,,***,*****(&@&@&@#/(*...,/(((((//((/(/(////**,,*****,,,*(*");
                Console.WriteLine(",,***/(/(%%#(*#(/,,,********** . ,&@(%#(/(/((((((/((((((////****,,****/*///*/&");
                Console.WriteLine(",,****/(#%#(/*(/.,,,****,****,...*%... /,...  .,*((((///////************//#&%&");
                Console.WriteLine(",,****(####(//*(,,,,,***,**** .......   /(((((//((((///(///**,,**////**//%&%&%%");
                Console.WriteLine(",,***/%%%%##(*,,.,,,,,*,,****........   ./((((((((((////***,**////*//#@&%&&%&%");
                Console.WriteLine(",,***#%%##(/*,...,,,,,*,,***,..&.....   .*((((((((/***,,,,**/(((/*%&&&&&%%%#( ");
                Console.WriteLine(",,**/####((/*,....,,,,*,,**/ .,&&&&&.     .,***,,,,,,*,,..   ./%%%&&&#%%###(..");
                Console.WriteLine(",,&&&#%%%##(((*...,,,,*,,**/#&&%%%/.   .. .//,.....  *,**/.. &&&&%%%%&@@@&(.. ");
                Console.WriteLine("*.&@@&&%&%%#//...,,,,,*,,**.../&#&&%............       //.... (&&&@@&@@@%/ . .");
                Console.WriteLine("  %@@@&&#%#,   ...,,,,,,,**.. ......... . . . .       .(,..  .##@@@@%&%&%.   .");
                Console.ReadKey();
            }
        }

        /// <summary>
        /// A later registration for the same host replaces the earlier mapping, but Applications
        /// keeps both entries, so both are still initialized and started. Registration must happen
        /// before Start, because Listen reads the host dictionaries only once.
        /// </summary>
        public void RegisterWebApp(WebApplication app)
        {
            Globals.Logger.Info("Registering Web-Application \"" + app.Name + "\"");

            Applications.Add(app);
            foreach (String host in app.Hosts)
            {
                WebApplications[host] = app;
            }

            foreach (String host in app.SecureHosts)
            {
                SecureApplications[host] = app;
            }
        }

        /// <summary>
        /// Creates fresh host dictionaries before calling the virtual Init, so an override of Init
        /// can rely on them existing.
        /// </summary>
        private void Init(Int32 port)
        {
            Port = port;
            WebApplications = new Dictionary<String, WebApplication>();
            SecureApplications = new Dictionary<String, WebApplication>();

            Init();
        }

        public virtual void Init()
        {
            foreach (WebApplication app in Applications)
            {
                app.Init();
            }
        }

        /// <summary>
        /// IsActive is set before the listening thread starts, because Listen's accept loop runs
        /// only while it is true. The performance logger is scheduled at 10 * 60 * 1000 ms, which
        /// is 10 minutes.
        /// </summary>
        public virtual void Start()
        {
            IsActive = true;
            ListeningThread = new Thread(Listen);
            ListeningThread.Name = "PanWebServer - Listen";
            ListeningThread.Start();

            foreach (WebApplication app in Applications)
            {
                app.Start();
            }

            Chronos.Instance.Add(LogPerformance, interval: 10 * 60 * 1000, label: "WebServer log performance", existing: false);
        }

        /// <summary>
        /// Listener is assigned on the listening thread, so Stop expects Start to have run and that
        /// thread to have created it. Stopping the listener unblocks GetContext with an exception,
        /// and because IsActive is already false the accept loop then ends.
        /// </summary>
        public virtual void Stop()
        {
            IsActive = false;
            Listener.Stop();

            if (SessionMode == SessionMode.MongoDB)
            {
                // Removes stored sessions whose LastChange is more than 14 days before today. It
                // then saves every in-memory session touched within the last 24 hours.
                Globals.DataManager.ExecuteStatement("DELETE FROM Sessions WHERE LastChange < " + Globals.DataManager.ToSql(DateTime.Today.AddDays(-14)));
                foreach (var x in Sessions.Where(s => s.Value.LastChange >= DateTime.Now.AddDays(-1)))
                {
                    x.Value.Save(0);
                }
            }
        }

        /// <summary>
        /// Every run re-registers itself with Chronos for another 10 minutes, so the job keeps
        /// repeating. With the counter, the first ten runs pass false to CreateLogAndReset and the
        /// eleventh passes true, so true comes once every eleven runs, about every 110 minutes.
        /// </summary>
        public void LogPerformance()
        {
            String logs = "";

            if (_LogCounter >= 10)
            {
                logs = PerformanceTools.CreateLogAndReset(true);
                _LogCounter = 0;
            }
            else
            {
                logs = PerformanceTools.CreateLogAndReset(false);
                _LogCounter++;
            }

            if (logs != null)
                Globals.Logger.Notice("Performance", logs);

            Chronos.Instance.Add(LogPerformance, interval: 10 * 60 * 1000, label: "WebServer log performance", existing: false);
        }

        /// <summary>
        /// Chosen per request through the listener's selector delegate, before any handler thread
        /// exists. The first path segment names the module. For example, "/admin/users?x=1" gives
        /// query "/admin/users", parts ["", "admin", "users"] and module "admin", which gets the
        /// whole path. For "/", parts[1] is "", and unknown modules fall back to Anonymous.
        /// </summary>
        public virtual AuthenticationSchemes GetAuthScheme(HttpListenerRequest request)
        {
            WebApplication app = GetApp(request.UserHostName);

            String url = Uri.UnescapeDataString(request.RawUrl);
            var parts1 = url.Split('?');
            var query = parts1[0];

            var parts = query.Split('/');
            if (parts.Length > 1)
            {
                if (app.Modules.ContainsKey(parts[1]))
                {
                    return app.Modules[parts[1]].GetAuthScheme(query);
                }
                else
                {
                    return AuthenticationSchemes.Anonymous;
                }
            }
            else
            {
                return AuthenticationSchemes.Anonymous;
            }
        }

        /// <summary>
        /// Loops while IsActive, cleaning up registered request threads once per second. Every
        /// exception is swallowed so the loop keeps running.
        /// </summary>
        private void Validator()
        {
            while (IsActive)
            {
                try
                {
                    ThreadManager.Clean();
                    Thread.Sleep(1000);
                }
                catch
                {
                    // ignore
                }
            }
        }

        private void Listen()
        {
            PerformanceTools.Start("PanWebServer.Listen.Prepare");
            Listener = new HttpListener();

            // Write failures caused by clients that disconnect while their response is being sent
            // do not throw into the handler threads.
            Listener.IgnoreWriteExceptions = true;

            Listener.AuthenticationSchemeSelectorDelegate += new AuthenticationSchemeSelector(GetAuthScheme);

            foreach (var app in WebApplications)
            {
                String host = app.Key;
                Globals.Logger.Info("Add " + host + " for HTTP Web-Application " + app.Value.Name);
                Listener.Prefixes.Add("http://" + host + "/");
            }

            foreach (var app in SecureApplications)
            {
                String host = app.Key;
                Globals.Logger.Info("Add " + host + " for HTTPS Secure-Web-Application " + app.Value.Name);
                Listener.Prefixes.Add("https://" + host + "/");
            }

            try
            {
                // Makes up to 5 attempts with 60 seconds between them, about 4 minutes in all. The
                // last failure is rethrown to the outer catch, which alerts and mails the
                // administrator.
                Int32 tries = 5;

                PerformanceTools.Start("PanWebServer.Listen.Start");
                for (Int32 i = 1; i <= tries; i++)
                {
                    try
                    {
                        Listener.Start();
                        break;
                    }
                    catch (Exception e)
                    {
                        if (i < tries)
                        {
                            Globals.Logger.Warn("Unable to start PanWebServer.Listener. Retrying (" + i + " / " + tries + "...");
                            Globals.Logger.LogException(e);
                            Thread.Sleep(60 * 1000);
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }

                try // Mono's HttpListener has no TimeoutManager (NotImplementedException)
                {
                    Listener.TimeoutManager.RequestQueue = new TimeSpan(0, 0, 10);
                    Listener.TimeoutManager.HeaderWait = new TimeSpan(0, 0, 5);
                    Listener.TimeoutManager.EntityBody = new TimeSpan(0, 0, 10);
                }
                catch (NotImplementedException) { }

                // Only one validator thread is started per Listen call.
                if (EnableValidator)
                {
                    Thread validator = new Thread(Validator);
                    validator.Start();
                }

                while (IsActive)
                {
                    try
                    {
                        // Note: The Listener.GetContext() blocks while waiting for a request.
                        HttpListenerContext context = Listener.GetContext();

                        try
                        {
                            HttpHandler handler = new HttpHandler(this, context);
                            // Each request runs on its own new thread, so a slow page does not
                            // block accepting the next connection.
                            Thread t = new Thread(handler.handleRequest);
                            t.Name = "PanWebServer - HandleRequest";

                            if (EnableValidator)
                                ThreadManager.Register(t, this.Timeout);

                            t.Start();

                            // The 5 ms pause after each accepted request limits the loop to
                            // roughly 200 accepted requests per second.
                            Thread.Sleep(5);
                        }
                        catch
                        {
                            // If the handler thread cannot be created or started, the response is
                            // closed so the client does not wait.
                            context.Response.Close();
                        }
                    }
                    catch (Exception)
                    {
                        // Failures from GetContext, including the one caused by Stop, are only
                        // recorded as a failed timing. The loop then checks IsActive again.
                        PerformanceTools.Stop("PanWebServer.Listen.CreateThread", true);
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.Logger.Alert("Unable to start PanWebServer: " + ex.Message);
                Globals.Logger.LogException(ex);
                Globals.EmailClient?.SendAdminMail("PanWebServer not started!", ex.ToString());
            }
        }

        /// <summary>
        /// Matches the host string exactly, secure applications first. An unknown host returns
        /// null, and GetResponse then fails on app.PublicDir before its try block, so HttpHandler's
        /// error path answers that request.
        /// </summary>
        public virtual WebApplication GetApp(String url)
        {
            if (SecureApplications.ContainsKey(url))
            {
                return SecureApplications[url];
            }
            else if (WebApplications.ContainsKey(url))
            {
                return WebApplications[url];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Resolves the session in up to three steps: the in-memory dictionary, then in MongoDB
        /// mode a database load by the cookie id, then a fresh session under a new GUID with a new
        /// panId cookie on the response. A loaded session is initialized and cached under its
        /// stored Id.
        /// </summary>
        public Session InitSession(HttpListenerRequest request, HttpListenerResponse response)
        {
            Cookie cookie = request.Cookies["panId"];

            string id = cookie == null ? null : cookie.Value;
            Session session = null;
            if (id == null || !Sessions.TryGetValue(id, out session))
            {
                if (id != null && SessionMode == SessionMode.MongoDB)
                {
                    session = Globals.DataManager.Get<Session>(id);
                    if (session != null)
                    {
                        session.Init();
                        Sessions[session.Id] = session;
                    }
                }
                if (session == null)
                {
                    session = new Session(null);
                    do
                    {
                        id = Valtevel.Tools.StringTools.GUID();
                    }
                    while (!Sessions.TryAdd(id, session));
                    session.Id = id;

                    cookie = new Cookie("panId", id);
                    response.Cookies.Add(cookie);
                }
            }

            // LastChange is refreshed on every page request. Stop's save filter and its database
            // cleanup both rely on this value.
            session.LastChange = DateTime.Now;
            session.Server = this;
            return session;
        }

        /// <summary>
        /// A concurrent version of the per-key lock table. GetOrAdd always stores one value per
        /// key, so every caller receives the same object even if the factory runs twice in a race.
        /// Entries are never removed.
        /// </summary>
        public static ConcurrentDictionary<string, object> sm_Mutex = new ConcurrentDictionary<string, object>();
        public static object GetMutex(string key) => sm_Mutex.GetOrAdd(key, _ => new object());

        /// <summary>
        /// Writes one line per logged request to files kept open for reuse. Each file path keeps
        /// its own StreamWriter for the lifetime of the process, so a new dated file name opens a
        /// new writer.
        /// </summary>
        public static class AccessLog
        {
            static object mutex = new object();
            public static Boolean Enabled { get; set; } = true;
            public static ConcurrentDictionary<string, StreamWriter> Files = new ConcurrentDictionary<string, StreamWriter>();

            public static void Log(string file, HttpListenerRequest request)
            {
                if (Enabled)
                {
                    try
                    {
                        var sw = Files.GetOrAdd(file, f => new StreamWriter(f, true));
                        lock (sw)
                        {
                            sw.WriteLine($"[{ DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") }] { request.RemoteEndPoint.Address.ToString() } { Uri.UnescapeDataString(request.RawUrl) }");
                            sw.Flush();
                        }
                    }
                    catch
                    {
                        // ignore
                    }
                }
            }
        }

        /// <summary>
        /// Answers every path ending in "check.prtg" with "OK". Subclasses can override it to
        /// report real status.
        /// </summary>
        public virtual String PrtgCheck(HttpListenerRequest request, HttpListenerResponse response)
        {
            return "OK";
        }

        /// <summary>
        /// Resolves both the directory and the requested path to absolute paths and checks the
        /// prefix, case-insensitively. For example, with publicDir "/srv/www" and query
        /// "/../etc/x", the full path is "/srv/etc/x", which does not start with "/srv/www/", so
        /// the result is false. The trailing separator keeps "/srv/www2/x" from matching. Invalid
        /// paths also give false.
        /// </summary>
        private static Boolean IsInPublicDir(String publicDir, String query)
        {
            try
            {
                String baseDir = Path.GetFullPath((publicDir ?? "") + Path.DirectorySeparatorChar);
                if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    baseDir += Path.DirectorySeparatorChar;
                String fullPath = Path.GetFullPath((publicDir ?? "") + query);
                return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the text body for HttpHandler to write. It returns null or "" when the response
        /// was already written, is a redirect or has no body. Any failure is rethrown as a
        /// WebException carrying a status code.
        /// </summary>
        public virtual String GetResponse(HttpListenerContext context, HttpListenerRequest request, HttpListenerResponse response)
        {
            // The lock key is the panId cookie, or the client IP when there is none. Page requests
            // that share a key are handled one at a time by the lock further down.
            string panId = request.Cookies["panId"]?.Value;
            if (panId == null)
                panId = request.RemoteEndPoint.Address.ToString();

            var mutex = GetMutex(panId);

            String html;
            var app = GetApp(request.UserHostName);

            String publicDir = app.PublicDir;
            String responseString = null;

            // The URL is unescaped before it is split, so encoded characters such as "%2E" already
            // count as dots in the extension checks below.
            String url = Uri.UnescapeDataString(request.RawUrl);
            var parts = url.Split('?');
            var query = parts[0];
            var queryLower = query.ToLower().ToLower();
            var urlGet = parts.Length > 1 ? parts[1].ToLower() : null;
            String urlParams = null;

            var gZipThis = false;

            // One access log per application and day, named from the current date in yyyy_MM_dd
            // format inside app.BaseDir.
            String accessFile = $"{app.BaseDir}\\access_{DateTime.Now.ToString("yyyy_MM_dd")}.log";

            PerformanceTools.Start("GetResponse - " + query);

            // The SEO mapping can rewrite the path and supply a parameter string. queryLower was
            // computed before this, so the extension dispatch below uses the original path while
            // file reads use the rewritten one. urlParams is used only for page routing.
            if (app.IsSEOEnabled)
            {
                var x = app.FromSeoURL(query, request).Split('?');
                query = x[0];
                urlParams = x.Length == 1 ? null : x[1];
            }

            var ip = request.RemoteEndPoint.Address.ToString();
            try
            {
                // "/" becomes "Index" while queryLower stays "/", so the request reaches the page
                // branch with module "" and page "Index".
                if (query == "/")
                    query = "Index";

                // The application gets the first chance to answer. An empty result tells
                // HttpHandler not to write anything.
                if (app.Handled(request, response))
                {
                    responseString = "";
                }
                else if (app.ForceSSL && request.Url.ToString().StartsWith("http://"))
                {
                    // Setting the redirect location makes HttpHandler skip writing a body.
                    response.Redirect(request.Url.ToString().Replace("http://", "https://"));
                    responseString = "";
                }
                else if (queryLower.EndsWith("check.prtg"))
                {
                    responseString = this.PrtgCheck(request, response);
                }
                else if (queryLower.EndsWith(".css"))
                {
                    // Cached stylesheets report a Last-Modified four hours before CssCacheCreated,
                    // and uncached .css files four hours before their write time. The other
                    // branches use the unchanged times.
                    response.ContentType = "text/css";
                    if (CssCache.ContainsKey(queryLower))
                    {
                        response.Headers.Add("Last-Modified", CssCacheCreated.AddHours(-4).ToString("R"));
                        responseString = CssCache[queryLower];
                    }
                    else
                    {
                        // The path check runs before any file access, so paths outside the public
                        // directory answer 404 rather than being read.
                        if (!IsInPublicDir(publicDir, query))
                            throw new WebException(404, "File not found: " + request.Url.ToString());
                        response.Headers.Add("Last-Modified", new FileInfo(publicDir + query).LastWriteTime.AddHours(-4).ToString("R"));
                        responseString = File.ReadAllText(publicDir + query);
                    }
                    gZipThis = GZipEnabled;
                }
                else if (queryLower.EndsWith(".pss"))
                {
                    response.ContentType = "text/css";
                    if (CssCache.ContainsKey(queryLower))
                    {
                        response.Headers.Add("Last-Modified", CssCacheCreated.ToString("R"));
                        responseString = CssCache[queryLower];
                    }
                    else
                    {
                        if (!IsInPublicDir(publicDir, query))
                            throw new WebException(404, "File not found: " + request.Url.ToString());
                        var fileInfo = new FileInfo(publicDir + query);
                        // .pss files are rendered as templates on every uncached request, while
                        // their Last-Modified is still the file's write time.
                        CssTemplatePage page = new CssTemplatePage(publicDir, query);
                        response.Headers.Add("Last-Modified", fileInfo.LastWriteTime.ToString("R"));
                        responseString = page.Render();
                    }
                    gZipThis = GZipEnabled;
                }
                else if (queryLower.EndsWith(".svg"))
                {
                    // SVG files are never gzipped, whatever GZipEnabled says.
                    if (!IsInPublicDir(publicDir, query))
                        throw new WebException(404, "File not found: " + request.Url.ToString());
                    var fileInfo = new FileInfo(publicDir + query);
                    response.ContentType = "image/svg+xml";
                    response.Headers.Add("Last-Modified", fileInfo.LastWriteTime.ToString("R"));
                    responseString = File.ReadAllText(publicDir + query);
                    gZipThis = false;
                }
                else if (queryLower.EndsWith(".html") || queryLower.EndsWith(".js"))
                {
                    // JsCache serves both .js and .html files. Only .js gets an explicit content
                    // type here.
                    if (queryLower.EndsWith(".js"))
                        response.ContentType = "text/javascript";

                    if (JsCache.ContainsKey(queryLower))
                    {
                        response.Headers.Add("Last-Modified", JsCacheCreated.ToString("R"));
                        responseString = JsCache[queryLower];
                    }
                    else
                    {
                        if (!IsInPublicDir(publicDir, query))
                            throw new WebException(404, "File not found: " + request.Url.ToString());
                        var fileInfo = new FileInfo(publicDir + query);
                        response.Headers.Add("Last-Modified", fileInfo.LastWriteTime.ToString("R"));

                        responseString = File.ReadAllText(publicDir + query);
                    }
                    if (queryLower.EndsWith(".html"))
                    {
                        // Only .html requests are access-logged in this branch, not .js.
                        AccessLog.Log(accessFile, request);
                    }
                    gZipThis = GZipEnabled;
                }
                else if (queryLower.EndsWith(".xml"))
                {
                    // XML files get no Last-Modified header and are never gzipped.
                    response.ContentType = "text/xml";
                    if (!IsInPublicDir(publicDir, query))
                        throw new WebException(404, "File not found: " + request.Url.ToString());
                    responseString = File.ReadAllText(publicDir + query);
                }
                else if (queryLower.EndsWith(".png") || queryLower.EndsWith(".jpg") || queryLower.EndsWith(".jpeg") || queryLower.EndsWith(".bmp") || queryLower.EndsWith(".gif"))
                {
                    // Images are written straight to the output as bytes and the stream is closed
                    // here. responseString stays empty, so HttpHandler writes nothing more. Read
                    // or write failures are logged, not rethrown.
                    if (!IsInPublicDir(publicDir, query))
                        throw new WebException(404, "File not found: " + request.Url.ToString());
                    try
                    {
                        // The MIME subtype is the last dot segment. For example, "logo.jpg" gives
                        // "image/jpg".
                        var split = queryLower.Split(new char[] { '.' });
                        var format = split[split.Length - 1];

                        responseString = string.Empty;
                        byte[] fileBytes;
                        fileBytes = File.ReadAllBytes(publicDir + query);
                        response.Headers.Add("Last-Modified", new FileInfo(publicDir + query).LastWriteTime.ToString("R"));
                        response.ContentType = "image/" + format;
                        response.ContentLength64 = fileBytes.Length;
                        try
                        {
                            Stream output = response.OutputStream;
                            output.Write(fileBytes, 0, fileBytes.Length);
                            output.Close();
                        }
                        catch
                        {
                            // ignore
                        }
                    }
                    catch (Exception ex)
                    {
                        Globals.Logger.LogException(ex);
                    }

                    gZipThis = false;
                }
                else if (File.Exists(publicDir + query) && IsInPublicDir(publicDir, query))
                {
                    // Any other existing file inside the public directory is sent as bytes.
                    // Without a Range header the whole file is read, from = 0 and to = length.
                    Int64 from = 0, to = -1;
                    Boolean hasRange = request.Headers["Range"] != null;
                    FileInfo fi = new FileInfo(publicDir + query);

                    Int32 chunk_size = 1000000;
                    byte[] buffer = hasRange ? null : File.ReadAllBytes(publicDir + query);

                    Int64 length = fi.Length;
                    if (hasRange)
                    {
                        // Parses "bytes=from-to". With "bytes=100-199", from = 100 and to = 199 +
                        // 1 = 200, so 100 bytes are read and Content-Range is "bytes
                        // 100-199/length".
                        var range = request.Headers["Range"].ToString().Replace("bytes=", "");
                        var ranges = range.Split('-');
                        from = Int64.Parse(ranges[0]);
                        if (ranges[1].Trim().Length > 0 && Int64.TryParse(ranges[1], out to)) to += 1;

                        response.StatusCode = 206;
                        // An open-ended range is limited to chunk_size and capped at the file
                        // length. For example, "bytes=100-" on a 500000-byte file gives to =
                        // 500000 and Content-Range "bytes 100-499999/500000".
                        to = (to == -1 ? from + chunk_size : to).Min(length);
                        buffer = new byte[to - from];

                        using (var stream = new FileStream(publicDir + query, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            stream.Position = from;
                            stream.Read(buffer, 0, buffer.Length);
                        }

                        response.Headers.Add("Accept-Ranges", "bytes");
                        response.Headers.Add("Content-Range", $"bytes {from}-{to - 1}/{length}");
                    }

                    to = to == -1 ? length : to;

                    if (fi.FullName.EndsWith(".mp4"))
                    {
                        response.ContentType = "video/mp4";
                    }
                    else
                    {
                        response.ContentType = "application/octet-stream";
                    }
                    response.ContentLength64 = to - from;
                    // Range responses for files not ending in "pdf" are marked as attachments,
                    // while PDF files get an extra PDF content-type header instead.
                    if (hasRange && ! fi.FullName.EndsWith("pdf"))
                    {
                        response.Headers.Add("Content-Disposition: attachment;filename=\"" + fi.Name + "\"");
                    }
                    else if (fi.FullName.EndsWith("pdf"))
                    {
                        response.Headers.Add("Content-Type: application/pdf;filename=\"" + fi.Name + "\"");
                    }

                    try
                    {
                        Stream output = response.OutputStream;
                        output.Write(buffer, 0, (Int32)(to - from));
                        output.Close();
                    }
                    catch
                    {
                        // ignore
                    }

                    // null tells HttpHandler the body has already been written.
                    responseString = null;
                    AccessLog.Log(accessFile, request);
                }
                else
                {
                    // Any remaining dotted path without "=" is treated as a missing file. For
                    // example, "/foo.bar" answers 404, while paths with "=" go on to page routing.
                    if (query.Contains('.') && !query.Contains('='))
                    {
                        throw new WebException(404, "File not found: " + request.Url.ToString());
                    }
                    else
                    {
                        // Holding the per-client lock while the page is built, run and rendered
                        // serializes requests that share one session.
                        lock (mutex)
                        {
                            // Everything before the last segment joins into the module, and the
                            // last segment is the page name without a ".pan" suffix. For example,
                            // "/shop/admin/Orders.pan" gives parts ["", "shop", "admin",
                            // "Orders.pan"], module "shop/admin" and page "Orders".
                            var parts2 = query.Split('/');
                            String pageModule = "";
                            String pageName = "";
                            for (Int32 i = 0; i < parts2.Length; i++)
                            {
                                var part = parts2[i];

                                if (i == parts2.Length - 1)
                                {
                                    pageName = part.Split('?')[0];
                                }
                                else
                                {
                                    pageModule += (pageModule == "" ? part : "/" + part);
                                }

                                if (pageName.ToLower().EndsWith(".pan"))
                                {
                                    pageName = pageName.Substring(0, pageName.Length - 4);
                                }
                            }

                            IWebPage page = null;
                            try
                            {
                                // A failure inside GetPage is swallowed and leaves page null,
                                // which becomes a 404 below. The SEO parameters are split on "&"
                                // and "=", so "a=1&b" adds a with "1" and b with null.
                                page = app.GetPage(pageModule, pageName);
                                if (urlParams != null)
                                {
                                    foreach (var parameter in urlParams.Split('&'))
                                    {
                                        var pa = parameter.Split('=');
                                        page.Parameters.Add(pa[0], pa.Length == 1 ? null : pa[1]);
                                    }
                                }
                            }
                            catch
                            {
                                // ignored
                            }
                            if (page == null)
                                throw new WebException(404, "Page " + query + " not found");

                            PerformanceTools.Start("GetResponse.WebPage.Init - " + query);
                            page.Context = context;
                            page.Request = request;
                            page.Response = response;
                            // The session is resolved only after the page was found, so a 404
                            // creates no session and sets no cookie.
                            page.Session = InitSession(request, response);
                            page.Server = this;
                            page.WebApplication = app;

                            AccessLog.Log(accessFile, request);
                            PerformanceTools.Stop("GetResponse.WebPage.Init - " + query);

                            // A page without access throws a plain Exception, which the catch
                            // below turns into a 500.
                            if (page.HasAccess)
                            {
                                page.Prepare();
                                PerformanceTools.Start("GetResponse.WebPage.HandleActions - " + query);
                                page.HandleActions();
                                PerformanceTools.Stop("GetResponse.WebPage.HandleActions - " + query);

                                // A redirect issued by HandleActions skips rendering, and
                                // HttpHandler then writes no body.
                                if (String.IsNullOrEmpty(response.RedirectLocation))
                                {
                                    PerformanceTools.Start("GetResponse.WebPage.Render - " + query);
                                    responseString = page.Render();
                                    PerformanceTools.Stop("GetResponse.WebPage.Render - " + query);

                                    response.KeepAlive = true;
                                    response.Headers.Add("Server: Pan-Server/" + Version);

                                }
                            }
                            else
                            {
                                throw new Exception("Access denied!");
                            }
                        }

                        // Pages that set their own content type keep it. Otherwise they are sent
                        // as UTF-8 HTML.
                        response.ContentType = response.ContentType ?? "text/html; charset=UTF-8";
                        gZipThis = GZipEnabled;
                    }
                }
            }
            catch (WebException ex)
            {
                // WebExceptions keep their own status code, while any other exception is wrapped
                // as a 500 with the original as inner exception. Both stop the timer with the
                // failure flag.
                PerformanceTools.Stop("GetResponse - " + query, true);
                throw ex;
            }
            catch (Exception ex)
            {
                PerformanceTools.Stop("GetResponse - " + query, true);
                throw new WebException(500, "Internal server error: " + ex.Message, ex);
            }

            PerformanceTools.Stop("GetResponse - " + query);

            // Compression needs the branch to allow it, a non-null body and an Accept-Encoding
            // header that mentions gzip or deflate. The output is always gzip.
            if (gZipThis && responseString != null)
            {
                String accepted = request.Headers["Accept-Encoding"];
                Boolean gzip = !String.IsNullOrEmpty(accepted) && (accepted.Contains("gzip") || accepted.Contains("deflate"));
                if (response.OutputStream.CanWrite && gzip)
                {
                    byte[] buf = Encoding.UTF8.GetBytes(responseString);
                    using (var ms = new MemoryStream())
                    {
                        // leaveOpen keeps the MemoryStream usable after the GZipStream is
                        // disposed, and disposing it writes the final compressed block before
                        // ms.ToArray runs.
                        using (var zip = new GZipStream(ms, CompressionMode.Compress, true))
                        {
                            zip.Write(buf, 0, buf.Length);
                        }

                        buf = ms.ToArray();
                    }

                    responseString = Encoding.UTF8.GetString(buf);

                    try
                    {
                        response.AddHeader("Content-Encoding", "gzip");
                        response.AddHeader("Server", "");

                        response.ContentLength64 = buf.Length;
                        response.OutputStream.Write(buf, 0, buf.Length);
                        response.OutputStream.Flush();
                        response.OutputStream.Close();
                    }
                    catch
                    {
                        // ignore
                    }
                    // The compressed bytes are already written and closed, so null keeps
                    // HttpHandler from writing the body a second time.
                    return null;
                }

                return responseString;
            }
            else
            {
                return responseString;
            }
        }
    }
}
