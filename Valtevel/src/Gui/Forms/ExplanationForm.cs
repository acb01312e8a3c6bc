/*
 * Shows a borderless overlay the size of one screen that frames a target rectangle and places an
 * explanation box beside it. The static Explain and ExplainShow methods find the screen holding
 * the target, turn the target into form coordinates, set the text and show the form. CreateHandle
 * then uses Screen and Target to place the frame and the text box. Explain keeps a per-key "Seen"
 * user property so an explanation shows only while that property reads "false", unless the key is
 * ForceShowKey. OK gives DialogResult.OK, while closing any other way gives Cancel.
 */
using Valtevel.Extensions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Valtevel.Gui.Forms
{
    public partial class ExplanationForm : Form
    {
        /// <summary>
        /// In form coordinates, relative to the screen's top-left corner. It must be set before the
        /// handle is created, because CreateHandle reads it.
        /// </summary>
        public Rectangle Target { get; set; }

        /// <summary>
        /// Must be set before the handle is created, because CreateHandle dereferences it.
        /// </summary>
        public Screen Screen { get; set; }

        /// <summary>
        /// Key that skips the "Seen" check and is never recorded.
        /// </summary>
        public static string ForceShowKey = "#FORCE SHOW#";       
        
        /// <summary>
        /// Win32 call used by helpPanel_Click to replay a left click after the overlay closes.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern void mouse_event(int dwFlags, int dx, int dy, int cButtons, int dwExtraInfo);
        public const int MOUSEEVENTF_LEFTDOWN = 0x02;
        public const int MOUSEEVENTF_LEFTUP = 0x04;


        /// <summary>
        /// Joins names from the outermost parent down with "&gt;", for example
        /// "Main&gt;panel&gt;okButton". A PanMainForm also gets its active module's name in
        /// brackets. Any type other than a Control or BaseItem throws.
        /// </summary>
        public static string NamePath(System.ComponentModel.Component component)
        {
            string s;

            if (component is Control c)
            {
                s = (c.Parent == null ? "" : NamePath(c.Parent) + ">") + c.Name + (string.IsNullOrWhiteSpace((c as PanMainForm)?.ActiveModule.Name) ? "" : "[" + (c as PanMainForm).ActiveModule.Name + "]");
            }
            else if (component is DevComponents.DotNetBar.BaseItem i)
            {
                s = (i.Parent == null ? (i.ContainerControl != null && (i.ContainerControl as Control) != null ? NamePath(i.ContainerControl as Control) : "") : NamePath(i.Parent) + ">") + i.Name;                
            }
            else
            {
                throw new Exception("Unknown type");
            }

            return s;
        }

        /// <summary>
        /// Returns screen coordinates: a Control's client area, or a BaseItem's Bounds converted
        /// through the item's PointToScreen.
        /// </summary>
        private static Rectangle GetRectangle(System.ComponentModel.Component component)
        {
            Rectangle rectangle;
            if (component is Control c)
            {
                rectangle = c.RectangleToScreen(c.ClientRectangle);
            }
            else if (component is DevComponents.DotNetBar.BaseItem i)
            {
                rectangle = new Rectangle(i.PointToScreen(i.Bounds.Location), i.Bounds.Size);
            }
            else
            {
                throw new Exception("Unknown type");
            }
            return rectangle;
        }

        public static DialogResult ExplainAlways(System.ComponentModel.Component component, string explanation)
        {
            return Explain(GetRectangle(component), explanation, ForceShowKey);
        }

        public static DialogResult ExplainAlways(Rectangle target, string explanation)
        {
            return Explain(target, explanation, ForceShowKey);
        }

        /// <summary>
        /// With no key, the component's NamePath is used, so each distinct control path is
        /// explained once per user.
        /// </summary>
        public static DialogResult Explain(System.ComponentModel.Component component, string explanation, string key = null)
        {
            return Explain(GetRectangle(component), explanation, key ?? NamePath(component));
        }

        public static DialogResult Explain(Rectangle target, string explanation, string key)
        {
            Globals.Loading = false;

            DialogResult dialogResult = DialogResult.None;
            // Prefers a screen holding the whole target and falls back to the one holding its
            // top-left corner. With neither, nothing is shown and None is returned.
            Screen screen = Screen.AllScreens.FirstOrDefault(s => s.Bounds.Contains(target)) ?? Screen.AllScreens.FirstOrDefault(s => s.Bounds.Contains(target.Location));
            // GetOrCreateProperty supplies "false" as the default, so a key never seen before
            // counts as unseen.
            if (screen != null && (key == ForceShowKey || Globals.User.GetOrCreateProperty("ExplanationForm", "Seen", key, "false", true).Value == "false"))
            {
                using (ExplanationForm form = new ExplanationForm())
                {
                    form.Location = screen.Bounds.Location;
                    form.Size = screen.Bounds.Size;
                    form.Screen = screen;
                    // Converts to form coordinates. Example: screen at (1920,0) and target at
                    // (2000,100) give (80,100).
                    form.Target = new Rectangle(target.Location.Subtract(form.Location), target.Size);
                    form.explanationLabelX.Text = explanation;
                    form.ShowDialogDpiAwarePerMonitor();
                    // Recorded after the dialog closes, however it was closed.
                    if (key != ForceShowKey)
                    {
                        Globals.User.SetProperty("ExplanationForm", "Seen", key, "true");
                    }
                    dialogResult = form.DialogResult;
                }
            }

            return dialogResult;
        }
        
        public static ExplanationForm ExplainShow(System.ComponentModel.Component component, string explanation)
        {
            return ExplainShow(GetRectangle(component), explanation);
        }

        /// <summary>
        /// Modeless version: it returns the open form, or null when no screen holds the target. The
        /// form is not disposed here.
        /// </summary>
        public static ExplanationForm ExplainShow(Rectangle target, string explanation)
        {
            Globals.Loading = false;

            ExplanationForm form = null;
            Screen screen = Screen.AllScreens.FirstOrDefault(s => s.Bounds.Contains(target)) ?? Screen.AllScreens.FirstOrDefault(s => s.Bounds.Contains(target.Location));
            if (screen != null)
            {
                form = new ExplanationForm();
                form.Location = screen.Bounds.Location;
                form.Size = screen.Bounds.Size;
                form.Screen = screen;
                form.Target = new Rectangle(target.Location.Subtract(form.Location), target.Size);
                form.explanationLabelX.Text = explanation;               
                form.ShowDpiAwarePerMonitor();
            }

            return form;
        }

        public ExplanationForm()
        {
            InitializeComponent();

            // At runtime pure Red becomes the transparency key, so transPanel and helpPanel become
            // see-through. showPanel's colour (244,67,54) differs from Red and stays visible as a
            // 5 px frame.
            if (!DesignMode)
            {
                this.helpPanel.BackColor = System.Drawing.Color.Red;
                this.transPanel.BackColor = System.Drawing.Color.Red;
                this.TransparencyKey = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Layout runs here because the static methods set Screen, Target and the text before
        /// showing, and showing creates the handle.
        /// </summary>
        protected override void CreateHandle()
        {
            base.CreateHandle();

            this.WindowState = FormWindowState.Normal;

            // Makes the label wrap inside the scrolling labelPanel. A height of 0 means no height
            // limit.
            this.explanationLabelX.MaximumSize = new Size(this.labelPanel.Width - 30, 0);

            this.Location = this.Screen.Bounds.Location;
            // Grows the frame by 5 px on each side, so helpPanel, inset by 5 px, exactly covers
            // the target.
            this.showPanel.Location = this.Target.Location.Add(-5, -5);
            this.showPanel.Size = this.Target.Size.Add(10, 10);
            this.Size = this.Screen.Bounds.Size;
                        
            Size labelSize = Size.Empty;
            // Turns the <br> variants into newlines so the measurement matches the label's line
            // breaks.
            string labelText = this.explanationLabelX.Text.Replace("<br/>", Environment.NewLine).Replace("<br>", Environment.NewLine).Replace("<br />", Environment.NewLine);
            using (Image image = new Bitmap(1, 1))
            {
                using (Graphics graphics = Graphics.FromImage(image))
                {
                    labelSize = graphics.MeasureString(labelText, this.explanationLabelX.Font, this.labelPanel.Width - 30).ToCeilingSize();
                }
            }
            // Adds 80 px for the margins and the OK button, capped at half the screen height;
            // longer text scrolls in labelPanel. Example: a 200 px label gives 280, and on a 1080
            // px screen the cap is 540.
            this.textPanel.Size = new Size(this.textPanel.Width, (labelSize.Height + 80).Min(this.Screen.Bounds.Height / 2));

            // The frame inset by 3 px, so a text box placed against it overlaps the frame edge
            // slightly.
            Rectangle r = new Rectangle(this.showPanel.Location.Add(3, 3), this.showPanel.Size.Add(-6, -6));
            Size ps = this.textPanel.Size;
            List <Rectangle> prs = new List<Rectangle>();
            // Candidates are tried in order: the four diagonal corners (top-left, top-right,
            // bottom-left, bottom-right), then above, left, right and below.
            prs.Add(new Rectangle(r.Location.Add(-ps.Width, -ps.Height), ps));
            prs.Add(new Rectangle(r.Location.Add(r.Width, -ps.Height), ps));
            prs.Add(new Rectangle(r.Location.Add(-ps.Width, r.Height), ps));
            prs.Add(new Rectangle(r.Location.Add(r.Width, r.Height), ps));
            prs.Add(new Rectangle(r.Location.Add(0, -ps.Height), ps));
            prs.Add(new Rectangle(r.Location.Add(-ps.Width, 0), ps));
            prs.Add(new Rectangle(r.Location.Add(r.Width, 0), ps));
            prs.Add(new Rectangle(r.Location.Add(0, r.Height), ps));
            Rectangle rect = prs.FirstOrDefault(rr =>
            {
                // The screen as a rectangle at the origin, matching form coordinates.
                return new Rectangle(Point.Empty, this.Screen.Bounds.Size).Contains(rr);
            });
            // FirstOrDefault returns Rectangle.Empty when no candidate fits, so the box is then
            // placed over the frame, offset by 20 px.
            if (rect == Rectangle.Empty)
            {
                rect = new Rectangle(showPanel.Location.Add(20, 20), ps);
            }

            this.textPanel.Location = rect.Location;            
        }

        public void CloseForm(bool okPressed = false)
        {
            this.DialogResult = okPressed ? DialogResult.OK : DialogResult.Cancel;
            this.Close();
        }

        private void okButtonX_Click(object sender, EventArgs e)
        {
            this.CloseForm(true);
        }

        private void transPanel_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        /// <summary>
        /// Switching to another window closes the overlay as Cancel.
        /// </summary>
        private void ExplanationForm_Deactivate(object sender, EventArgs e)
        {
            CloseForm();
        }

        /// <summary>
        /// A click inside the highlighted area closes the overlay, then sends a left down and up at
        /// the cursor so the control underneath gets the click. The result stays None until
        /// FormClosing sets it.
        /// </summary>
        private void helpPanel_Click(object sender, EventArgs e)
        {
            this.Close();
            System.Drawing.Point pos = System.Windows.Forms.Cursor.Position;
            try
            {
                mouse_event(MOUSEEVENTF_LEFTDOWN, pos.X, pos.Y, 0, 0);
                mouse_event(MOUSEEVENTF_LEFTUP, pos.X, pos.Y, 0, 0);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException) { } // user32 missing or without the call (Mono outside Windows): the click is not passed on
        }       

        private void ExplanationForm_Click(object sender, EventArgs e)
        {
            this.CloseForm();
        }

        /// <summary>
        /// Gives Cancel to any close that set no result, so Explain never returns None once the
        /// form has been shown.
        /// </summary>
        private void ExplanationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.None)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }
    }
}
