/*
 * Kinds of DPI value, numbered 0 to 2: effective, angular and raw.
 */
namespace Valtevel.Extensions
{
    public enum DpiType
    {
        Effective = 0,
        Angular = 1,
        Raw = 2
    }
}
