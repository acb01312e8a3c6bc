/*
 * Contract answering whether a role, given by name, is held.
 */
namespace Valtevel
{
    public interface ISecurityContext
    {
        bool HasRole(string rolename);
    }
}
