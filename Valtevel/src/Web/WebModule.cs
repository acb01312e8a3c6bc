/*
 * A named page container that maps page paths to page objects. It hands a path either to a
 * registered submodule keyed by the first path segment or creates the type NamespaceBase + "." +
 * page from Assembly. Submodules can nest, so a path is consumed one segment per level. Any
 * failure during lookup or creation is rethrown as a WebException with status 500.
 */
namespace Valtevel.Web {

using System;
using System.Collections.Generic;
using System.Net;

public class WebModule
{

    public string Name { get; set; }

    public string Assembly { get; set; }

    public string NamespaceBase { get; set; }

    /// <summary>
    /// The base version returns AuthenticationScheme for every target; overrides may vary it by
    /// target.
    /// </summary>
    public virtual AuthenticationSchemes GetAuthScheme(string target)
    {
        return AuthenticationScheme;
    }

    public AuthenticationSchemes AuthenticationScheme { get; set; } = AuthenticationSchemes.Anonymous;

    public Dictionary<string, WebModule> SubModules { get; set; } = new Dictionary<string, WebModule>();

    public WebModule(string name)
    {
        Name = name;
    }

    public WebModule(string name, string assembly, string namespaceBase) : this(name)
    {
        Assembly = assembly;
        NamespaceBase = namespaceBase;
    }

    public void RegisterSubModule(string ident, WebModule subModule)
    {
        // Assigning by key replaces an existing submodule, unlike WebApplication.RegisterModule,
        // which throws on a duplicate name.
        SubModules[ident] = subModule;
    }

    public WebModule this[string key]
    {
        get
        {
            return SubModules[key];
        }

        set
        {
            SubModules[key] = value;
        }
    }

    public virtual IWebPage GetPage(string module, string page)
    {
        IWebPage wp = null;

        try
        {
            if(SubModules.Count > 0)
            {
                var splits = page.Split(new char[] { '/' });

                if (splits.Length > 0 && SubModules.ContainsKey(splits[0]))
                {
                    // Example: "admin/users/List" goes to submodule "admin" with "users/List",
                    // then to its "users" submodule with "List", which is created as NamespaceBase
                    // + ".List"; the module argument is passed down unchanged.
                    wp = SubModules[splits[0]].GetPage(module, page.Substring(splits[0].Length).TrimStart('/'));
                }
                else
                {
                    wp = (IWebPage)Valtevel.Tools.ClassTools.NewInstance(Assembly, NamespaceBase + "." + page);
                }
            } else
            {
                wp = (IWebPage)Valtevel.Tools.ClassTools.NewInstance(Assembly, NamespaceBase + "." + page);
            }
        }
        catch (Exception e)
        {
            throw new WebException(500, "Instanciation error", e);
        }
        return wp;

    }


}
}
