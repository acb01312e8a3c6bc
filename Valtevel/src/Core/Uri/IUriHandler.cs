/*
 * Contract exposing the name under which a URI handler is known.
 */
namespace Valtevel.Core.Uri
{
    public interface IUriHandler
    {
        string UriHandlerName { get; }
    }
}
