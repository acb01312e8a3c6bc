/*
 * Builds an editor panel at run time for the dynamic properties of the bound object. On init it
 * finds the DynTable whose className equals the object's full type name and creates one sub-panel
 * per property. Primary keys are skipped unless ShowPrimaryKeys is set, and the sub-panels are
 * stacked top to bottom. CreateControl picks the editor from the data-type name and sets each
 * editor's PropertyName to "Extension." plus the property name.
 */
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Valtevel.Core.Data;
using Valtevel.Core.Model.DynTables;
using Valtevel.Tools;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls
{
    [System.Drawing.ToolboxBitmap(typeof(Panel))]
    public class PanDataExtPanel : PanDataPanel
    {
        /// <summary>
        /// When false, properties flagged IsPrimaryKey get no editor.
        /// </summary>
        public bool ShowPrimaryKeys { get; set; } = false;
        public PanDataExtPanel() : base()
        {
        }

        /// <summary>
        /// The returned panel starts at 200x20 with a label at x=3 and the editor at x=106, then
        /// grows to fit its children.
        /// </summary>
        public System.Windows.Forms.Control CreateControl(DynProperty prop, int tabIndex)
        {
            var c = new Panel();
            c.Size = new Size(200, 20);
            c.Text = "";
            switch (prop.DynDataType.Name)
            {
                case "String":
                    
                    var lb = new Label();
                    lb.Location = new Point(3, 6);
                    lb.Size = new Size(100, 20);
                    lb.Text = prop.Name;
                    c.Controls.Add(lb);

                    var tb = new PanTextBox();
                    tb.Location = new Point(106, 6);
                    tb.Size = new Size(200, 20);
                    tb.PropertyName = "Extension." + prop.Name;
                    tb.BorderStyle = BorderStyle.FixedSingle;
                    tb.Border.Class = "TextBoxBorder";
                    tb.Border.CornerType = eCornerType.Square;
                    tb.PropertyType = PanTextBox.DataType.Text;
                    tb.TabIndex = tabIndex;
                    c.Controls.Add(tb);

                    break;
                case "Integer":
                    
                    var lb1 = new Label();
                    lb1.Location = new Point(3, 6);
                    lb1.Size = new Size(100, 20);
                    lb1.Text = prop.Name;
                    c.Controls.Add(lb1);

                    var tb1 = new PanTextBox();
                    tb1.Location = new Point(106, 6);
                    tb1.Size = new Size(200, 20);
                    tb1.PropertyName = "Extension." + prop.Name;
                    tb1.BorderStyle = BorderStyle.FixedSingle;
                    tb1.Border.Class = "TextBoxBorder";
                    tb1.Border.CornerType = eCornerType.Square;
                    tb1.PropertyType = PanTextBox.DataType.Int;
                    tb1.TabIndex = tabIndex;
                    c.Controls.Add(tb1);

                    break;
                case "Double":

                    var lb2 = new Label();
                    lb2.Location = new Point(3, 6);
                    lb2.Size = new Size(100, 20);
                    lb2.Text = prop.Name;
                    c.Controls.Add(lb2);

                    var tb2 = new PanTextBox();
                    tb2.Location = new Point(106, 6);
                    tb2.Size = new Size(200, 20);
                    tb2.PropertyName = "Extension." + prop.Name;
                    tb2.BorderStyle = BorderStyle.FixedSingle;
                    tb2.Border.Class = "TextBoxBorder";
                    tb2.Border.CornerType = eCornerType.Square;
                    tb2.PropertyType = PanTextBox.DataType.Double;
                    tb2.TabIndex = tabIndex;
                    c.Controls.Add(tb2);

                    break;
                case "Boolean":

                    // Boolean properties get a single checkbox carrying the name as its text, with
                    // no separate label.
                    var cb = new PanCheckBox();
                    cb.Location = new Point(3, 6);
                    cb.Size = new Size(300, 20);
                    cb.PropertyName = "Extension." + prop.Name;
                    cb.Text = prop.Name;
                    cb.TabIndex = tabIndex;
                    c.Controls.Add(cb);

                    break;
                case "Decimal":

                    var lb3 = new Label();
                    lb3.Location = new Point(3, 6);
                    lb3.Size = new Size(100, 20);
                    lb3.Text = prop.Name;
                    c.Controls.Add(lb3);

                    var tb3 = new PanTextBox();
                    tb3.Location = new Point(106, 6);
                    tb3.Size = new Size(200, 20);
                    tb3.PropertyName = "Extension." + prop.Name;
                    tb3.BorderStyle = BorderStyle.FixedSingle;
                    tb3.Border.Class = "TextBoxBorder";
                    tb3.Border.CornerType = eCornerType.Square;
                    // Decimal properties use the same Double input type as Double properties.
                    tb3.PropertyType = PanTextBox.DataType.Double;
                    tb3.TabIndex = tabIndex;
                    c.Controls.Add(tb3);

                    break;
                default:
                    
                    // Any unlisted type gets a two-line label with the property name and a notice
                    // naming the type; no editor is created for it.
                    var l = new Label();
                    l.Text = prop.Name + Environment.NewLine + "Es steht keine Vorschau für den Typen '" + prop.DynDataType.Name + "' zur Verfügung.";
                    l.Size = new Size(306, 26);
                    c.Controls.Add(l);

                    break;
            }
            // Grows the panel to the furthest child edge. A text row ends at 106+200=306 wide and
            // 6+20=26 high, giving 306x26, and a checkbox row gives 303x26.
            int maxHeight = c.Height;
            int maxWidth = c.Width;

            foreach (Control cc in c.Controls)
            {
                maxHeight = Math.Max(cc.Height + cc.Location.Y, maxHeight);
                maxWidth = Math.Max(cc.Width + cc.Location.X, maxWidth);
            }
            c.Size = new Size(maxWidth,maxHeight);
            return c;
        }

        /// <summary>
        /// Rebuilds the editors each time the object is initialised, after the base class has run.
        /// </summary>
        public override void OnInitObject()
        {
            base.OnInitObject();
            // The children are copied out before Clear and disposed only after removal, so the
            // panel never holds disposed controls.
            var oldControls = Controls.Cast<Control>().ToArray();
            Controls.Clear();
            foreach (var oldControl in oldControls)
                oldControl.Dispose();
            if (PersistentObject != null)
            {
                var t = PersistentObject.GetType();
                // The className condition is built from the type's full name, so only a table
                // registered under that exact name matches.
                var dt = Globals.DataManager.GetEntityWhere<DynTable>("className = '" + t.FullName +"'");
                int maxHeight = 0;
                int i = 0;
                foreach (var prop in dt.DynProperties.Where(p=>!p.IsPrimaryKey || ShowPrimaryKeys))
                {
                    // Tab order continues after the panel's own TabIndex; with TabIndex 4 the
                    // editors get 5, 6, 7 and so on.
                    var c = CreateControl(prop, TabIndex + i + 1);
                    // Each sub-panel is placed below the previous one; three 26-high rows sit at
                    // y=0, 26 and 52.
                    c.Location = new Point(0, maxHeight);
                    Controls.Add(c);
                    maxHeight += c.Height;
                    i += 1;
                }
                Invalidate();
            }
        }
    }
}
