/*
 * Captures a screen region through SnippingForm.Snip after the selected delay and shows it at full
 * size in the picture box. The user can draw freehand strokes on it in the chosen colour and pen
 * size. Every capture, paste or finished stroke pushes a clone into History, and Undo/Redo show
 * clones of the History entries. The image on display is therefore never the same object as a
 * History entry, which matters because replacing the displayed image or closing the form disposes
 * it. Confirming passes a clone to OnConfirm, or copies the image to the clipboard when no handler
 * is set.
 */
using DevComponents.DotNetBar.Controls;
using Valtevel.Extensions;
using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Valtevel.Gui.Forms.Input
{
  public partial class SnipPreviewForm : PanForm
  {
    private Point lastPoint;

    #region Vars
    #endregion

    #region Props
    [Browsable(false)]
    private Image _Image
    {
      get
      {
        return this.pictureBox.Image;
      }
      set
      {
        // The replaced image is disposed after the swap, so no other object may still use it;
        // History entries, the clipboard and OnConfirm therefore get clones or new bitmaps.
        // Assigning the same reference again does nothing.
        if (this.pictureBox.Image != value)
        {
          var oldImage = this.pictureBox.Image;
          this.pictureBox.Image = value;
          oldImage?.Dispose();
          this.RefreshButtons();
        }
      }
    }
    [Browsable(false)]
    private Image Image { get; set; }

    [Browsable(false)]
    public int PenSize
    {
      get
      {
        int result = 0;
        // An entry that doesn't parse falls back to 6, and anything at or below zero becomes 1,
        // e.g. "abc" gives 6 and "-3" gives 1.
        if (!int.TryParse(this.penSizeTextBoxItem.Text, out result))
        {
          result = 6;
        }
        return result <= 0 ? 1 : result;
      }
    }

    /// <summary>
    /// Holds one History entry; Dispose releases the image and clears the reference.
    /// </summary>
    public class DisposableImage : IDisposable
    {
      public Image Image { get; set; }
      public DisposableImage(Image image)
      {
        this.Image = image;
      }
      public void Dispose()
      {
        this.Image?.Dispose();
        this.Image = null;
      }
    }

    /// <summary>
    /// Speichert Änderungen am Bild für ein Undo/Redo. Es wird bei jedem Bildvorgang (Modifizieren) oder Undo/Redo aufgerufen.
    /// Jeder Zugriff auf Bild darf hierüber passieren. 
    /// </summary>
    [Browsable(false)]
    public History<DisposableImage> History { get; set; }
    #endregion

    #region Events
    private Action<Image> _OnConfirm { get; set; }
    [Browsable(false)]
    public Action<Image> OnConfirm
    {
      get
      {
        return this._OnConfirm;
      }
      set
      {
        this._OnConfirm = value;
        this.RefreshButtons();
      }
    }
    #endregion

    #region Delay Class
    public class Delay
    {
      public string Name { get; set; }
      public int Value { get; set; }

      /// <summary>
      /// The combo box shows this Name as the entry's text.
      /// </summary>
      public override string ToString()
      {
        return this.Name;
      }
    }
    #endregion

    [Browsable(false)]
    public bool InstantSnip { get; set; }

    public SnipPreviewForm(bool instantSnip = false)
    {
      this.InitializeComponent();

      delayComboBoxItem.Items.Add(new Delay() { Value = 0, Name = "Keine Verzögerung" });
      delayComboBoxItem.Items.Add(new Delay() { Value = 1, Name = "1 Sekunde" });
      delayComboBoxItem.Items.Add(new Delay() { Value = 3, Name = "3 Sekunden" });
      delayComboBoxItem.Items.Add(new Delay() { Value = 5, Name = "5 Sekunden" });
      delayComboBoxItem.Items.Add(new Delay() { Value = 10, Name = "10 Sekunden" });
      delayComboBoxItem.Items.Add(new Delay() { Value = 15, Name = "15 Sekunden" });

      this.delayComboBoxItem.SelectedItem = this.delayComboBoxItem.Items[0];
      this.penColorPickerButton.SelectedColor = Color.Green;

      this.InstantSnip = instantSnip;

      this.RefreshButtons();
    }

    [Browsable(false)]
    bool _First { get; set; } = true;
    protected override void OnShown(EventArgs e)
    {
      base.OnShown(e);
      if (this.InstantSnip)
      {
        this.Snip();
      }
    }

    public void RefreshButtons()
    {
      this.okButtonItem.Enabled = _Image != null;
      this.cancleButtonItem.Enabled = _Image != null;
      this.penColorPickerButton.Enabled = _Image != null;
      this.penSizeTextBoxItem.Enabled = _Image != null;
      // With no History yet, undo and redo stay disabled.
      this.prevButtonItem.Enabled = this.History?.CanUndo ?? false;
      this.nextButtonItem.Enabled = this.History?.CanRedo ?? false;
      this.saveButtonItem.Enabled = _Image != null;
      this.copyButtonItem.Enabled = _Image != null;
    }

    public void Snip()
    {
      this.Hide();
      // Bugfix Print Screen
      for (int i = 0; i < 50; i++) { i++; System.Threading.Thread.Sleep(10); Application.DoEvents(); }

      // The delay passed in is the selected entry's seconds times 1000, e.g. "3 Sekunden" gives
      // 3000; with no selection it is 0.
      Chronos.Instance.Add(() =>
      {
        new Action(() =>
        {
          Image image = null;
          try
          {
            image = SnippingForm.Snip();
            if (image != null)
            {
              // The capture itself is displayed, and a fresh History begins with a clone of it as
              // its first entry.
              _Image = image;
              this.History = new History<DisposableImage>(false);
              this.History.Add(new DisposableImage(image.Clone() as Image));
            }
            this.RefreshButtons();
          }
          finally
          {
            if (image == null && this._First && this.InstantSnip)
            {
              this.Close();
            }
            else
            {
              this.Show();
            }
            _First = false;
          }
        }).BeginInvokeIfRequired(this);

      }, ((this.delayComboBoxItem.SelectedItem as Delay)?.Value ?? 0) * 1000, "Snip");
    }


    public void Draw(Point currentPoint)
    {
      var image = this._Image;
      var i = this.PenSize;
      // Only strokes made while the button is held are drawn; with SizeMode AutoSize the picture
      // box matches the image, so mouse coordinates are image pixels.
      if (image != null && this.clicked)
      {
        using (var g = Graphics.FromImage(image))
        {
          using (var p = new Pen(this.penColorPickerButton.SelectedColor, (float)i))
          {
            p.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            p.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            g.DrawLine(p, this.lastPoint, currentPoint);
            this.lastPoint = currentPoint;
          }
        }
        // The picture box is invalidated so that the changed pixels are repainted.
        this.pictureBox.Invalidate();
      }
    }

    private void pictureBox_MouseUp(object sender, MouseEventArgs e)
    {
      this.Draw(e.Location);
      var Image = this._Image;
      if (Image != null)
      {
        // The finished stroke becomes one undo step.
        this.History.Add(new DisposableImage(Image.Clone() as Image));
        this.RefreshButtons();
      }
      this.clicked = false;
    }

    private bool clicked = false;
    private void pictureBox_MouseDown(object sender, MouseEventArgs e)
    {
      this.clicked = true;
      // Setting lastPoint before drawing gives a zero-length line, which the round caps turn into
      // a dot at the click point.
      this.lastPoint = e.Location;
      this.Draw(e.Location);
    }

    private void pictureBox_MouseMove(object sender, MouseEventArgs e)
    {
      this.Draw(e.Location);
    }

    private void penSizeTextBoxItem_TextChanged(object sender, EventArgs e)
    {
      int result = 0;
      if (!int.TryParse(this.penSizeTextBoxItem.Text, out result))
      {
        // Rewriting the text fires this handler again, but the new text is valid, so the handler
        // does not repeat.
        this.penSizeTextBoxItem.Text = "6";
      }
      else if (result <= 0)
      {
        this.penSizeTextBoxItem.Text = "1";
      }
    }

    public void Undo()
    {
      if (this.History != null)
      {
        if (this.History.CanUndo)
        {
          this.History.Undo();
          // A clone is displayed so that the History entry survives when the setter later disposes
          // it; a null Current clears the image and disables the image buttons.
          _Image = this.History.Current?.Image.Clone() as Image;
          this.RefreshButtons();
        }
      }
    }

    public void Redo()
    {
      if (this.History != null)
      {
        if (this.History.CanRedo)
        {
          this.History?.Redo();
          _Image = this.History.Current.Image.Clone() as Image;
          this.RefreshButtons();
        }
      }
    }

    private void SnipPreviewForm_KeyUp(object sender, KeyEventArgs e)
    {
      // Only Ctrl on its own matches, so Ctrl+Shift+Z does nothing here; KeyPreview lets the form
      // see these keys before its child controls do.
      if (e.Modifiers == Keys.Control)
      {
        if (e.KeyCode == Keys.Z)
        {
          this.Undo();
          e.Handled = true;
        }
        else if (e.KeyCode == Keys.Y)
        {
          this.Redo();
          e.Handled = true;
        }
        else if (e.KeyCode == Keys.V)
        {
          var files = (Clipboard.GetData(DataFormats.FileDrop) as string[])?.ToList() ?? new List<string>();
          var img = Clipboard.GetImage();
          // An image on the clipboard takes priority; otherwise the first file of a file-drop list
          // is tried, and a load failure only writes a debug line.
          if (img == null && files.Count > 0)
          {
            try
            {
              img = ImageTools.FromFile(files[0]);
            }
            catch { System.Diagnostics.Debug.WriteLine("Not an image..."); }
          }
          if (img != null)
          {
            _Image = img;
            // A paste starts a new History, just as a new capture does.
            this.History = new History<DisposableImage>(false);
            this.History.Add(new DisposableImage(img.Clone() as Image));
            this.RefreshButtons();
          }
          e.Handled = true;
        }
        else if (e.KeyCode == Keys.C)
        {
          var i = this._Image;
          if (i != null)
          {
            Clipboard.SetImage(i.Clone() as Image);
          }
          e.Handled = true;
        }
      }
    }

    private void okButtonItem_Click(object sender, EventArgs e)
    {
      // The confirmed image is a clone, because closing the form disposes the displayed one.
      this.Image = this._Image?.Clone() as Image;
      if (this.OnConfirm != null)
      {
        this.OnConfirm?.Invoke(this.Image);
      }
      else
      {
        // With no handler set, a new Bitmap copy goes to the clipboard instead.
        Clipboard.SetImage(new Bitmap(this._Image));
      }
      this.Close();
    }

    private void SnipPreviewForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // The picture box is detached from the displayed image before that image is disposed.
      var oldImg = pictureBox.Image;
      pictureBox.Image = null;
      oldImg?.Dispose();
    }

    private void saveButtonItem_Click(object sender, EventArgs e)
    {
      // A null, empty or whitespace path means nothing is saved; the file is always written as
      // PNG, whatever its extension.
      var file = Globals.SaveFileDialog("snip.png", "Alle Dateien|*.*");
      if (!string.IsNullOrWhiteSpace(file))
      {
        this._Image?.Save(file, System.Drawing.Imaging.ImageFormat.Png);
      }
    }

    private void copyButtonItem_Click(object sender, EventArgs e)
    {
      // A new Bitmap copy is placed on the clipboard before the form closes and disposes the
      // original.
      Clipboard.SetImage(new Bitmap(this._Image));
      this.Close();
    }

    private void newSnipButtonItem_Click(object sender, EventArgs e)
    {
      this.Snip();
    }

    private void cancleButtonItem_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void prevButtonItem_Click(object sender, EventArgs e)
    {
      this.Undo();
    }

    private void nextButtonItem_Click(object sender, EventArgs e)
    {
      this.Redo();
    }
  }
}
