/*
 * Gives, for the latest measured values block, the name, unit, byte offset and read type of each
 * value, with one fixed table per firmware version: 0x0001, 0x0002 and 0x0101. A static dictionary
 * keyed by the 16-bit version links each version to its table. getMeasuredValueParameterArray uses
 * the object's current Version to pick a table, so Version must hold the device's version before
 * the list is requested, or the wrong layout or an empty one comes back. The arrays and the
 * dictionary are static and read-only here, so every instance shares them. Versions 0x0001 and
 * 0x0002 differ only in how the three slots at 32, 36 and 40 are named and read.
 */
using System;
using System.Collections.Generic;
using Telveren;
using ValueType=Telveren.ValueType;

namespace Telveren
{
   /// <summary>
   /// Byte layout of the latest measured values block for each firmware version. The base
   /// constructor argument is passed through as the base class defines it.
   /// </summary>
   internal class LatestMeasuredValues : MeasuredValues
   {
      /// <summary>
      /// Only the block identifier is passed to the base class. No table is chosen here, so which
      /// layout an instance uses depends entirely on the Version value at the time
      /// getMeasuredValueParameterArray is called, not on when the object was built.
      /// </summary>
      internal LatestMeasuredValues() : base(Belatron.ID_MEASURED_VALUES) { }

