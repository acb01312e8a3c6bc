using Valtevel.Core.Data;
using Valtevel.Tools;
using DevComponents.DotNetBar;
using Valtevel.Extensions;

namespace Valtevel.Gui.Controls.Input
{
    public class PanWriteLabel : LabelX, IDataMapper
    {
        #region Properties
        [System.ComponentModel.Category("Data Mapping"), ]
        public string PropertyName { get; set; }
        [System.ComponentModel.Category("Data Mapping")]
        public string PropertyFormat { get; set; }
        [System.ComponentModel.Category("Data Mapping")]
        public string PropertyDescription { get; set; }
        [System.ComponentModel.Category("Data Mapping")]
        public bool ReadOnly { get; set; }
        [System.ComponentModel.Category("Data Mapping")]
        public bool NullIfEmpty { get; set; }
        [System.ComponentModel.Category("Data Mapping")]
        public string PropertyLabel { get; set; }
        [System.ComponentModel.Browsable(false)]
        public bool IsDirty => this.Text != InitialText;
        [System.ComponentModel.Browsable(false)]
        public string DiffString
        {
            get
            {
                // get left (initial) and right (this) strings
                var left = NullIfEmpty ? (InitialText == "" ? "<i>NULL</i>" : InitialText) : InitialText;
                var right = NullIfEmpty ? (Text == "" ? "<i>NULL</i>" : Text) : Text;
                return "<tr><th>" + (!string.IsNullOrEmpty(PropertyLabel) ? PropertyLabel : PropertyName) + "</th><td>" + left + "</td><td>" + right + "</td></tr>";
            }
        }
        private string InitialText { get; set; }
        #endregion

        /// <summary>
        /// IDataMapper class to handle the label. Use PropertyName to read a specific value. ReadOnly and Null Text if empty are supported.
        /// </summary>
        public PanWriteLabel()
        {
            this.NullIfEmpty = false;
        }

        #region Interface implementations
        string IDataMapper.Name { get => this.Name; set => this.Name = value; }
        public void Init(PanDataPanel owner, IPersistent obj)
        {
            if (obj != null)
            {
                if (!string.IsNullOrEmpty(PropertyName))
                {
                    // Get the value
                    var v = obj.Resolve(PropertyName);
                    // Check
                    if (v == null)
                        this.Text = null;
                    else if (!string.IsNullOrEmpty(PropertyFormat))
                        this.Text = (string)v.InvokeMethod("ToString", PropertyFormat);
                    else this.Text = v.ToString();
                    // Save initial value
                    this.InitialText = this.Text;
                }
            }
            else this.Text = null;
        }
        public void Apply(IPersistent obj)
        {
            // Get the target text
            var rightText = NullIfEmpty ? (Text == "" ? null : Text) : Text;
            // Obj and target property name not null.
            if (obj != null && this.PropertyName != "" && this.PropertyName != null)
            {
                // check if it has changed
                if (rightText != InitialText)
                {
                    obj.SetProperty(PropertyName, rightText);
                }
            }
        }
        #endregion
    }
}
