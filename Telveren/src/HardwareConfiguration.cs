/*
 * Holds fixed hardware data: an identifier, a part number and voltage and current limits, all set
 * once by the constructor and read-only afterwards.
 */
namespace Telveren
{
   public class HardwareConfiguration
   {
      public short Id { get; } = -1;
      public string PartNumber { get; } = string.Empty;
      public ushort MaxVoltage { get; }
      public ushort MaxCurrent { get; }

      public HardwareConfiguration(short id, string part, ushort maxVolt, ushort maxCurr)
      {
         Id = id;
         PartNumber = part;
         MaxVoltage = maxVolt;
         MaxCurrent = maxCurr;
      }
   }
}
