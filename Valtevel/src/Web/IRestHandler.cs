/*
 * Contract for a named REST handler that returns a string for a target.
 */
namespace Valtevel.Web
{
	public interface IRestHandler
	{
		string Name { get; set; }

        string Handle(RestAPI restApi, IWebPage owner, string target);
	}

}
