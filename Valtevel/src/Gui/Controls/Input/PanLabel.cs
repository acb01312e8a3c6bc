/*
 * Shows one property of a persistent object as read-only label text. Init resolves PropertyName on
 * the object and sets Text from the value, formatting it with ToString(PropertyFormat) when a
 * format is given. Apply does nothing and IsDirty is always false, so the label never writes back
 * or reports a change to its owner.
 */
using DevComponents.DotNetBar;
using Valtevel.Core.Data;
using Valtevel.Tools;
using System.ComponentModel;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls.Input
{
    public class PanLabel : LabelX, IDataMapper
    {
        [Category("Data Mapping")]
        public string PropertyName { get; set; }

        [Category("Data Mapping")]
        public string PropertyFormat { get; set; }

        [Category("Data Mapping")]
        public string PropertyDescription { get; set; }

        [Category("Data Mapping")]
        public bool ReadOnly { get; set; }

        /// <summary>
        /// Nothing is ever edited here, so the label never counts as changed.
        /// </summary>
        [Browsable(false)]
        public bool IsDirty => false;

        [Browsable(false)]
        public string DiffString => "";

        public void Init(PanDataPanel owner, IPersistent obj)
        {
            if (obj != null)
            {
                // With an object but no PropertyName, Text keeps whatever it held before.
                if (!string.IsNullOrEmpty(PropertyName))
                {

                    var prop = ClassTools.Resolve(obj, PropertyName);
                    if (prop == null)
                    {
                        // An unresolved or null value clears the text rather than showing a stale
                        // one.
                        Text = null;                        
                    }
                    else if (!string.IsNullOrEmpty(PropertyFormat))
                    {                        
                        // The format goes to the value's own ToString overload, called by
                        // reflection; for example, a DateTime with format "yyyy" shows only the
                        // year.
                        Text = (string)ClassTools.InvokeMethod(prop, "ToString", new object[] { PropertyFormat });
                    }
                    else
                    {
                        Text = prop.ToString();
                    }
                }
            }
            else
            {
                Text = null;
            }
        }

        /// <summary>
        /// Deliberately empty: a label has no user edits to copy back into the object.
        /// </summary>
        public void Apply(IPersistent obj) { }

        string IDataMapper.Name { get => Name; set => Name = value; }
    }
}
