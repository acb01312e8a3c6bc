/*
 * Binds a date input to one property path of a persistent object for a PanDataPanel. Init resolves
 * the value, shows it as text, and disables the control when the property has no setter. Change
 * tracking compares the displayed text against the text captured at Init. Apply writes ValueObject
 * back, truncating the time first when ForceDate is set. Leaving the control in AutoSave mode
 * applies the value to the object from the last Init and then saves the owner. The control also
 * forwards the calendar's label painting through its own event, and makes the period key move to
 * the next date part.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;
using DevComponents.Editors.Gallery;
using Valtevel.Core;
using Valtevel.Core.Data;
using Valtevel.Extensions;
using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
namespace Valtevel.Gui.Controls
{
    public class PanDateTimeInput : DevComponents.Editors.DateTimeAdv.DateTimeInput, IDataMapper, IPersistentControl
    {
        #region Methods
        /// <summary>
        /// Native user32 call that synthesizes a keyboard event; OnPreviewKeyDown uses it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, uint dwExtraInfo);

        #endregion
        #region ForceDate
        /// <summary>
        /// When set, Apply drops the time of day before the value is written.
        /// </summary>
        [Category("Data Mapping")]
        public bool ForceDate { get; set; }
        #endregion
        #region Properties
        [Category("Data Mapping")]
        public string PropertyLabel { get; set; }
        [Category("Data Mapping")]
        public string PropertyName { get; set; }
        [Category("Data Mapping")]
        public string PropertyDescription { get; set; }
        [Category("Data Mapping")]
        public bool ReadOnly { get; set; }
        [Browsable(false)]
        public PanDataPanel Owner { get; set; }
        /// <summary>
        /// Displayed text captured at Init; IsDirty and DiffString compare the current Text against
        /// it.
        /// </summary>
        private string m_InitialText = null;
        /// <summary>
        /// Object from the most recent Init; OnLeave applies the value to it.
        /// </summary>
        private IPersistent m_Obj = null;
        [Browsable(false)]
        public UserControlProperties UserProperties { get; set; }
        #endregion

        #region UserPropertiesEnabled
        [System.ComponentModel.Category("UserProperties")]
        [System.ComponentModel.DefaultValue(false)]
        public bool UserPropertiesEnabled { get; set; } = false;
        #endregion

        #region Methods
        public PanDateTimeInput()
        {
            ForceDate = false;
            this.MonthCalendar.PaintLabel += MonthCalendar_PaintLabel;
        }

        private void MonthCalendar_PaintLabel(object sender, DayPaintEventArgs e)
        {
            // Passes the calendar's PaintLabel to subscribers of OnMonthCalendarPaintLabel;
            // nothing happens when there are none.
            _OnMonthCalendarPaintLabel?.Invoke(sender, e);
        }
        #endregion
        #region IsDirty
        /// <summary>
        /// Ist das zugeordnete Feld im Formluar geändert worden?
        /// </summary>
        [Browsable(false)]
        public bool IsDirty
        {
            get
            {
                // The comparison is on the displayed text, not on the date value, so any change in
                // the text counts as an edit.
                return this.Text != m_InitialText;
            }
        }

        [Browsable(false)]
        public string DiffString
        {
            get
            {
                // Old and new columns are the captured text and the current text.
                return "<tr><th>" + (!String.IsNullOrEmpty(this.PropertyLabel) ? this.PropertyLabel : this.PropertyName) + "</th><td>" + this.m_InitialText + "</td><td>" + this.Text + "</td></tr>";
            }
        }
        #endregion

        #region SaveUserProperties()
        public void SaveUserProperties(string module)
        {
            // Expects UserProperties to have been assigned by LoadUserProperties.
            this.UserProperties.SetDate("value", this.Value);
            this.UserProperties.Save();
        }

        public void LoadUserProperties(string module)
        {
            this.UserProperties = Globals.User.GetUserProperty(module, this, "Properties"); 
            // Falls back to today when no value is stored for this user.
            this.Value = this.UserProperties.GetDate("value", DateTime.Today).Value;
        }
        #endregion
        #region InitObject
        public void Init(PanDataPanel owner, IPersistent obj)
        {
            this.Owner = owner;
            try
            {
                if (obj != null)
                {
                    object o = ClassTools.Resolve(obj, this.PropertyName);
                    // The value's ToString becomes the text, and a null value gives a null Text.
                    this.Text = (o != null ? o.ToString() : null);
                    m_InitialText = this.Text;
                    //Enable if not ReadOnly
                    this.Enabled = !this.ReadOnly;
                    if (!string.IsNullOrEmpty(this.PropertyName) && this.Enabled)
                    {
                        PropertyInfo objPi = ClassTools.ResolveProperty(obj.GetType(), this.PropertyName);
                        // GetSetMethod(true) also finds non-public setters, so only properties
                        // with no setter at all disable the control.
                        this.Enabled = (objPi.GetSetMethod(true) != null);
                    }
                }
                else
                {
                    this.Enabled = false;
                    this.Text = "";
                }
            }
            catch (Exception e)
            {
                Forms.ErrorForm.ShowError("Unable to init PanTextBox property " + this.PropertyName, e);
            }
            // Set even after a caught failure, so a later OnLeave still applies to this object.
            m_Obj = obj;
        }
        #endregion
        #region Apply
        public void Apply(IPersistent obj)
        {
            if (this.ForceDate)
            {
                this.Value = this.Value.Date;
            }
            Type propType = ClassTools.ResolveProperty(obj.GetType(), this.PropertyName).PropertyType;
            // A null ValueObject is written only when the IsNullable extension returns true for
            // the property type. Otherwise the property keeps its earlier value.
            if (this.ValueObject != null || propType.IsNullable())
            {
                ClassTools.SetProperty(obj, this.PropertyName, this.ValueObject);
            }
        }
        #endregion
        protected override void OnLeave(System.EventArgs e)
        {
            base.OnLeave(e);
            if (this.Owner != null && this.Owner.AutoSave == AutoSaveMode.AutoSave)
            {
                // The value is applied before Save, so the owner's IsDirty check sees the
                // object-side change even in AskIfDirty-style logic.
                this.Apply(m_Obj);
                this.Owner.Save();
            }
        }

        public override void Refresh()
        {
            base.Refresh();
        }

        private EventHandler<DayPaintEventArgs> _OnMonthCalendarPaintLabel { get; set; }
        public event EventHandler<DayPaintEventArgs> OnMonthCalendarPaintLabel
        {
            add
            {
                // Stored in a private delegate property so the constructor's single PaintLabel
                // handler can reach every subscriber.
                _OnMonthCalendarPaintLabel = (EventHandler<DayPaintEventArgs>)Delegate.Combine(_OnMonthCalendarPaintLabel, value);
            }
            remove
            {
                _OnMonthCalendarPaintLabel = (EventHandler<DayPaintEventArgs>)Delegate.Remove(_OnMonthCalendarPaintLabel, value);
            }
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);

            // Handles the period key typed as a separator.
            if(e.KeyData == Keys.OemPeriod)
            {
                // send a right arrow key press to move on to the next date part
                try { keybd_event(0x27, 0, 0x0001 | 0x0000, 0); }
                catch (DllNotFoundException) { } // no user32 (Mono outside Windows)
            }
        }

        /// <summary>
        /// Explicit interface member that maps IDataMapper.Name onto Control.Name.
        /// </summary>
        string IDataMapper.Name { get => base.Name; set => base.Name = value; }

    }
}
