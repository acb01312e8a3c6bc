/*
 * Binds a slider to an int property of a persistent object. Its bounds can come from other int
 * properties named by MinimumLookup and MaximumLookup. Init sets Minimum and Maximum before Value,
 * so the loaded value is assigned within the record's own range, and keeps the result for IsDirty
 * and DiffString. Apply writes Value back every time, and the slider's text follows its value.
 */
using System;
using System.Windows.Forms;
using Valtevel.Core.Data;
using Valtevel.Gui.Forms;
using Valtevel.Tools;

namespace Valtevel.Gui.Controls.Input {
	public class PanSlider : DevComponents.DotNetBar.Controls.Slider, IDataMapper {
		/// <summary>
		/// InitialValue is set in Init from the loaded record, so IsDirty and the diff compare
		/// against the value that was loaded.
		/// </summary>
		public int InitialValue;

		[System.ComponentModel.Category("Data Mapping")]
		public string PropertyName { get; set; }

		[System.ComponentModel.Category("Data Mapping")]
		public string PropertyDescription { get; set; }

		[System.ComponentModel.Category("Data Mapping")]
		public string PropertyLabel { get; set; }

		[System.ComponentModel.Category("Data Mapping")]
		public Boolean ReadOnly { get; set; }

		[System.ComponentModel.Category("Data Mapping")]
		public string MinimumLookup { get; set; }

		[System.ComponentModel.Category("Data Mapping")]
		public string MaximumLookup { get; set; }

		[System.ComponentModel.Browsable(false)]
		public PanDataPanel Owner { get; set; }

		[System.ComponentModel.Browsable(false)]
		public IPersistent PersistentObject { get; set; }
				
		[System.ComponentModel.Browsable(false)]
		public bool IsDirty {
			get {
				return this.InitialValue != this.Value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string DiffString {
			get {
				return "<tr><th>" + (!System.String.IsNullOrEmpty(this.PropertyLabel) ? this.PropertyLabel : this.PropertyName) + "</th><td>" + this.InitialValue.ToString() + "</td><td>" + this.Value.ToString() + "</td></tr>";
			}
		}

		public void Init(PanDataPanel owner, IPersistent obj) {
			this.Owner = owner;
			this.PersistentObject = obj;
			if (obj != null && !System.String.IsNullOrEmpty(this.PropertyName)) {
				try {
					// The unboxing cast needs a boxed int. A null or other numeric type throws and
					// goes to the error form, which leaves the slider's earlier value and
					// InitialValue in place.
					int value = (int)ClassTools.Resolve(obj, this.PropertyName);
					// An empty lookup name keeps the bound already set on the control.
					this.Minimum = !String.IsNullOrEmpty(this.MinimumLookup) ? (int)ClassTools.Resolve(obj, this.MinimumLookup) : this.Minimum;
					this.Maximum = !String.IsNullOrEmpty(this.MaximumLookup) ? (int)ClassTools.Resolve(obj, this.MaximumLookup) : this.Maximum;
					this.Value = value;
					this.InitialValue = this.Value;
				} catch (System.Exception ex) {
					ErrorForm.ShowError("Unable to init PanSlider-Property " + this.PropertyName, ex);
				}
				// Runs even when the lookup above failed, so a failed init still leaves the slider
				// editable unless ReadOnly.
				this.Enabled = !this.ReadOnly;
			} else {
				this.Enabled = false;
			}
		}

		/// <summary>
		/// Writes even when the value is unchanged, and to the object passed in, not to
		/// PersistentObject.
		/// </summary>
		public void Apply(IPersistent obj) {
			ClassTools.SetProperty(obj, this.PropertyName, this.Value);
		}

		/// <summary>
		/// Keeps the slider's text equal to its number. Example: Value 7 shows "7".
		/// </summary>
		protected override void OnValueChanged(EventArgs e) {
			base.OnValueChanged(e);
			Text = Value.ToString();
		}

		string IDataMapper.Name { get=>this.Name; set => this.Name=value; }

	}
}
