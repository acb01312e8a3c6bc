/*
 * Contract for a web user, adding an id, a display name and Logout to its security context.
 */
using System.Data.Common;

namespace Valtevel.Web
{
    /// <summary>
    /// Interface for a user
    /// </summary>
    public interface IWebUser : ISecurityContext
    {
        #region Properties

        int Id { get; }

        string DisplayName { get; }

        #endregion

        #region Methods

        void Logout();

        #endregion
    }
}
