/*
 * Defines a stored record for the ChargerEvents table with a generated key and a charger
 * identifier.
 */
using Telveren.TMS.Core.Belatron;
using Valtevel.Core.Data;
using System;

namespace Telveren.TMS.Desktop.Model.Belatron
{
    /// <summary>
    /// Pairs a charger Identifier with one EventLog.
    /// </summary>
    [DbTable(Name = "ChargerEvents")]
    internal class ChargerEvent : PersistentObject
    {
        #region Primary
        /// <summary>
        /// Same key settings as Charger.Id: generated, writable, and value cast on load.
        /// </summary>
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = false, CastValue = true)]
        public Int32 Id { get; set; }
        #endregion

        #region Columns
        [DbColumn()]
        public string Identifier { get; set; }

        /// <summary>
        /// Has no DbColumn attribute, unlike Identifier.
        /// </summary>
        public EventLog EventLog { get; set; }
        #endregion
    }
}
