/*
 * Shows a borderless pop-up whose radial menu has one item per QuickAccessAction, and the menu
 * opens once the form is shown. QuickAccessFormBuffer reuses one form for as long as its handle
 * exists. Popup places that form at the cursor, corrected by FixLocation. Picking an item, or
 * closing the menu, closes the form, so the next Popup builds a new one.
 */
using DevComponents.DotNetBar;
using Valtevel.Extensions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Valtevel.Gui.Forms.Input
{
  public partial class QuickAccessForm : PanForm
  {
    public QuickAccessForm(List<QuickAccessHandler.QuickAccessAction> actions)
    {
      this.InitializeComponent();

      if (actions == null)
      {
        actions = new List<QuickAccessHandler.QuickAccessAction>()
        {
        };
      }

      this.Size = new Size(5, 5);
      this.MaximumSize = new Size(5, 5);
      foreach (var action in actions)
      {
        var it = new RadialMenuItem() { Text = action.Name };
        // The form closes first and the chosen action runs after that; each item captures its own
        // action.
        it.Click += (o, ev) =>
        {
          this.Close();
          action.Action.Invoke();
        };
        this.radialMenu.Items.Add(it);
      }
    }

    /// <summary>
    /// Makes sure that the radial menu doesn't go out of bounds.
    /// </summary>
    /// <param name="p"></param>
    /// <returns></returns>
    public Point FixLocation(Point p)
    {
      // Halving truncates, so the square built from it is exactly 2 * diameter wide, e.g. 260 / 2
      // = 130 gives a 260 × 260 square around p.
      int diameter = this.radialMenu.Diameter / 2; // separated expression to make sure
      // that we have the exact same value
      Rectangle pRect = new Rectangle(p.X - diameter, p.Y - diameter, 2 * diameter, 2 * diameter);

      // Working area
      Rectangle workArea = Screen.GetWorkingArea(pRect);

      // Each Math.Min term is non-zero only on overflow: with a working area 0..1920 and p.X =
      // 1900, the right edge is 2030, so p.X moves by 1920 - 2030 = -110 to 1790; a negative left
      // gap moves p right.
      p.X += Math.Min(0, workArea.Left + workArea.Width - pRect.Left - pRect.Width); // Right
      p.X -= Math.Min(0, pRect.Left - workArea.Left); // Left

      p.Y += Math.Min(0, workArea.Top + workArea.Height - pRect.Top - pRect.Height); // Bottom
      p.Y -= Math.Min(0, pRect.Top - workArea.Top); // Top

      return p;
    }

    private void radialMenu_MenuClosed(object sender, EventArgs e)
    {
      if (this.IsHandleCreated)
      {
        this.Close();
      }
    }
    protected override void OnShown(EventArgs e)
    {
      base.OnShown(e);
      if (this.IsHandleCreated)
      {
        this.radialMenu?.SetIsOpen(true, eEventSource.Code);
      }
    }
  }

  public class QuickAccessFormBuffer
  {
    QuickAccessForm QAForm { get; set; }

    public List<QuickAccessHandler.QuickAccessAction> Actions { get; set; }
    public void Popup()
    {
      // A closed form no longer has a handle, so a new form is built from Actions; a null Actions
      // list gives a menu with no items.
      if (this.QAForm == null || !this.QAForm.IsHandleCreated)
      {
        this.QAForm = new QuickAccessForm(this.Actions);
        this.QAForm.Show(Globals.ValtevelForm);
      }
      this.QAForm.Location = this.QAForm.FixLocation(Cursor.Position);
      this.QAForm.Activate();
    }

    public QuickAccessFormBuffer(List<QuickAccessHandler.QuickAccessAction> actions)
    {
      if (actions != null)
      {
        this.Actions = actions;
      }
    }
  }
}
