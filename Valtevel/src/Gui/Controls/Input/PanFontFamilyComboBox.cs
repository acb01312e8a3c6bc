/*
 * Lists the installed font families in a combo box and binds the chosen family's name to a string
 * property of an IPersistent object. Init fills the list, remembers the stored name and selects
 * the family with exactly that name. Apply writes the selected family's name back, and IsDirty and
 * DiffString compare the current selection with the remembered name.
 */
using System.ComponentModel;
using System.Linq;
using Valtevel.Core.Data;
using Valtevel.Tools;

namespace Valtevel.Gui.Controls.Input
{
    public class PanFontFamilyComboBox : DevComponents.DotNetBar.Controls.ComboBoxEx, IDataMapper
    {
        [System.ComponentModel.Category("Data Mapping")]
        public string PropertyLabel { get; set; }
        [System.ComponentModel.Category("Data Mapping")]
        public string PropertyName { get; set; }
        [System.ComponentModel.Category("Data Mapping")]
        public string PropertyDescription { get; set; }
        [System.ComponentModel.Category("Data Mapping")]
        [DefaultValue(false)]
        public bool ReadOnly { get; set; } = false;

        [System.ComponentModel.Browsable(false)]
        public bool IsDirty { get => (SelectedItem as System.Drawing.FontFamily)?.Name != InitialFontName; }
        [System.ComponentModel.Browsable(false)]
        public string InitialFontName { get; set; }
        [System.ComponentModel.Browsable(false)]
        public string DiffString
        {
            get
            {
                return "<tr>" +
                    $"<th>{(!string.IsNullOrEmpty(PropertyLabel) ? PropertyLabel : PropertyName)}</th>" +
                    $"<td>{InitialFontName}</td>" +
                    $"<td>{(SelectedItem as System.Drawing.FontFamily)?.Name}</td>" +
                    "</tr>";
            }
        }
        [System.ComponentModel.Browsable(false)]
        public System.Drawing.FontFamily FontFamily { get => SelectedItem as System.Drawing.FontFamily; }

        public void Apply(IPersistent obj)
        {
            // With no selection nothing is written, so the stored name stays as it was.
            if (obj != null && !string.IsNullOrEmpty(PropertyName)
                && FontFamily != null)
            {
                obj.SetProperty(PropertyName, FontFamily.Name);
            }
        }
        public void Init(PanDataPanel owner, IPersistent obj)
        {
            try
            {
                if (obj != null)
                {
                    var name = (string)obj.Resolve(PropertyName);
                    // The list is reloaded from the installed families on every Init.
                    DataSource = System.Drawing.FontFamily.Families;
                    if (!string.IsNullOrEmpty(name))
                    {
                        InitialFontName = name;
                        // Exact, case-sensitive name match; if nothing matches, FirstOrDefault
                        // yields null and the selection is cleared.
                        SelectedItem = System.Drawing.FontFamily.Families.FirstOrDefault(f => f.Name == name);
                    }
                    else
                    {
                        // An empty or missing name clears both the initial name and the selection.
                        InitialFontName = null;
                        SelectedItem = null;
                    }
                }
            }
            catch
            {

            }
        }

        string IDataMapper.Name { get => Name; set => Name = value; }
    }
}
