/*
 * Decides whether a charging characteristic belongs to the default session or to one of three
 * hardware-coded sessions, by comparing the characteristic's Index with that session's
 * ChargingCharacteristicId. Each check reads the session property when it is called, so its answer
 * follows any later change to that session's id. Neither the characteristic nor the session is
 * checked for null.
 */
using System;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Schedule;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using DevComponents.DotNetBar.Tabs;
using Telveren.TMS.Core;
using Telveren.TMS.Core.Belatron;
using Valtevel.Gui;
using Valtevel.Gui.Forms;

namespace Telveren.TMS.Desktop.Forms.Belatron
{
    public partial class SettingsForm : PanForm
    {
        /// <summary>
        /// True only when Index equals the default session's ChargingCharacteristicId; for example,
        /// Index 3 and id 3 gives true.
        /// </summary>
        private bool IsDefaultCharacteristic(ChargingCharacteristic characteristic)
        {
            return characteristic.Index == this.ChargingSessionDefault.ChargingCharacteristicId;
        }

        /// <summary>
        /// Same comparison as IsDefaultCharacteristic.
        /// </summary>
        private bool IsDefaultCharacteristicSelected(ChargingCharacteristic characteristic)
        {
            return characteristic.Index == this.ChargingSessionDefault.ChargingCharacteristicId;
        }

        /// <summary>
        /// Each HWCoded check compares against its own numbered session, so one characteristic can
        /// match several sessions that share an id.
        /// </summary>
        private bool IsHWCoded1Characteristic(ChargingCharacteristic characteristic)
        {
            return characteristic.Index == this.ChargingSessionHWCoded1.ChargingCharacteristicId;
        }

        private bool IsHWCoded2Characteristic(ChargingCharacteristic characteristic)
        {
            return characteristic.Index == this.ChargingSessionHWCoded2.ChargingCharacteristicId;
        }

        private bool IsHWCoded3Characteristic(ChargingCharacteristic characteristic)
        {
            return characteristic.Index == this.ChargingSessionHWCoded3.ChargingCharacteristicId;
        }

        /// <summary>
        /// Same comparison as the matching IsHWCoded check.
        /// </summary>
        private bool IsHWCoded1CharacteristicSelected(ChargingCharacteristic characteristic)
        {
            return characteristic.Index == this.ChargingSessionHWCoded1.ChargingCharacteristicId;
        }

        private bool IsHWCoded2CharacteristicSelected(ChargingCharacteristic characteristic)
        {
            return characteristic.Index == this.ChargingSessionHWCoded2.ChargingCharacteristicId;
        }

        private bool IsHWCoded3CharacteristicSelected(ChargingCharacteristic characteristic)
        {
            return characteristic.Index == this.ChargingSessionHWCoded3.ChargingCharacteristicId;
        }
    }
}
