using System;
using Valtevel.Web.Pages;

namespace Valtevel.Web.Rest
{
    /// <summary>
    /// Base of the REST handlers: dispatches a request by its HTTP method to Get, Put, Post or
    /// Delete and writes the result as JSON. The target is "handler[.id[.path...]]"; Put and Delete
    /// receive the part after the handler name.
    /// </summary>
    public abstract class AbstractRestHandler : IRestHandler
    {
        public string Name { get; set; }

        public abstract object Get(IWebPage owner, string ressourceId);

        public abstract object Put(IWebPage owner, string ressourceId);

        public abstract object Post(IWebPage owner);

        public abstract object Delete(IWebPage owner, string ressourceId);

        public virtual string HandleGet(RestAPI restApi, IWebPage owner, string target)
        {
            return Core.Tools.StringTools.ToJsonValue(Get(owner, target), (owner as RestResultPage)?.SecurityContext);
        }

        public string Handle(RestAPI restApi, IWebPage owner, string target)
        {
            int dot = target.IndexOf('.');
            string id = dot < 0 ? "" : target.Substring(dot + 1);
            object result;
            switch ((owner.Request?.HttpMethod ?? "GET").ToUpperInvariant())
            {
                case "GET":
                    return HandleGet(restApi, owner, target);
                case "PUT":
                    result = Put(owner, id);
                    break;
                case "POST":
                    result = Post(owner);
                    break;
                case "DELETE":
                    result = Delete(owner, id);
                    break;
                default:
                    throw new WebException(WebException.Status.NotImplemented, "Method " + owner.Request.HttpMethod + " not allowed");
            }
            return result as string ?? Core.Tools.StringTools.ToJsonValue(result, (owner as RestResultPage)?.SecurityContext);
        }
    }
}
