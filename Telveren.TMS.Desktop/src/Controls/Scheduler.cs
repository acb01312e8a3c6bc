/*
 * A CalendarView whose mouse wheel does nothing, because OnMouseWheel is overridden with an empty
 * body. The scroll and scrollbar overrides only forward to the base class and change no behaviour.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar.Schedule;
using System.Diagnostics.CodeAnalysis;

namespace Telveren.TMS.Desktop.Controls
{
    public class Scheduler : DevComponents.DotNetBar.Schedule.CalendarView
    {
        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
        }
        protected override void AdjustFormScrollbars(bool displayScrollbars)
        {
            base.AdjustFormScrollbars(displayScrollbars);
        }
        /// <summary>
        /// Because base.OnMouseWheel is never called, neither the calendar's own wheel scrolling
        /// nor subscribers to the MouseWheel event run.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
        }
        private System.ComponentModel.IContainer components = null;

        public Scheduler()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
