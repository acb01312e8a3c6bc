/*
 * Represents a web application bound to a main host, with a directory layout under BaseDir and a
 * name-keyed table of modules that page lookup dispatches into. GetPage resolves a module and page
 * pair and retries with shifted segments when the module key is unknown; when nothing is left to
 * try, it throws a 404 WebException. FromSeoURL and Handled are pass-through hooks for subclasses,
 * Init does nothing, and Start only logs the resolved directories.
 */
namespace Valtevel.Web {

using System;
using System.Collections.Generic;
using System.Net;
using Valtevel.Core.Data;
using Valtevel.Tools;

public class WebApplication {

    public string Name { get; set; }

    public string MainHost { get; set; }

    public bool ForceSSL { get; set; } = false;

    public bool IsSEOEnabled { get; set; } = false;


    public string BaseDir { get; set; } = Globals.WorkingDirectory;

    /// <summary>
    /// The derived paths are rebuilt on every read, so a later change to BaseDir or a SubDir
    /// property shows up at once; with the defaults PublicDir is BaseDir + "/www".
    /// </summary>
    public string PublicDir
    {
        get { return BaseDir + "/" + SubDirWWW; }
    }
    public string TempDir
    {
        get { return BaseDir + "/" + SubDirTemp; }
    }
    public string TemplateDir
    {
        get
        {
            return BaseDir + "/" + SubDirTemplates;
        }
    }



    public string SubDirWWW { get; set; } = "www";
    public string SubDirTemp { get; set; } = "temp";
    public string SubDirTemplates { get; set; } = "Templates";


    public List<string> Hosts { get; set; } = new List<string>();

    public List<string> SecureHosts { get; set; } = new List<string>();


    public Dictionary<string, WebModule> Modules { get; set; } = new Dictionary<string, WebModule>();


    /// <summary>
    /// The main host also becomes the first entry in Hosts.
    /// </summary>
    public WebApplication(string name, string host)
    {
        Name = name;
        MainHost = host;
        Hosts.Add(host);
    }



    public virtual string FromSeoURL(string key, HttpListenerRequest request)
    {
        return key;
    }

    public virtual bool Handled(HttpListenerRequest request, HttpListenerResponse response)
    {
        return false;
    }


    /// <summary>
    /// Dictionary.Add throws ArgumentException on a duplicate key, so each name can be registered
    /// only once.
    /// </summary>
    public void RegisterModule(string name, WebModule module)
    {
        Globals.Logger.Info("[" + Name + "] Adding module " + module.Name + " under " + MainHost + "/" + name);
        Modules.Add(name, module);
    }

    public virtual void Init()
    {
        
    }

    public virtual void Start()
    {
        Globals.Logger.Debug("");
        Globals.Logger.Info("Starting Web-Application " + Name + " (" + MainHost + ")");
        Globals.Logger.Debug("===================================================================");
        Globals.Logger.Debug("  BaseDir     = " + BaseDir);
        Globals.Logger.Debug("  PublicDir   = " + PublicDir);
        Globals.Logger.Debug("  TempDir     = " + TempDir);
        Globals.Logger.Debug("  TemplateDir = " + TemplateDir);
        Globals.Logger.Debug("");
    }

    /// <summary>
    /// Resolution order: a known module receives the whole page path; otherwise a page that names a
    /// module is opened with an empty page; otherwise a non-empty module is folded into the page
    /// and retried; an empty module with no match ends in a 404.
    /// </summary>
    public virtual IWebPage GetPage(string module, string page)
    {
        IWebPage wp = null;

        string[] pages = page.Split(new char[] { '/' });

        if (Modules.ContainsKey(module))
        {
            WebModule wm = Modules[module];
            {
                
                wp = Modules[module].GetPage(module, page);
                
            }
        }
        else if (Modules.ContainsKey(page))
        {
            WebModule wm = Modules[page];
            {
                
                // Example: GetPage("", "shop") with a "shop" module calls
                // Modules["shop"].GetPage("shop", "").
                wp = Modules[page].GetPage(page, "");
                
            }
        }
        else if (module != "")
        {
            if (module.Contains("/"))
            {
                // The retry takes the first piece SplitLast returns as the module and puts the
                // second piece in front of the page with a dot.
                string[] a = Valtevel.Tools.StringTools.SplitLast(module, '/');
                return GetPage(a[0], a[1] + "." + page);
            } else
            {
                // Example: GetPage("shop", "List") with no "shop" module becomes GetPage("",
                // "shop.List"), which succeeds only if a module is registered as "shop.List" and
                // otherwise ends in the 404 branch because the module is now empty.
                return GetPage("", module + "." + page);
            }
        }
        else
        {
            throw new WebException(404, module + "/" + page + " not found!");
        }
        return wp;
    }




}
}
