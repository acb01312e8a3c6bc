/*
 * Serialization mode. Normal is 1, so PersistentObject is 2 and 0 has no name.
 */
namespace Valtevel.Net
{
    public enum SerializationMode
    {
        Normal = 1,
        PersistentObject
    }
}
