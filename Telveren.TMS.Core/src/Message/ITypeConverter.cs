namespace Telveren.TMS.Core.Message
{
    /// <summary>
    /// Interface ITypeConverter
    /// </summary>
    public interface ITypeConverter
    {
        /// <summary>
        /// Gets the size.
        /// </summary>
        /// <param name="o">The object to get the size of.</param>
        /// <returns>System.Int32.</returns>
        int GetSize(object o);
        /// <summary>
        /// Converts an object to an array of bytes.
        /// </summary>
        /// <param name="msgObj">The MSG object.</param>
        /// <param name="o">The object.</param>
        /// <param name="part">The part.</param>
        /// <returns>System.Byte[].</returns>
        byte[] Produce(MessageObject msgObj, object o, MsgPart part);
        /// <summary>
        /// Converts an array of bytes to and object.
        /// </summary>
        /// <param name="msgObj">The MSG object.</param>
        /// <param name="array">The array.</param>
        /// <param name="part">The part.</param>
        /// <returns>System.Object.</returns>
        object Consume(MessageObject msgObj, byte[] array, MsgPart part);
    }
}