      /// <summary>
      /// Offsets start at 8 and most entries are 4 bytes wide. The one UINT16 entry at 84 is
      /// followed by a 2-byte dummy1 at 86, which keeps the next float aligned at 88. Entries
      /// marked UNDEF still take up their slot, so deleting one would shift every later offset.
      /// Each new version needs its own table, registered in the dictionary below.
      /// </summary>
      private static readonly MeasuredValueParameter[] _latestMeasuredValues0x0001 = {
         new MeasuredValueParameter("Spannung L1-L2", "V", 8, ValueType.FLOAT),
         new MeasuredValueParameter("Spannung L2-L3", "V", 12, ValueType.FLOAT),
         new MeasuredValueParameter("Spannung L3-L1", "V", 16, ValueType.FLOAT),
         new MeasuredValueParameter("Netzfrequenz", "Hz", 20, ValueType.FLOAT),
         new MeasuredValueParameter("Ausgangsspannung", "V", 24, ValueType.FLOAT),
         new MeasuredValueParameter("Ausgangsstrom", "A", 28, ValueType.FLOAT),
         new MeasuredValueParameter("Spannung(ZK)", "V", 32, ValueType.UNDEF),
         new MeasuredValueParameter("Strom(ZK)", "A", 36, ValueType.UNDEF),
         new MeasuredValueParameter("Leistung(ZK)", "W", 40, ValueType.UNDEF),
         new MeasuredValueParameter("Temperatursensor(LLC(pri))", "°C", 44, ValueType.FLOAT),
         new MeasuredValueParameter("Temperatursensor(LLC(sec))", "°C", 48, ValueType.FLOAT),
         new MeasuredValueParameter("Temperatursensor(PFC)", "°C", 52, ValueType.FLOAT),
         new MeasuredValueParameter("Temperatursensor(BATT)", "°C", 56, ValueType.FLOAT),
         new MeasuredValueParameter("Luefter (pri)", "min−1", 60, ValueType.FLOAT),
         new MeasuredValueParameter("Luefter (sec)", "min−1", 64, ValueType.FLOAT),
         new MeasuredValueParameter("EingeladeneKapazitaet", "Ah", 68, ValueType.FLOAT),
         new MeasuredValueParameter("Restladezeit", "s", 72, ValueType.FLOAT),
         new MeasuredValueParameter("utc_time", "s", 76, ValueType.UINT32),
         new MeasuredValueParameter("up_time", "s", 80, ValueType.UINT32),
         new MeasuredValueParameter("ladeprogrammnummer", "", 84, ValueType.UINT16),
         new MeasuredValueParameter("dummy1", "", 86, ValueType.UNDEF),
         new MeasuredValueParameter("SOC", "%", 88, ValueType.FLOAT),
         new MeasuredValueParameter("batterietemperatur_in_c", "°C", 92, ValueType.FLOAT),
         new MeasuredValueParameter("dummy2", "", 96, ValueType.UNDEF),
         new MeasuredValueParameter("ladeschlussspannung_zelle", "mV", 100, ValueType.FLOAT),
         new MeasuredValueParameter("ladeschlussstrom", "A", 104, ValueType.FLOAT),
         new MeasuredValueParameter("ladeschluss_eingeladene_ah", "Ah", 108, ValueType.FLOAT),
         new MeasuredValueParameter("nennstrom", "A", 112, ValueType.FLOAT),
         new MeasuredValueParameter("nennspannung", "V", 116, ValueType.FLOAT),
         new MeasuredValueParameter("nennkapazitaet_in_ah", "Ah", 120, ValueType.FLOAT),
         new MeasuredValueParameter("zellenzahl", "", 124, ValueType.FLOAT),
         new MeasuredValueParameter("ERR_STAT_packed1", "", 128, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed2", "", 132, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed3", "", 136, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed4", "", 140, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed5", "", 144, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed6", "", 148, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed7", "", 152, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed8", "", 156, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed9", "", 160, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed10", "", 164, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed11", "", 168, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed12", "", 172, ValueType.UINT32),
      };

      /// <summary>
      /// Same offsets as version 0x0001. Only the entries at 32, 36 and 40 hold different values,
      /// which are read as floats.
      /// </summary>
      private static readonly MeasuredValueParameter[] _latestMeasuredValues0x0002 = {
         new MeasuredValueParameter("Spannung L1-L2", "V", 8, ValueType.FLOAT),
         new MeasuredValueParameter("Spannung L2-L3", "V", 12, ValueType.FLOAT),
         new MeasuredValueParameter("Spannung L3-L1", "V", 16, ValueType.FLOAT),
         new MeasuredValueParameter("Netzfrequenz", "Hz", 20, ValueType.FLOAT),
         new MeasuredValueParameter("Ausgangsspannung", "V", 24, ValueType.FLOAT),
         new MeasuredValueParameter("Ausgangsstrom", "A", 28, ValueType.FLOAT),
         new MeasuredValueParameter("Ladestrom zu Nennstrom", "%", 32, ValueType.FLOAT),
         new MeasuredValueParameter("Zellenspannung", "V", 36, ValueType.FLOAT),
         new MeasuredValueParameter("UA(OVC)", "V", 40, ValueType.FLOAT),
         new MeasuredValueParameter("Temperatursensor(LLC(pri))", "°C", 44, ValueType.FLOAT),
         new MeasuredValueParameter("Temperatursensor(LLC(sec))", "°C", 48, ValueType.FLOAT),
         new MeasuredValueParameter("Temperatursensor(PFC)", "°C", 52, ValueType.FLOAT),
         new MeasuredValueParameter("Temperatursensor(BATT)", "°C", 56, ValueType.FLOAT),
         new MeasuredValueParameter("Luefter (pri)", "min−1", 60, ValueType.FLOAT),
         new MeasuredValueParameter("Luefter (sec)", "min−1", 64, ValueType.FLOAT),
         new MeasuredValueParameter("EingeladeneKapazitaet", "Ah", 68, ValueType.FLOAT),
         new MeasuredValueParameter("Restladezeit", "s", 72, ValueType.FLOAT),
         new MeasuredValueParameter("utc_time", "s", 76, ValueType.UINT32),
         new MeasuredValueParameter("up_time", "s", 80, ValueType.UINT32),
         new MeasuredValueParameter("ladeprogrammnummer", "", 84, ValueType.UINT16),
         new MeasuredValueParameter("dummy1", "", 86, ValueType.UNDEF),
         new MeasuredValueParameter("SOC", "%", 88, ValueType.FLOAT),
         new MeasuredValueParameter("batterietemperatur_in_c", "°C", 92, ValueType.FLOAT),
         new MeasuredValueParameter("dummy2", "", 96, ValueType.UNDEF),
         new MeasuredValueParameter("ladeschlussspannung_zelle", "mV", 100, ValueType.FLOAT),
         new MeasuredValueParameter("ladeschlussstrom", "A", 104, ValueType.FLOAT),
         new MeasuredValueParameter("ladeschluss_eingeladene_ah", "Ah", 108, ValueType.FLOAT),
         new MeasuredValueParameter("nennstrom", "A", 112, ValueType.FLOAT),
         new MeasuredValueParameter("nennspannung", "V", 116, ValueType.FLOAT),
         new MeasuredValueParameter("nennkapazitaet_in_ah", "Ah", 120, ValueType.FLOAT),
         new MeasuredValueParameter("zellenzahl", "", 124, ValueType.FLOAT),
         new MeasuredValueParameter("ERR_STAT_packed1", "", 128, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed2", "", 132, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed3", "", 136, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed4", "", 140, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed5", "", 144, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed6", "", 148, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed7", "", 152, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed8", "", 156, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed9", "", 160, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed10", "", 164, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed11", "", 168, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed12", "", 172, ValueType.UINT32)
      };

      /// <summary>
      /// A shorter layout with no line voltages, line frequency, PFC temperature or primary fan.
      /// Every shared field sits 24 bytes earlier than in 0x0001, for example SOC moves from 88 to
      /// 64. The error words run from 104 to 148.
      /// </summary>
      private static readonly MeasuredValueParameter[] _latestMeasuredValues0x0101 = {
         new MeasuredValueParameter("Ausgangsspannung", "V", 8, ValueType.FLOAT),
         new MeasuredValueParameter("Ausgangsstrom", "A", 12, ValueType.FLOAT),
         new MeasuredValueParameter("Spannung(ZK)", "V", 16, ValueType.UNDEF),
         new MeasuredValueParameter("Strom(ZK)", "A", 20, ValueType.UNDEF),
         new MeasuredValueParameter("Leistung(ZK)", "W", 24, ValueType.UNDEF),
         new MeasuredValueParameter("Temperatursensor(LLC(pri))", "°C", 28, ValueType.FLOAT),
         new MeasuredValueParameter("Temperatursensor(LLC(sec))", "°C", 32, ValueType.FLOAT),
         new MeasuredValueParameter("Temperatursensor(BATT)", "°C", 36, ValueType.FLOAT),
         new MeasuredValueParameter("Luefter (sec)", "min−1", 40, ValueType.FLOAT),
         new MeasuredValueParameter("EingeladeneKapazitaet", "Ah", 44, ValueType.FLOAT),
         new MeasuredValueParameter("Restladezeit", "s", 48, ValueType.FLOAT),
         new MeasuredValueParameter("utc_time", "s", 52, ValueType.UINT32),
         new MeasuredValueParameter("up_time", "s", 56, ValueType.UINT32),
         new MeasuredValueParameter("ladeprogrammnummer", "", 60, ValueType.UINT16),
         new MeasuredValueParameter("dummy1", "", 62, ValueType.UNDEF),
         new MeasuredValueParameter("SOC", "%", 64, ValueType.FLOAT),
         new MeasuredValueParameter("batterietemperatur_in_c", "°C", 68, ValueType.FLOAT),
         new MeasuredValueParameter("dummy2", "", 72, ValueType.UNDEF),
         new MeasuredValueParameter("ladeschlussspannung_zelle", "mV", 76, ValueType.FLOAT),
         new MeasuredValueParameter("ladeschlussstrom", "A", 80, ValueType.FLOAT),
         new MeasuredValueParameter("ladeschluss_eingeladene_ah", "Ah", 84, ValueType.FLOAT),
         new MeasuredValueParameter("nennstrom", "A", 88, ValueType.FLOAT),
         new MeasuredValueParameter("nennspannung", "V", 92, ValueType.FLOAT),
         new MeasuredValueParameter("nennkapazitaet_in_ah", "Ah", 96, ValueType.FLOAT),
         new MeasuredValueParameter("zellenzahl", "", 100, ValueType.FLOAT),
         new MeasuredValueParameter("ERR_STAT_packed1", "", 104, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed2", "", 108, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed3", "", 112, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed4", "", 116, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed5", "", 120, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed6", "", 124, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed7", "", 128, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed8", "", 132, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed9", "", 136, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed10", "", 140, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed11", "", 144, ValueType.UINT32),
         new MeasuredValueParameter("ERR_STAT_packed12", "", 148, ValueType.UINT32)
      };

      /// <summary>
      /// Any version missing from this dictionary leads to an empty parameter list.
      /// </summary>
      private static readonly Dictionary<ushort, MeasuredValueParameter[]> _paramListVersion = new Dictionary<ushort, MeasuredValueParameter[]>() {
         { 0x0001, _latestMeasuredValues0x0001 },
         { 0x0002, _latestMeasuredValues0x0002 },
         { 0x0101, _latestMeasuredValues0x0101 },
      };

      /// <summary>
      /// Returns the shared static array, so callers must not change its entries. An unknown
      /// version logs a debug message and yields no parameters.
      /// </summary>
      internal override MeasuredValueParameter[] getMeasuredValueParameterArray()
      {
         // Starting from a new zero-length array means the method never returns null. On the
         // unknown-version path callers get a list they can loop over with no values in it. Each
         // such call allocates its own empty array, and that array is not the same object as any
         // shared table.
         MeasuredValueParameter[] result = new MeasuredValueParameter[] { };
         // The key must match exactly, with no nearest-version fallback. For example, 0x0002 finds
         // its own table, but 0x0003 or 0x0102 finds nothing and falls through to the warning,
         // even though 0x0102 is close to 0x0101. The dictionary is private and only read in this
         // class, so a key seen by ContainsKey is still there for the indexer on the next line.
         if(_paramListVersion.ContainsKey(Version))
         {
            // The size of the result depends on the version. For 0x0001 and 0x0002 the table has
            // 43 entries ending with ERR_STAT_packed12 at offset 172. For 0x0101 it has 37 entries
            // ending at offset 148, because six 4-byte fields are absent. A caller that reads the
            // block by these offsets therefore needs at least 176 or 152 bytes for the last UINT32
            // to fit.
            result = _paramListVersion[Version];
         }
         else
         {
            // The {0} placeholder formats the ushort in decimal, not hex. A log line reading 3
            // therefore means version 0x0003, and 65534 would mean 0xfffe. The class name at the
            // start of the text separates this warning from the one the internal values class
            // writes. Nothing here throws or caches the miss, so every call with an unsupported
            // version writes the warning again.
            Belatron.EmitDebugMessage(Belatron.DBG_WARN, string.Format("LatestMeasuredValues: parameter for version {0} not available", Version));
         }
         // Both paths end here, with no exception. The returned table still contains the entries
         // read as ValueType.UNDEF, such as dummy1 and dummy2, so any code that turns entries into
         // values sees those slots too and must handle UNDEF itself instead of assuming every
         // entry can be read.
         return result;
      }
   }
}
