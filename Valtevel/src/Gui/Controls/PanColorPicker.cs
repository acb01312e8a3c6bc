/*
 * Binds a color picker button to one string property of a persistent object, kept as hex text.
 * Init reads the value, remembers the original text and enables the button unless ReadOnly is set.
 * IsDirty and DiffString compare that remembered text with the current color's hex. Apply writes
 * the current color back.
 */
using System;
using System.ComponentModel;
using DevComponents.DotNetBar;
using Valtevel.Core.Data;
using Valtevel.Gui.Forms;
using Valtevel.Tools;

namespace Valtevel.Gui.Controls
{
	public class PanColorPicker : ColorPickerButton, IDataMapper
	{
		private string _initialColor { get; set; }
		[Category("Data Mapping")]
		public string PropertyName { get; set; }

		[Category("Data Mapping")]
		public string PropertyDescription { get; set; }

		[Category("Data Mapping")]
		public bool ReadOnly { get; set; }

		[Category("Data Mapping")]
		public string PropertyLabel { get; set; }

		[Browsable(false)]
		public bool IsDirty => _initialColor != SelectedColor.ToHex();

		[Browsable(false)]
		public string DiffString => "<tr><th>" + (!string.IsNullOrEmpty(PropertyLabel) ? PropertyLabel : PropertyName) + "</th><td>" + _initialColor + "</td><td>" + SelectedColor.ToHex() + "</td></tr>";

		[Browsable(false)]
		public PanDataPanel Owner { get; set; }

		[Browsable(false)]
		public IPersistent PersistentObject { get; set; }

		public void Init(PanDataPanel owner, IPersistent obj)
		{
			Owner = owner;
			PersistentObject = obj;
			// The standard palette holds an empty color plus whatever color was selected before
			// the property is loaded.
			CustomStandardColors = new []{ new[]{new ColorItem("", "", System.Drawing.Color.Empty), new ColorItem("", "", SelectedColor) } };
			if (obj != null && !string.IsNullOrEmpty(PropertyName))
			{
				try
				{
					object resolve = obj.Resolve(PropertyName);
					// A null property value shows as Color.Empty rather than failing in FromHex.
					SelectedColor = (resolve != null) ? ((string)resolve).FromHex() : System.Drawing.Color.Empty;
					_initialColor = (string)resolve;
				}
				catch (Exception e)
				{
					ErrorForm.ShowError("Unable to init PanColorPicker-Property " + PropertyName, e);
				}
				Enabled = !ReadOnly;
			}
			else
			{
				Enabled = false;
			}
		}

		public void Apply(IPersistent obj)
		{
			if (!string.IsNullOrEmpty(PropertyName))
			{
				// An empty color is stored as null, matching how Init reads a null value back as
				// Color.Empty.
				obj.SetProperty(PropertyName, SelectedColor.IsEmpty ? null : SelectedColor.ToHex());
			}
		}

		string IDataMapper.Name
		{
			get
			{
				return Name;
			}
			set
			{
				Name = value;
			}
		}
	}
}
