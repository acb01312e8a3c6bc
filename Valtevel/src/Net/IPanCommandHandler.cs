/*
 * Contract for a named command handler attached to an application listener, returning an object
 * for a user's request.
 */
using Valtevel.Core.Data;

namespace Valtevel.Net
{
	public interface IPanCommandHandler
	{
        #region Properties
        PanApplicationListener Owner { get; set; }

		string Name { get; }
        #endregion

        #region Methods
        object Handle(IServiceUser user, PanRequest command);
        #endregion
	}
}
