using System;
using System.ComponentModel;
using System.Windows.Forms;
using Valtevel.Tools;
using DevComponents.DotNetBar;
using Valtevel.Properties;

namespace Valtevel.Gui.Forms.Input
{
  partial class SnipPreviewForm
  {
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SnipPreviewForm));
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.penColorPickerButton = new DevComponents.DotNetBar.ColorPickerButton();
            this.newSnipButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.delayComboBoxItem = new DevComponents.DotNetBar.ComboBoxItem();
            this.okButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.cancleButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.penSizeTextBoxItem = new DevComponents.DotNetBar.TextBoxItem();
            this.prevButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.nextButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.saveButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.copyButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.panel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.bar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.Controls.Add(this.penColorPickerButton);
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bar1.IsMaximized = false;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.newSnipButtonItem,
            this.delayComboBoxItem,
            this.okButtonItem,
            this.cancleButtonItem,
            this.itemContainer1,
            this.penSizeTextBoxItem,
            this.prevButtonItem,
            this.nextButtonItem,
            this.saveButtonItem,
            this.copyButtonItem});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.RoundCorners = false;
            this.bar1.Size = new System.Drawing.Size(800, 29);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            this.bar1.TabIndex = 0;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // penColorPickerButton
            // 
            this.penColorPickerButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.penColorPickerButton.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.penColorPickerButton.Image = ((System.Drawing.Image)(resources.GetObject("penColorPickerButton.Image")));
            this.penColorPickerButton.Location = new System.Drawing.Point(325, 2);
            this.penColorPickerButton.Name = "penColorPickerButton";
            this.penColorPickerButton.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.penColorPickerButton.Size = new System.Drawing.Size(37, 23);
            this.penColorPickerButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            this.penColorPickerButton.TabIndex = 10001;
            this.penColorPickerButton.Tooltip = "Textfarbe auswählen";
            // 
            // newSnipButtonItem
            // 
            this.newSnipButtonItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.newSnipButtonItem.Image = global::Valtevel.Properties.Resources.CropFree_16x16;
            this.newSnipButtonItem.Name = "newSnipButtonItem";
            this.newSnipButtonItem.Text = "Neu";
            this.newSnipButtonItem.Click += new System.EventHandler(this.newSnipButtonItem_Click);
            // 
            // delayComboBoxItem
            // 
            this.delayComboBoxItem.ComboWidth = 150;
            this.delayComboBoxItem.DropDownHeight = 106;
            this.delayComboBoxItem.ItemHeight = 18;
            this.delayComboBoxItem.Name = "delayComboBoxItem";
            this.delayComboBoxItem.WatermarkText = "Verzögerung";
            // 
            // okButtonItem
            // 
            this.okButtonItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.okButtonItem.Image = global::Valtevel.Properties.Resources.Done_16x16;
            this.okButtonItem.Name = "okButtonItem";
            this.okButtonItem.Text = "Ok";
            this.okButtonItem.Click += new System.EventHandler(this.okButtonItem_Click);
            // 
            // cancleButtonItem
            // 
            this.cancleButtonItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.cancleButtonItem.Image = global::Valtevel.Properties.Resources.Clear_16x16;
            this.cancleButtonItem.Name = "cancleButtonItem";
            this.cancleButtonItem.Text = "Verwerfen";
            this.cancleButtonItem.Click += new System.EventHandler(this.cancleButtonItem_Click);
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem1});
            this.itemContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.Control = this.penColorPickerButton;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // penSizeTextBoxItem
            // 
            this.penSizeTextBoxItem.Name = "penSizeTextBoxItem";
            this.penSizeTextBoxItem.Text = "6";
            this.penSizeTextBoxItem.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.penSizeTextBoxItem.TextChanged += new System.EventHandler(this.penSizeTextBoxItem_TextChanged);
            // 
            // prevButtonItem
            // 
            this.prevButtonItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.prevButtonItem.Image = global::Valtevel.Properties.Resources.ArrowBack_16x16;
            this.prevButtonItem.Name = "prevButtonItem";
            this.prevButtonItem.Text = "Rückgängig";
            this.prevButtonItem.Click += new System.EventHandler(this.prevButtonItem_Click);
            // 
            // nextButtonItem
            // 
            this.nextButtonItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.nextButtonItem.Image = global::Valtevel.Properties.Resources.ArrowForward_16x16;
            this.nextButtonItem.Name = "nextButtonItem";
            this.nextButtonItem.Text = "Wiederholen";
            this.nextButtonItem.Click += new System.EventHandler(this.nextButtonItem_Click);
            // 
            // saveButtonItem
            // 
            this.saveButtonItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.saveButtonItem.Image = global::Valtevel.Properties.Resources.Save_16x16;
            this.saveButtonItem.Name = "saveButtonItem";
            this.saveButtonItem.Text = "Speichern";
            this.saveButtonItem.Click += new System.EventHandler(this.saveButtonItem_Click);
            // 
            // copyButtonItem
            // 
            this.copyButtonItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.copyButtonItem.Image = global::Valtevel.Properties.Resources.ContentCopy_16x16;
            this.copyButtonItem.Name = "copyButtonItem";
            this.copyButtonItem.Text = "Kopieren";
            this.copyButtonItem.Click += new System.EventHandler(this.copyButtonItem_Click);
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new System.Drawing.Point(0, 0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(1, 1);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox.TabIndex = 1;
            this.pictureBox.TabStop = false;
            this.pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
            this.pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
            // 
            // panel
            // 
            this.panel.AutoScroll = true;
            this.panel.BackgroundImage = global::Valtevel.Properties.Resources.noisy;
            this.panel.Controls.Add(this.pictureBox);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 29);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(800, 421);
            this.panel.TabIndex = 3;
            // 
            // SnipPreviewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.bar1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "SnipPreviewForm";
            this.Text = "Snipping Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SnipPreviewForm_FormClosing);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SnipPreviewForm_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.bar1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);

    }

    #endregion
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem newSnipButtonItem;
        private DevComponents.DotNetBar.ButtonItem okButtonItem;
        private DevComponents.DotNetBar.ButtonItem cancleButtonItem;
        private PictureBox pictureBox;
        private ComboBoxItem delayComboBoxItem;
        private ColorPickerButton penColorPickerButton;
        private ItemContainer itemContainer1;
        private ControlContainerItem controlContainerItem1;
        private TextBoxItem penSizeTextBoxItem;
        private Panel panel;
        private ButtonItem prevButtonItem;
        private ButtonItem nextButtonItem;
        private ButtonItem saveButtonItem;
        private ButtonItem copyButtonItem;
    }
}
