/*
 * Answers a REST request with JSON. HandleActions takes Basic credentials from the listener
 * context, either directly or wrapped in a GenericPrincipal, and logs in through RestAPI to obtain
 * a security context. Render then checks authentication and the REST role, and dispatches to the
 * handler registered under the first dot-separated segment of Target. HandleActions must run
 * before Render, because Render reads the SecurityContext that HandleActions sets. An unknown
 * resource gives a JSON error object, and an empty first segment gives the API name and version.
 */
using Valtevel.Tools.Json;
using System;
using System.Net;
using Valtevel.Core;
using Valtevel.Core.Data;
using System.Data.SqlClient;

namespace Valtevel.Web.Pages
{
    public class RestResultPage : AbstractWebPage
    {
        /// <summary>
        /// The text before the first '.' selects the handler, and the handler still receives the
        /// whole Target.
        /// </summary>
        public string Target { get; set; }

        public RestAPI RestAPI { get; set; }
        public ISecurityContext SecurityContext { get; set; }

        public RestResultPage(RestAPI api, string target) : base()
        {
            this.RestAPI = api;
            this.Target = target;
        }

        public override bool HasAccess => true;

        public override void HandleActions()
        {
            if (Context.User is HttpListenerBasicIdentity id)
            {
                // If Login returns null, Render treats the request as unauthenticated whenever
                // authentication is required.
                this.SecurityContext = this.RestAPI.Login(id.Name, id.Password, Request.RemoteEndPoint);
            }
            else if(Context.User is System.Security.Principal.GenericPrincipal p 
                && p.Identity is HttpListenerBasicIdentity idd)
            {
                this.SecurityContext = this.RestAPI.Login(idd.Name, idd.Password, Request.RemoteEndPoint);
            }
        }

        #region Render
        public override string Render()
        {
            string html = "";

            // With the Anonymous scheme both checks are skipped, so SecurityContext can stay null.
            var authNeeded = this.RestAPI.AuthenticationScheme != AuthenticationSchemes.Anonymous;

            if (authNeeded && this.SecurityContext == null)
            {
                Context.Response.AddHeader("WWW-Authenticate", "Basic Realm =\"PAN Service\"");
                Context.Response.StatusCode = 401;
                html = "Access denied: not authenticated!";
            }
            else if (authNeeded && !this.SecurityContext.HasRole("REST"))
            {
                Context.Response.AddHeader("WWW-Authenticate", "Basic Realm =\"PAN Service\"");
                Context.Response.StatusCode = 401;
                html = "Access denied: missing role!";
            }
            else
            {
                // Split always returns at least one element, so split[0] exists; for example,
                // "Articles.1030" gives "Articles", which becomes "articles" when CaseSensitive is
                // false.
                string[] split = Target.Split('.');

                string key = this.RestAPI.CaseSensitive ? split[0] : split[0].ToLower();

                Response.ContentType = "application/json; charset=UTF-8";

                if (this.RestAPI.RestHandlers.ContainsKey(key))
                {
                    IRestHandler handler = this.RestAPI.RestHandlers[
                        this.RestAPI.CaseSensitive ? split[0] : split[0].ToLower()];
                    html = handler.Handle(this.RestAPI, this, Target);

                }
                else
                {
                    html = "{";
                    if (string.IsNullOrEmpty(key))
                    {
                        html += "\"name\": \"Valtevel REST API\", ";
                        html += $"\"version\": \"{this.RestAPI.Version}\"";
                    }
                    else
                    {
                        // For example, the target "foo" gives {"error": "Resource foo not
                        // found!"}.
                        html += "\"error\": \"Resource " + key + " not found!\"";
                    }
                    html += "}";
                }
             
            }

            return html;
        }
        #endregion
    }

}
