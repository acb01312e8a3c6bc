using DevComponents.DotNetBar.Controls;
using Valtevel.Core.Data;
using Valtevel.Tools;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Valtevel.Gui.Forms;
using Valtevel.Extensions;
using Valtevel.Core;

namespace Valtevel.Gui.Controls.Input
{
    public class PanThreeStateCheckBox : CheckBoxX, IDataMapper, IPersistentControl
    {
        #region Fields
        public CheckState m_InitialState = CheckState.Indeterminate;
        private IContainer components = null;
        #endregion

        #region Props
        [System.ComponentModel.Category("UserProperties"), DefaultValue(false)]
        public bool UserPropertiesEnabled { get; set; } = false;
        [Category("Data Mapping"), DefaultValue(false)]
        public bool ReadOnly { get; set; } = false;
        [Category("Data Mapping")]
        public string PropertyName { get; set; }
        [Category("Data Mapping")]
        public string PropertyDescription { get; set; }
        [Category("Data Mapping")]
        public string PropertyLabel { get; set; }
        [Browsable(false)]
        public PanDataPanel Owner { get; set; }
        public bool? Checked
        {
            get
            {
                return CheckState == CheckState.Checked ? true : CheckState == CheckState.Unchecked ? false : new bool?();
            }
            set
            {
                CheckState = (!value.HasValue ? CheckState.Indeterminate : (value.Value ? CheckState.Checked : CheckState.Unchecked));
            }
        }
        [Browsable(false)]
        public bool IsDirty
        {
            get
            {
                return m_InitialState != CheckState;
            }
        }
        [Browsable(false)]
        public string DiffString
        {
            get
            {
                return "<tr><th>" + (!string.IsNullOrEmpty(PropertyLabel) ? PropertyLabel : PropertyName) + "</th><td>" + (m_InitialState == CheckState.Checked ? "Ja" : m_InitialState == CheckState.Unchecked ? "Nein" : "") + "</td><td>" + (CheckState == CheckState.Checked ? "Ja" : CheckState == CheckState.Unchecked ? "Nein" : "") + "</td></tr>";
            }
        }
        [Browsable(false)]
        public UserControlProperties UserProperties { get; set; }
        #endregion

        public PanThreeStateCheckBox()
        {
            InitializeComponent();
            base.ThreeState = true;
        }

        string IDataMapper.Name { get => this.Name; set => this.Name = value; }

        public void Init(PanDataPanel owner, IPersistent obj)
        {
            Owner = owner;
            if (obj != null && !string.IsNullOrEmpty(PropertyName))
            {
                try
                {
                    var prop = obj.Resolve(PropertyName);
                    CheckState = prop == null ? CheckState.Indeterminate : ((bool)prop) ? CheckState.Checked : CheckState.Unchecked;
                    m_InitialState = CheckState;
                }
                catch (Exception ex) { ErrorForm.ShowError("Unable to init PanCheckBox-Property " + PropertyName, ex); }
                this.Enabled = !ReadOnly;
            }
            else
            {
                this.Checked = false;
                m_InitialState = CheckState;
                this.Enabled = false;
            }
        }

        public void SaveUserProperties(string module)
        {
            UserProperties.SetBool("checked", Checked);
            UserProperties.Save();
        }
        public void LoadUserProperties(string module)
        {
            UserProperties = Globals.User.GetUserProperty(module, this, "Properties");
            Checked = UserProperties.GetBool("checked");
        }

        public void Apply(IPersistent obj)
        {
            if (!string.IsNullOrEmpty(PropertyName))
                obj.SetProperty(PropertyName, this.Checked);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);

            if (Owner != null && Owner.AutoSave == AutoSaveMode.AutoSave)
            {
                this.Owner.Save(false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
