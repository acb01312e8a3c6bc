/*
 * Maps a radio button to one property of a persistent object. It is checked when the property's
 * text equals Value, ignoring case. When checked, Apply writes Value back: as the string itself,
 * or, with Assembly set, as the public static property named by Value on StaticType in that
 * assembly. Init records the loaded state so IsDirty and DiffString ("Ja"/"Nein") compare against
 * it.
 */
using System;
using System.Data;
using Valtevel.Core.Data;
using Valtevel.Gui.Forms;
using Valtevel.Tools;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls.Input {
	public class PanRadioButton : RadioButton, IDataMapper {
		public bool _initiallyChecked = false;

		[System.ComponentModel.Category("Data Mapping")]
		public string PropertyName { get; set; }

		[System.ComponentModel.Category("Data Mapping")]
		public string PropertyDescription { get; set; }

		[System.ComponentModel.Category("Data Mapping")]
		public string Value { get; set; }

		[System.ComponentModel.Category("Data Mapping")]
		public string Assembly { get; set; }

		[System.ComponentModel.Category("Data Mapping")]
		public string StaticType { get; set; }

		[System.ComponentModel.Category("Data Mapping")]
		public bool IsNullable { get; set; }

		[System.ComponentModel.Category("Data Mapping")]
		public string PropertyLabel { get; set; }

		[System.ComponentModel.Category("Data Mapping")]
		public bool ReadOnly { get; set; }

		[System.ComponentModel.Browsable(false)]
		public PanDataPanel Owner { get; set; }

		[System.ComponentModel.Browsable(false)]
		public IPersistent PersistentObject { get; set; }
		
		[System.ComponentModel.Browsable(false)]
		public bool IsDirty {
			get {
				return _initiallyChecked != this.Checked;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string DiffString {
			get {
				return "<tr><th>" + (!String.IsNullOrEmpty(this.PropertyLabel) ? this.PropertyLabel : this.PropertyName) + "</th><td>" + (this._initiallyChecked ? "Ja" : "Nein") + "</td><td>" + (this.Checked ? "Ja" : "Nein") + "</td></tr>";
			}
		}

		public void Init(PanDataPanel owner, IPersistent obj) {
			this.Owner = owner;
			this.PersistentObject = obj;
			if (obj != null && !String.IsNullOrEmpty(PropertyName)) {
				try {
					object value = ClassTools.Resolve(obj, this.PropertyName);
					// Example: the property value "Open" with Value "open" checks the button.
					this.Checked = value != null && value.ToString().ToLower() == Value.ToLower();
					this._initiallyChecked = this.Checked;
				} catch (Exception ex) {
					ErrorForm.ShowError("Unable to init PanRadioButton-Property " + this.PropertyName, ex);
				}
				// Runs even when the lookup above failed, so a failed init still leaves the button
				// editable unless ReadOnly.
				this.Enabled = !this.ReadOnly;
			} else {
				this.Checked = false;
				this._initiallyChecked = false;
				this.Enabled = false;
			}
		}


		/// <summary>
		/// Only a checked button writes; an unchecked one leaves the property alone, so the checked
		/// button of a group decides the value.
		/// </summary>
		public void Apply(IPersistent obj) {
			if (!String.IsNullOrEmpty(this.PropertyName)) {
				if (this.Checked) {
					if(String.IsNullOrEmpty(Value)) {
						throw new Exception("Es konnte kein Wert für den RadioButton " + Name + " gesetzt werden, da die Value-Property nicht gesetzt ist.");
					} else if(String.IsNullOrEmpty(Assembly)) {
						ClassTools.SetProperty(obj, PropertyName, Value);
					} else {
						// The type name is built as Assembly + "." + StaticType, then qualified
						// with Assembly as the assembly name. The static property's value, not the
						// Value string, is written.
						object arg = System.Type.GetType(Assembly + "." + StaticType + "," + Assembly).GetProperty(Value, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public).GetValue(null, null);
						ClassTools.SetProperty(obj, PropertyName, arg);
					}
				}
			}
		}

		/// <summary>
		/// Clicking an unchecked button checks it. Clicking a checked one unchecks it only when
		/// IsNullable, and then writes null to PersistentObject at once rather than at Apply.
		/// </summary>
		protected override void OnClick(EventArgs e) {
			if(this.Checked) {
				if(this.IsNullable) {
					this.Checked = false;
					ClassTools.SetProperty(PersistentObject, PropertyName, null);
				}
			} else {
				this.Checked = true;
			}
		}

		string IDataMapper.Name { get=>this.Name;set=>this.Name=value; }

	}
}
