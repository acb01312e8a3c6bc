/*
 * A button that joins a data panel's property mapping. Init reads the property named by
 * PropertyName from a persistent object, stores it as both initial and current value, and raises
 * ValueChanged. The button is enabled only when an object and a property name are given and
 * ReadOnly is false. IsDirty is always false and DiffString is always empty.
 */
using System;
using System.ComponentModel;

using Valtevel.Tools;
using Valtevel.Core.Data;
using Valtevel.Gui.Forms;

namespace Valtevel.Gui.Controls.Input
{
    public class PanActionButton : PanButton, IDataMapper
    {
        [Category("Data Mapping")]
        public string PropertyName { get; set; }

        [Category("Data Mapping")]
        public string PropertyDescription { get; set; }

        [Category("Data Mapping")]
        [DefaultValue(false)]
        public bool ReadOnly { get; set; }

        public bool IsDirty
        {
            get
            {
                return false;
            }
        }

        public string DiffString
        {
            get { return ""; }
        }

        public void Apply(IPersistent obj)
        {

        }

        [Browsable(false)]
        public PanDataPanel Owner { get; set; }

        private object _Value { get; set; }
        [Browsable(false)]
        public object Value
        {
            get { return _Value; }
            set
            {
                // The != is a reference comparison on object. While _Init is set, the event fires
                // even for an unchanged value, so listeners always see the initial load.
                if (_Value != value || _Init)
                {
                    _Value = value;
                    if (_ValueChanged != null)
                        _ValueChanged(this, EventArgs.Empty);
                }
            }
        }

        [Browsable(false)]
        private object m_InitialValue { get; set; }

		public void Init(PanDataPanel owner, IPersistent obj)
		{
			Owner = owner;
			if (obj != null && !string.IsNullOrEmpty(PropertyName))
			{
				Enabled = !ReadOnly;
				_Init = true;
				try
				{
					object tmp = ClassTools.Resolve(obj, PropertyName);
					m_InitialValue = tmp;
					Value = tmp;
				}
				catch (Exception ex)
				{
					// On failure the value is left as it was, and _Init is still cleared below.
					ErrorForm.ShowError("Unable to init PanActionButton-Property " + PropertyName, ex);
				}
				_Init = false;

			}
			else
				Enabled = false;
		}

        private EventHandler _ValueChanged { get; set; }

        public event EventHandler ValueChanged
        {
            add { _ValueChanged += value; }
            remove { _ValueChanged -= value; }
        }

        private Boolean _Init = false;

		#region IDataMapper Members

		/// <summary>
		/// Forwards the mapper's name to the control's own Name.
		/// </summary>
		string IDataMapper.Name {
			get { return base.Name; }
			set { base.Name = value; }
		}

		#endregion
	}
}
