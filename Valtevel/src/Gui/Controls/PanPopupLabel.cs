/*
 * Shows a short status message with an icon and hides it after a set time; one Windows Forms timer
 * drives the hiding, and a click hides it early.
 */
using DevComponents.DotNetBar;
using Valtevel.Properties;
using System.Drawing;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls
{
    public class PanPopupLabel : LabelX
    {
        private Timer timer;
        public PanPopupLabel()
        {
            timer = new Timer();
            timer.Tick += new System.EventHandler(Hide);
        }

        public void Success(string msg)
        {
            // The duration is in milliseconds, so 3000 shows the message for three seconds.
            Popup(msg, Resources.Check_16x16, 3000);
        }

        public void Cancel(string msg)
        {
            Popup(msg, Resources.Cancel_16x16, 3000);
        }

        public void Popup(string msg, Image icon, int duration)
        {
            Image = icon;
            this.Text = msg;
            this.Visible = true;
            timer.Interval = duration;
            timer.Start();

            Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Matches the EventHandler signature so the timer's Tick can call it; stopping the timer
        /// makes each Popup hide only once.
        /// </summary>
        public void Hide(object o, System.EventArgs e)
        {
            this.Visible = false;
            timer.Stop();

            Cursor = Cursors.Default;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (Visible)
            {
                // A click hides the label but leaves the timer running, and the next tick calls
                // Hide, which stops it.
                Visible = false;
            }
        }
    }
}
