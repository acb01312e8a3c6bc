/*
 * Binds a check box to one boolean property path of a persistent object, for use inside a
 * PanDataPanel. Init resolves the value with ClassTools.Resolve, shows it and records it as the
 * initial state. IsDirty and DiffString compare the current state against that snapshot. Apply
 * writes the state back with ClassTools.SetProperty. Leaving the control asks the owning panel to
 * save when it runs in AutoSave mode. The state can also be stored per user, and the font can
 * switch to bold while the box is checked.
 */
using Valtevel.Core.Data;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Valtevel.Tools;

namespace Valtevel.Gui.Controls
{
    public class PanCheckBox : DevComponents.DotNetBar.Controls.CheckBoxX, IDataMapper, IPersistentControl
    {
        #region Fields
        /// <summary>
        /// Snapshot of the bound value taken by Init; IsDirty and DiffString measure changes
        /// against it.
        /// </summary>
        public bool m_InitialChecked = false;
        /// <summary>
        /// Regular and bold fonts are built lazily on the first CheckFont call with BoldIfChecked
        /// set, then reused on every toggle.
        /// </summary>
        Font _DefaultFont = null;
        Font BoldFont = null;
        #endregion

        #region UserPropertiesEnabled

        [System.ComponentModel.Category("UserProperties")]
        [System.ComponentModel.DefaultValue(false)]
        public bool UserPropertiesEnabled { get; set; } = false;
        
        #endregion

        #region BoldIfChecked
        [System.ComponentModel.Category("Font")]
        [System.ComponentModel.DefaultValue(false)]
        public bool BoldIfChecked { get; set; } = false;
        #endregion

        #region Constructor
        public PanCheckBox()
            : base()
        {
            // Hooked in the constructor so that every change of Checked, including the ones Init
            // makes, updates the font.
            this.CheckedChanged += new EventHandler(OnCheckChanged);
        }

        #endregion

        #region Properties
        [Category("Data Mapping")]
        public string PropertyName { get; set; }
        [Category("Data Mapping")]
        public string PropertyDescription { get; set; }
        [Category("Data Mapping")]
        public string PropertyLabel { get; set; }
        private bool _readOnly = false;
        [Category("Data Mapping")]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get
            {
                return _readOnly;
            }
            set
            {
                _readOnly = value;
                // Setting ReadOnly also disables the control; Init later sets Enabled to !ReadOnly
                // again, so the two stay in step.
                Enabled = !value;
            }
        }
        [Browsable(false)]
        public PanDataPanel Owner { get; set; }
        [Category("Help")]
        public string HelpText { get; set; }
        [Category("Filter")]
        public string FilterOnTrue { get; set; }
        [Category("Filter")]
        public string FilterOnFalse { get; set; }
        [Browsable(false)]
        public bool IsDirty
        {
            get
            {
                // For example, if Init loaded false and the user ticked the box, this returns
                // true. Unticking it again makes it false.
                return m_InitialChecked != this.Checked;
            }
        }

        [Browsable(false)]
        public string DiffString
        {
            get
            {
                // Produces one table row for PanDataPanel.DifferencesHtml, with the label falling
                // back to PropertyName. Example: with an empty label, PropertyName "Active",
                // initially false and now checked, the result is
                // <tr><th>Active</th><td>Nein</td><td>Ja</td></tr>.
                return "<tr><th>" + (!String.IsNullOrEmpty(this.PropertyLabel) ? this.PropertyLabel : this.PropertyName) + "</th><td>" + (this.m_InitialChecked ? "Ja" : "Nein") + "</td><td>" + (this.Checked ? "Ja" : "Nein") + "</td></tr>";
            }
        }
        [Browsable(false)]
        public UserControlProperties UserProperties { get; set; }
        
        #endregion
        #region Public Methods
        public void Init(PanDataPanel owner, IPersistent obj)
        {
            this.Owner = owner;
            // Without an object or a PropertyName the box has nothing to bind, so the else branch
            // clears it and disables it.
            if (obj != null && !String.IsNullOrEmpty(PropertyName))
            {
                try
                {
                    object o = ClassTools.Resolve(obj, PropertyName);
                    // A null value shows as unchecked. A non-null value that is not a bool makes
                    // the cast throw; the catch reports it, and Checked and the snapshot keep
                    // their earlier values.
                    this.Checked = o != null && (bool)o;
                    // The snapshot is taken after Checked is set, so IsDirty is false right after
                    // Init.
                    this.m_InitialChecked = this.Checked;
                }
                catch (Exception e)
                {
                    Forms.ErrorForm.ShowError("Unable to init PanCheckBox-Property " + PropertyName, e);
                }
                //Enable if not ReadOnly
                Enabled = !ReadOnly;
            }
            else
            {
                this.Checked = false;
                this.m_InitialChecked = false;
                Enabled = false;
            }
        }
        
        protected override void OnPaint(PaintEventArgs e)
        {
            // The font is checked again before each paint, so it matches the state even if
            // BoldIfChecked changed after the last toggle.
            CheckFont();
            base.OnPaint(e);
        }
        public void Apply(IPersistent obj)
        {
            if (!String.IsNullOrEmpty(this.PropertyName))
            {
                // ReadOnly is not checked here; PanDataPanel.Apply leaves ReadOnly mappers out
                // before it calls this.
                ClassTools.SetProperty(obj, this.PropertyName, this.Checked);
            }
        }
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // Only AutoSave mode saves on leave; the panel's Save decides for itself whether
            // anything is dirty.
            if (this.Owner != null && this.Owner.AutoSave == AutoSaveMode.AutoSave)
            {
                this.Owner.Save();
            }
        }
        #endregion
        #region Events
        protected virtual void OnCheckChanged(Object sender, EventArgs e)
        {
            CheckFont();
        }
        #endregion
        #region Methods

        public void SaveUserProperties(string module)
        {
            // The null-conditional calls make this do nothing until LoadUserProperties has
            // assigned UserProperties.
            this.UserProperties?.SetBool("checked", this.Checked);
            this.UserProperties?.Save();
        }
        public void LoadUserProperties(string module)
        {
            this.UserProperties = Globals.User.GetUserProperty(module, this, "Properties");
            // The current Checked state is the default when no stored value exists.
            this.Checked = this.UserProperties.GetBool("checked", this.Checked);
        }

        private void CheckFont()
        {
            if (this.BoldIfChecked)
            {
                if (this._DefaultFont == null)
                {
                    // Both fonts take the family and size of the Font in use at the first call,
                    // and are kept after that.
                    this._DefaultFont = new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Regular, GraphicsUnit.Point, 0);
                    this.BoldFont = new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Bold, GraphicsUnit.Point, 0);
                }
                this.Font = Checked ? this.BoldFont : this._DefaultFont;
            }
        }
        #endregion


        /// <summary>
        /// Explicit interface member that maps IDataMapper.Name onto Control.Name.
        /// </summary>
        string IDataMapper.Name { get => base.Name; set => base.Name = value; }

    }
}
