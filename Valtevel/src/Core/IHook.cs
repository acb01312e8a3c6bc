/*
 * Callable unit with a settable owner, taking any arguments and returning an object.
 */
namespace Valtevel.Core
{
    public interface IHook
    {
        object Owner { get;set; }
        object Execute(params object[] parameters);
    }
}
