/*
 * Shows and edits the settings of a charger's Belatron device. The Charger object lives in the
 * data panel, and every other property reads through it. Nominal values, the hardware setting and
 * the DC output modes are read from that charger on each access, while the four charging sessions
 * are fetched once and then kept in fields. The constructor binds the charger, offers to correct
 * the device clock when it differs by more than five minutes, and enforces a 16-byte limit on the
 * charger text. RefreshForm hands the same charger back to the panel and calls RefreshValues with
 * drawing suspended and the global loading flag raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Telveren.TMS.Core.Belatron;
using Valtevel.Core;
using Valtevel.Core.Data;
using Valtevel.Core.Tools;
using Valtevel.Gui.Forms;
using Telveren.TMS.Desktop;
using Telveren.TMS.Desktop.Model.Belatron;
using DevComponents.Editors;
using System.ComponentModel;
using Valtevel.Gui.Controls.Input;
using Valtevel.Gui.Controls;
using Valtevel;
using Telveren.TMS.Desktop.Controls;
using Valtevel.Extensions;

namespace Telveren.TMS.Desktop.Forms.Belatron
{
	public partial class SettingsForm : PanForm
	{
#region Variables

		private decimal VoltageLowerBoundEU = 24;
		private decimal VoltageLowerBoundUS = 36;

		/// <summary>
		/// These are filled lazily by the matching properties below. Nothing here resets them, so
		/// reassigning Charger, as RefreshForm does, keeps the sessions read the first time.
		/// </summary>
		private ChargingSession _chargingSessionDefault;
		private ChargingSession _chargingSessionHWCoded1;
		private ChargingSession _chargingSessionHWCoded2;
		private ChargingSession _chargingSessionHWCoded3;

		#endregion

		#region Controls

		private System.ComponentModel.IContainer components = null;
		private DevComponents.DotNetBar.Bar bar1;
		private ButtonItem saveButtonItem;
		private PanDataPanel panDataPanel;
		private ButtonItem advancedSettingsButtonItem;
		private ButtonItem refreshButtonItem;
		private ShadowPanel shadowPanel1;
		private ButtonItem exportButton;
		private ButtonItem importButton;
		private ButtonItem printButton;
		private System.Windows.Forms.Panel panel1;
		private TitlePanel popularyTitlePanel;
		private PanLabel softwareVersionPanLabel;
		private PanLabel deviceNominalCurrentPanLabel;
		private PanLabel deviceNominalVoltagePanLabel;
		private PanLabel deviceNominalCurrentDataPanLabel;
		private PanLabel deviceNominalVoltageDataPanLabel;
		private PanLabel softwareVersionDataPanLabel;
		private PanLabel deviceIdentifierPanLabel;
		private TitlePanel dcOutputTitlePanel;
		private PanComboBox dcOutputModeComboBox;
		private PanLabel modePanLabel;
		private TitlePanel loadingOffsetTitlePanel;
		private PanLabel panLabel4;
		private PanLabel cableCrossSectionPanLabel;
		private PanLabel cableLengthPanLabel;
		private TitlePanel ParralelModusPanel;
		private PanRadioButton cecInactiveRadioButton;
		private PanRadioButton cecModusActiveRadioButton;
		private TitlePanel ManualLoadingPanel;
		private PanRadioButton manualLoadingInactiveRadioButton;
		private PanRadioButton manualLoadingActiveRadioButton;
		private TitlePanel RelaiPanel;
		private TitlePanel LoadingStartPanel;
		private LabelX labelX3;
		private ValidatingNumericUpDown relais2DelayUpDown;
		private LabelX labelX2;
		private PanComboBox RelaisModes2ComboBox;
		private LabelX labelX1;
		private PanComboBox RelaisModes1ComboBox;
		private LabelX labelX4;
		private LabelX labelX9;
		private PanRadioButton fullDetectionOnChargingStartInactiveRadioButton;
		private PanRadioButton fullDetectionOnChargingStartActiveRadioButton;
		private LabelX labelX8;
		private LabelX labelX7;
		private LabelX labelX6;
		private LabelX labelX5;
		private LabelX fullDetectionThresholdUnit;
		private ValidatingNumericUpDown fullDetectionThresholdUpDown;
		private System.Windows.Forms.Panel panel4;
		private PanRadioButton ladestartTiefentladungActiveRadioButton;
		private PanRadioButton ladestartTiefentladungInactiveRadioButton;
		private System.Windows.Forms.Panel panel3;
		private PanRadioButton openPilotContactActiveRadioButton;
		private PanRadioButton openPilotContactInactiveRadioButton;
		private System.Windows.Forms.Panel panel2;
		private PanLabel panLabel22;
		private PanLabel panLabel23;
		private PanLabel serialNumberLabel;
		private PanLabel panLabel21;
		private TitlePanel titlePanel1;
		private PanLabel panLabel6;
		private PanRadioButton panRadioButton1;
		private PanRadioButton AmpelTestRadioButton;
		private LabelX labelX11;
		private LabelX labelX12;
		private ValidatingNumericUpDown relais1DelayUpDown;
		private System.Windows.Forms.Panel dcOutputModePanel3;
		private PanLabel panLabel26;
		private PanLabel panLabel27;
		private PanLabel panLabel28;
		private PanLabel panLabel29;
		private ValidatingNumericUpDown p3capacity;
		private PanLabel panLabel30;
		private ValidatingNumericUpDown p3current;
		private PanLabel sd;
		private ValidatingNumericUpDown p3voltage;
		private PanLabel voltageLabelp3;
		private PanComboBox cbLoadingProgram3;
		private System.Windows.Forms.Panel dcOutputModePanel2;
		private PanLabel panLabel1;
		private PanLabel panLabel2;
		private PanLabel panLabel3;
		private PanLabel panLabel12;
		private ValidatingNumericUpDown p2capacity;
		private PanLabel panLabel13;
		private ValidatingNumericUpDown p2current;
		private PanLabel panLabel14;
		private ValidatingNumericUpDown p2voltage;
		private PanLabel voltageLabelp2;
		private PanComboBox cbLoadingProgram2;
		private System.Windows.Forms.Panel dcModePanel1;
		private PanLabel panLabel16;
		private PanLabel panLabel17;
		private PanLabel panLabel18;
		private PanLabel panLabel19;
		private ValidatingNumericUpDown p1capacity;
		private PanLabel panLabel20;
		private ValidatingNumericUpDown p1current;
		private PanLabel panLabel24;
		private ValidatingNumericUpDown p1voltage;
		private PanLabel voltageLabelp1;
		private PanComboBox cbLoadingProgram1;
		private LabelX labelX13;
		private PanRadioButton ButtonModeStartStop;
		private PanRadioButton ButtonModeStop;
		private PanLabel p3ohmLabel;
		private PanLabel p2ohmLabel;
		private PanLabel p1ohmLabel;
		private PanLabel panLabel33;
		private PanLabel panLabel10;
		private PanLabel panLabel25;
		private System.Windows.Forms.Panel displayPanel;
		private PanLabel panLabel9;
		private PanLabel panLabel8;
		private PanLabel panLabel7;
		private PanComboBox displayLanguageComboBox;
		private PanLabel panLabel11;
		private System.Windows.Forms.DateTimePicker chargingStartDelayTimePicker;
		private PanComboBox p1voltageComboBox;
		private PanComboBox displayTempUnitComboBox;
		private ComboItem cComboBoxItem;
		private ComboItem fComboBoxItem;
		private PanLabel panLabel32;
		private PanLabel panLabel31;
		private PanComboBox crossSectionPanComboBox;
		private LabelX ladestartTiefentladungLabel;
		private ValidatingNumericUpDown ladestartTiefentladungNumericUpDownEx1;
		private PanCheckBox useSystemTimeCheckBox;
		private LabelX chargerTextLengthLabel;
		private ValidatingTextbox chargerTextbox;
		private PanLabel p1CellCountLabel;
		private ValidatingNumericUpDown p3CellCount;
		private PanLabel p3CellCountLabel;
		private ValidatingNumericUpDown p2CellCount;
		private PanLabel p2CellCountLabel;
		private ValidatingNumericUpDown p1CellCount;
		private PanLabel panLabel5;
		private System.Windows.Forms.Panel panel5;
		private PanRadioButton inactiveAfterRadioButton;
		private PanRadioButton panRadioButton3;
		private ValidatingNumericUpDown cableLengthValidatingUpDown;
		private ValidatingNumericUpDown displayTimeoutUpDown;
		private ValidatingNumericUpDown displayBrightnessUpDown;

		#endregion

		#region Properties

		/// <summary>
		/// The charger is stored in the data panel's PersistentObject, so the form and the panel
		/// share one object. Because of the as-cast, any other object type reads back as null, and
		/// then every property that dereferences Charger.BelatronDevice throws. Being declared new,
		/// this hides PanForm's member only when the form is used through the SettingsForm type.
		/// </summary>
		public new Charger Charger
		{
			get { return panDataPanel.PersistentObject as Charger; }
			set { panDataPanel.PersistentObject = value; }
		}

		public decimal NominalCurrent
		{
			get { return Charger.BelatronDevice.NominalCurrent; }
		}

		public decimal NominalVoltage
		{
			get { return Charger.BelatronDevice.NominalVoltage; }
		}

		/// <summary>
		/// The session is read from the device on the first access only. If the device returns
		/// null, the field stays null and the next access reads the device again.
		/// </summary>
		public ChargingSession ChargingSessionDefault
		{
			get
			{
				if (_chargingSessionDefault == null)
				{
					_chargingSessionDefault = Charger.BelatronDevice.ChargingSessionDefault;
				}

				return _chargingSessionDefault;
			}
		}

		public ChargingSession ChargingSessionHWCoded1
		{
			get
			{
				if (_chargingSessionHWCoded1 == null)
				{
					_chargingSessionHWCoded1 = Charger.BelatronDevice.ChargingSessionHWCoded1;
				}

				return _chargingSessionHWCoded1;
			}
		}

		public ChargingSession ChargingSessionHWCoded2
		{
			get
			{
				if (_chargingSessionHWCoded2 == null)
				{
					_chargingSessionHWCoded2 = Charger.BelatronDevice.ChargingSessionHWCoded2;
				}

				return _chargingSessionHWCoded2;
			}
		}

		public ChargingSession ChargingSessionHWCoded3
		{
			get
			{
				if (_chargingSessionHWCoded3 == null)
				{
					_chargingSessionHWCoded3 = Charger.BelatronDevice.ChargingSessionHWCoded3;
				}

				return _chargingSessionHWCoded3;
			}
		}

		public List<ChargingCharacteristic> LoadingPrograms
		{
			get { return Charger.LoadingPrograms; }
		}

		/// <summary>
		/// Developers get the full shared Modes list. Everyone else gets a new filtered list
		/// without the DevMod entries.
		/// </summary>
		public List<BelatronSettings.DCOutputMode> DCOutputModes
		{
			get { return License.Instance.IsDeveloper ? BelatronSettings.DCOutputMode.Modes : BelatronSettings.DCOutputMode.Modes.Where(m => !m.DevMod).ToList(); }
		}

		/// <summary>
		/// This is a direct cast, so a selected object that is not a ChargingCharacteristic throws
		/// InvalidCastException, while a null selection returns null. Only the first program combo
		/// box is used.
		/// </summary>
		public ChargingCharacteristic SelectedLoadingProgram
		{
			get { return (ChargingCharacteristic)cbLoadingProgram1.SelectedObject; }
			set { cbLoadingProgram1.SelectedObject = value; }
		}

		/// <summary>
		/// The setting is looked up again on every call from the device's current hardware number,
		/// with no caching.
		/// </summary>
		public BelatronSettings.HardwareSetting HardwareSetting
		{
			get { return BelatronSettings.HardwareSetting.GetByHardwareNumber(Charger.BelatronDevice.HardwareNumber); }
		}
#endregion

		public SettingsForm(Charger charger)
		{
			InitializeComponent();

			// The advanced settings button is shown only when the access level is 20 or higher.
			advancedSettingsButtonItem.Visible = License.BelatronAccess.Level >= 20;

			Charger = charger;

			// JSON devices skip the clock check entirely, so the system-time box keeps its
			// designer default for them.
			if (!(Charger.BelatronDevice is Model.Belatron.JSON.BelatronJDevice))
			{
				// Both comparisons are strict, so a difference of exactly five minutes counts as
				// in sync. For example, at 12:00 UTC a device time of 11:54 is earlier than 11:55,
				// so the user is asked, while 12:04 passes both tests and goes to the else branch.
				if (DateTime.UtcNow.Subtract(new TimeSpan(0, 5, 0)) > Charger.BelatronDevice.DeviceTime || DateTime.UtcNow.Add(new TimeSpan(0, 5, 0)) < Charger.BelatronDevice.DeviceTime)
				{
					// If the user declines, neither the device time nor the checkbox is changed.
					if (Globals.Ask(Globals.Translator.Translate("Uhrzeit setzen?"), Globals.Translator.Translate("Die Uhrzeit des Controllers weicht um mehr als 5 Minuten ab. Soll die Uhrzeit jetzt gesetzt werden?"), "Yes", "No"))
					{
						Charger.BelatronDevice.DeviceTime = DateTime.UtcNow;
						useSystemTimeCheckBox.Checked = true;
					}
				}
				else
				{
					useSystemTimeCheckBox.Checked = true;
				}
			}

			// The remaining count is 16 minus the UTF-8 byte length, not the character count, and
			// it is clamped at zero. For example, "ABCÄ" is four characters but five bytes, so the
			// label shows 11.
			chargerTextLengthLabel.Text = Globals.Translator.Translate("(noch $1 Zeichen)", Math.Max(16 - System.Text.Encoding.UTF8.GetBytes(chargerTextbox.Text).Length, 0));
			chargerTextbox.ToolTipText = Globals.Translator.Translate("$1 Zeichen", 16);
			// The text is rewritten through GetValidIdentifier on each change. The caret position
			// is saved before this and restored afterwards, so the cursor stays where the user was
			// typing. The label is then recomputed from the rewritten text.
			chargerTextbox.TextChanged += ((o, e) => 
			{
				var i = chargerTextbox.SelectionStart;
				chargerTextbox.Text = chargerTextbox.Text.GetValidIdentifier(16);
				chargerTextbox.SelectionStart = i;
				chargerTextLengthLabel.Text = Globals.Translator.Translate("(noch $1 Zeichen)", Math.Max(16 - System.Text.Encoding.UTF8.GetBytes(chargerTextbox.Text).Length, 0));
			});

			// Input is valid while the text takes at most 16 UTF-8 bytes. At 17 bytes the
			// difference is -1, so OK becomes false.
			chargerTextbox.OnCheckInput += ((asp, control) => { asp.OK = 16 - System.Text.Encoding.UTF8.GetBytes(chargerTextbox.Text).Length >= 0; });

			// Translation runs last, after the handlers are attached and the labels have been
			// given their first texts.
			ControlTools.AutoTranslate(this);
		}

		public void RefreshForm()
		{
			// Focus is cleared so that no control keeps focus while its value is reloaded.
			ActiveControl = null;

			this.SuspendDrawing();

			// The loading flag is raised only between these lines. No try/finally surrounds them,
			// so an exception in RefreshValues leaves the flag set and drawing suspended.
			Globals.Loading = true;

			// This passes the current charger back to the panel through the setter before the
			// values are reloaded. The cached charging sessions are not cleared by it.
			Charger = Charger;

			RefreshValues();

			Globals.Loading = false;

			this.ResumeDrawing();
		}
	}
}
