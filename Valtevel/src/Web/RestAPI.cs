/*
 * Exposes a REST endpoint module that uses Basic authentication, resolves request paths either to
 * nested sub-APIs or to a result page, and keeps a table of named type handlers. Credentials are
 * checked by a pluggable login delegate, which each sub-API copies from its parent when it is
 * created.
 */
using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Principal;

namespace Valtevel.Web
{
    public class RestAPI : WebModule
    {
        public Version Version = new Version(1, 0, 0, "Bengal");

        public delegate ISecurityContext RestLoginDelegate(string username, string password, IPEndPoint ip);
        public RestLoginDelegate LoginHandler;

        public bool CaseSensitive { get; set; } = false;

        public Dictionary<string, IRestHandler> RestHandlers = new Dictionary<string, IRestHandler>();

        public RestAPI Parent { get; set; } = null;

        public RestAPI(string name) : base(name)
        {
            this.AuthenticationScheme = AuthenticationSchemes.Basic;
        }

        public ISecurityContext Login(string username, string password, IPEndPoint ip)
        {
            // Without a handler, every login attempt yields no security context.
            if (LoginHandler == null)
                return null;
            return LoginHandler(username, password, ip);
        }

        public RestAPI CreateSubAPI(string key)
        {
            RestAPI subapi = new RestAPI(key);
            this[key] = subapi;
            // The delegate is copied at creation time, so assigning a new LoginHandler to the
            // parent later does not reach sub-APIs that already exist.
            subapi.LoginHandler = this.LoginHandler;
            subapi.Parent = this;
            return subapi;
        }


        public override IWebPage GetPage(string module, string page)
        {
            IWebPage subpage = null;
            if (SubModules.Count > 0)
            {
                // Dots count as path separators. For "orders.list" with a sub-module "orders", the
                // remainder "list" is passed on, while a bare "orders" passes an empty string.
                var path = page.Replace(".", @"/").Split('/');
                if (path.Length > 0 && this.SubModules.ContainsKey(path[0]))
                    subpage = this.SubModules[path[0]].GetPage(module, page.Substring(path[0].Length + (path.Length>1 ? 1 : 0)));
                else
                    subpage = new Pages.RestResultPage(this, page);
            }
            else
                subpage = new Pages.RestResultPage(this, page);
            return subpage;
        }


        public void RegisterTypeHandler(string name, IRestHandler handler)
        {
            // Unless CaseSensitive is set, keys are stored in lowercase, while handler.Name keeps
            // the original spelling.
            RestHandlers[CaseSensitive ? name : name.ToLower()] = handler;
            handler.Name = name;
        }
    }
}
