namespace Telveren
{
    /// <summary>
    /// Type of a measured, static or personality value.
    /// </summary>
    public enum ValueType
    {
        UNDEF, FLOAT, INT16, INT32, UINT16, UINT16A, UINT32, STRING, VERSION, SERIALNUMBER, CHARGING_SESSION, TIMEZONE_INFO
    }
}
