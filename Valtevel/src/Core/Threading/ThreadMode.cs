/*
 * Thread run mode: repeated on ticks, or run as a single call.
 */
namespace Valtevel.Core.Threading
{
    public enum ThreadMode
    {
        Ticks,
        SingleCall
    }
}
