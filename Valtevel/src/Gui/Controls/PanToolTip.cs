/*
 * Attaches balloon tooltips to the data-mapping controls of a data panel. The constructor sets
 * zero delays, walks every control found under the owner, hooks mouse-move handlers on panels and
 * registers each data mapper's property description through Add.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Valtevel.Core.Data;

namespace Valtevel.Gui.Controls
{
    public class PanToolTip: System.Windows.Forms.ToolTip
    {
        #region Private variables
        public PanDataPanel Owner { get; set; }
        #endregion Private variables
        /// <summary>
        /// Construct a PanToolTip
        /// </summary>
        public PanToolTip(PanDataPanel owner)
        {
            Owner = owner;
            // Preferences
            this.ShowAlways = false;
            this.AutoPopDelay = 0;
            this.InitialDelay = 0;
            this.ReshowDelay = 0;
            // Setting AutomaticDelay also recomputes AutoPopDelay, InitialDelay and ReshowDelay
            // from it, so with 0 they all end at 0.
            this.AutomaticDelay = 0;
            this.IsBalloon = true;
            this.UseAnimation = false;
            this.UseFading = false;

            Owner.MouseMove += OnMouseMove;

            // Controls added to the owner after construction get no tooltip unless passed to Add.
            foreach (var control in Owner.GetAllControls(Owner))
            {
                if (control is PanExpandablePanel)
                {
                    control.MouseMove += OnMouseMove;

                }
                else if (control is PanPanel)
                {
                    control.MouseMove += OnMouseMove;
                }
                // Separate from the panel checks, so a control can both get the mouse handler and
                // be registered.
                if (control is IDataMapper)
                {
                    Add(control as IDataMapper);
                }
            }
        }

        public void Add(IDataMapper mapper)
        {
            // Mappers that are not controls, or have a null or empty description, are skipped.
            if (mapper is Control && !string.IsNullOrEmpty(mapper.PropertyDescription))
            {
                Control control = mapper as Control;
                this.SetToolTip(control, mapper.PropertyDescription);
            }
        }
        #region Events
        private void OnMouseMove(object o, MouseEventArgs e)
        {
        }

        private void ShowToolTip(object o, EventArgs e)
        {
            IDataMapper mapper = (IDataMapper)o;
            Control control = (Control)o;
            this.Show(mapper.PropertyDescription, this.Owner, control.Location.X, control.Location.Y);
        }

        private void HideToolTip(object o, EventArgs e)
        {
            this.Hide(this.Owner);
        }
        #endregion Events
    }
}
