/*
 * Delegate type for a callback taking no arguments and returning nothing.
 */
namespace Valtevel
{
    public delegate void VoidDelegate();
}
