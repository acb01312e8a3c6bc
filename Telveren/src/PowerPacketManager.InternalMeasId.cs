/*
 * Supplies the field layout of the internal measurement block, chosen by layout version. Three
 * static tables list each value's name, unit, address and type, and a dictionary keys them by
 * version. getMeasuredValueParameterArray looks up the base class's Version in that dictionary and
 * falls back to an empty array with a warning.
 */
using System.Collections.Generic;
using ValueType=Telveren.ValueType;

namespace Telveren
{
   internal class InternalMeasuredValues : MeasuredValues
   {
      internal InternalMeasuredValues() : base(Belatron.ID_INTERNAL_MEASUREMENTS) { }

      /// <summary>
      /// Starting at 8, addresses advance by 4 after each FLOAT entry and by 2 after each UINT16
      /// entry.
      /// </summary>
      private static readonly MeasuredValueParameter[] _internalMeasuredValues0x0001 = {
         new MeasuredValueParameter("Check 12V", "V", 8, ValueType.FLOAT),
         new MeasuredValueParameter("PFC state", "", 12, ValueType.UINT16),
         new MeasuredValueParameter("PFC step", "", 14, ValueType.UINT16),
         new MeasuredValueParameter("vis PFC main state", "", 16, ValueType.UINT16),
         new MeasuredValueParameter("status_intern", "", 18, ValueType.UINT16),
         new MeasuredValueParameter("Spannung(ZK)", "V", 20, ValueType.FLOAT),
         new MeasuredValueParameter("Strom(ZK)", "A", 24, ValueType.FLOAT),
         new MeasuredValueParameter("Leistung(ZK)", "W", 28, ValueType.FLOAT),
         new MeasuredValueParameter("MaxStrom(System)", "A", 32, ValueType.UINT16),
      };

      private static readonly MeasuredValueParameter[] _internalMeasuredValues0x0101 = {
         new MeasuredValueParameter("vis PFC main state", "", 8, ValueType.UINT16),
         new MeasuredValueParameter("status_intern", "", 10, ValueType.UINT16),
         new MeasuredValueParameter("MaxStrom(System)", "A", 12, ValueType.UINT16)
      };

      /// <summary>
      /// Holds the same values as the 0x0001 layout, except that an UNDEF placeholder takes
      /// addresses 20 to 23, which pushes the three FLOAT entries four higher; MaxStrom(System) is
      /// absent.
      /// </summary>
      private static readonly MeasuredValueParameter[] _internalMeasuredValues0xfffe = {
         new MeasuredValueParameter("Check 12V", "V", 8, ValueType.FLOAT),
         new MeasuredValueParameter("PFC state", "", 12, ValueType.UINT16),
         new MeasuredValueParameter("PFC step", "", 14, ValueType.UINT16),
         new MeasuredValueParameter("vis PFC main state", "", 16, ValueType.UINT16),
         new MeasuredValueParameter("status_intern", "", 18, ValueType.UINT16),
         new MeasuredValueParameter("dummy", "", 20, ValueType.UNDEF),
         new MeasuredValueParameter("Spannung(ZK)", "V", 24, ValueType.FLOAT),
         new MeasuredValueParameter("Strom(ZK)", "A", 28, ValueType.FLOAT),
         new MeasuredValueParameter("Leistung(ZK)", "W", 32, ValueType.FLOAT)
      };

      /// <summary>
      /// Static initialisers run in textual order, so the three tables above must stay declared
      /// before this dictionary or it would hold null entries.
      /// </summary>
      private static readonly Dictionary<ushort, MeasuredValueParameter[]> _paramListVersion = new Dictionary<ushort, MeasuredValueParameter[]>() {
         { 0x0001, _internalMeasuredValues0x0001 },
         { 0x0101, _internalMeasuredValues0x0101 },
         { 0xfffe, _internalMeasuredValues0xfffe }
      };

      internal void ApplyPatchV1_00()
      {
         // Passes to the base class the key of the layout that contains the dummy entry.
         patchVersion(0xfffe);
      }

      internal override MeasuredValueParameter[] getMeasuredValueParameterArray()
      {
         MeasuredValueParameter[] result = new MeasuredValueParameter[] { };
         // Returns the shared static array itself, not a copy, so callers must not change its
         // elements; an unknown version gives an empty array rather than null.
         if(_paramListVersion.ContainsKey(Version))
         {
            result = _paramListVersion[Version];
         }
         else
         {
            Belatron.EmitDebugMessage(Belatron.DBG_WARN, string.Format("InternalMeasuredValues: parameter for version {0} not available", Version));
         }
         return result;
      }

   }
}
