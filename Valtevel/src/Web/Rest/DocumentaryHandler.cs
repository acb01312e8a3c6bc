/*
 * Answers REST help requests by turning a dot-separated resource id into one of three results: the
 * list of registered handlers, the type served by a persistent-object handler, or a type looked up
 * by name under the configured model namespaces. Delete, Post and Put throw NotSupportedException,
 * and HandleGet defers to the base class.
 */
namespace Valtevel.Web.Rest {
using System;
using System.Collections.Generic;
using System.Linq;
using Valtevel.Tools;
using Valtevel.Web;
using Valtevel.Core.Data;

/*
 * Syntax zum Aufruf:
 *      
 *      https://[host]/api/help{.[Modul].Handler[.Action]}
 * 
 */
public class DocumentaryHandler : AbstractRestHandler {
    public RestAPI RestAPI { get; set; }
    /// <summary>
    /// Namespace prefixes tried in order when a type is looked up by name; the constructor seeds
    /// the list with its path argument, so it starts with one entry.
    /// </summary>
    public List<string> ModelPathes { get; set; } = new List<string>();

    public DocumentaryHandler(RestAPI api, string path = "") {
        ModelPathes.Add(path);
        RestAPI = api;
    }

    public override string HandleGet(RestAPI restApi, IWebPage owner, string target) {
        return base.HandleGet(restApi, owner, target);
    }

    public override object Delete(IWebPage owner, string ressourceId) {
        throw new NotSupportedException();
    }

    public override object Get(IWebPage owner, string ressourceId) {

        string key = "help";

        // For "help.Users.Order" the leading "help" is dropped, leaving Users, Order; a bare
        // "help" leaves nothing, so every handler instance is returned.
        IEnumerable<string> parts = ressourceId.Split('.');
        if (parts.FirstOrDefault() == key)
            parts = parts.Skip(1);

        if (!parts.Any())
            return RestAPI.RestHandlers.Values;

        string currName = parts.FirstOrDefault();
        // If no handler's Name matches, FirstOrDefault yields a default pair whose Value is null,
        // and the lookup falls through to the type search.
        IRestHandler currHandler = RestAPI.RestHandlers.FirstOrDefault(pair => pair.Value.Name == currName).Value;

        if(currHandler is PersistentObjectHandler handler) {
            return handler.Type;
        }


        Type type = null;
        foreach(string path in ModelPathes) {
            // All remaining segments are joined, including the first one: with path "Model" and
            // parts Users, Order this asks for "Model.Users.Order"; the first prefix that yields a
            // type wins, otherwise null is returned.
            type = ClassTools.GetTypeByName(path + '.' + StringTools.Join(parts, "."));
            if (type != null)
                break;
        }


        return type;

    }



    public override object Post(IWebPage owner) {
        throw new NotSupportedException();
    }

    public override object Put(IWebPage owner, string ressourceId) {
        throw new NotSupportedException();
    }
}
}
