/*
 * Shows an image next to its EXIF entries: the picture fills the left side in a read-only zoomable
 * box, and a list on a tab at the right holds one row per EXIF key with its value as text. The
 * static Show and ShowDialog helpers build the form from a file name or an Image. Both
 * constructors run InitializeComponent through this() first, so the controls exist before Image is
 * set and rows are added. The Image property forwards to the picture box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Valtevel.Tools;
using TabControl = DevComponents.DotNetBar.TabControl;
namespace Valtevel.Gui.Forms
{
    public class ImageInfoForm : Office2007Form
    {
        #region Init
        private PanelEx panelEx1;
        private PanelEx panelEx2;
        private ButtonX closeButtonX;
        private PanelEx panelEx3;
        private ExpandableSplitter expandableSplitter1;
        private Controls.PanPictureBox panPictureBox;
        private TabControl tabControl1;
        private TabControlPanel tabControlPanel1;
        private TabItem detailsTabItem;
        private DevComponents.DotNetBar.Controls.ListViewEx listViewEx1;
        private ColumnHeader propertyColumnHeader;
        private ColumnHeader valueColumnHeader;

        #endregion

        #region Static methods
        /// <summary>
        /// Zeigt ein Fenster an
        /// </summary>
        /// <param name="filename"></param>
        public static void Show(string filename)
        {
            // The form is not disposed here; WinForms disposes a form shown with Show once it
            // closes.
            ImageInfoForm frm = new ImageInfoForm(filename);
            frm.Show();
        }
        /// <summary>
        /// Zeigt ein Fenster als Dialog an
        /// </summary>
        /// <param name="filename"></param>
        public static void ShowDialog(string filename)
        {
            // A modal form is only hidden on close, so the using block is what disposes it after
            // ShowDialog returns.
            using (ImageInfoForm frm = new ImageInfoForm(filename))
            {
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Zeigt ein Fenster an
        /// </summary>
        /// <param name="image"></param>
        public static void Show(Image image)
        {
            ImageInfoForm frm = new ImageInfoForm(image);
            frm.Show();
        }
        /// <summary>
        /// Zeigt ein Fenster als Dialog an
        /// </summary>
        /// <param name="image"></param>
        public static void ShowDialog(Image image)
        {
            using (ImageInfoForm frm = new ImageInfoForm(image))
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ImageInfoForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="filename"></param>
        public ImageInfoForm(string filename)
            : this()
        {
            // The file is opened twice, once for the picture and once in GetEXIF for the tags.
            Image = ImageTools.FromFile(filename);
            Dictionary<string, Exif> exif = ImageTools.GetEXIF(filename);
            foreach (var item in exif)
            {
                // The ?. operator keeps an entry whose Value is null from throwing; rows follow
                // the dictionary's enumeration order.
                ListViewItem lvi = new ListViewItem(new string[] { item.Key, item.Value.Value?.ToString() });
                listViewEx1.Items.Add(lvi);
            }
        }
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="image"></param>
        public ImageInfoForm(Image image)
            : this()
        {
            // The caller's image is shown as it is.
            Image = image;
            Dictionary<string, Exif> exif = ImageTools.GetEXIF(image);
            foreach (var item in exif)
            {
                ListViewItem lvi = new ListViewItem(new string[] { item.Key, item.Value.Value?.ToString() });
                listViewEx1.Items.Add(lvi);
            }
        }
        /// <summary>
        /// Das Bild.
        /// </summary>
        public Image Image
        {
            get { return panPictureBox.Image; }
            set { panPictureBox.Image = value; }
        }
        /// <summary>
        /// Schließt das Fenster
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closeButtonX_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds only what was registered with it, here detailsTabItem; the controls
            // themselves are disposed by base.Dispose through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Designer
        private IContainer components = null;

        /// <summary>
        /// Docking depends on the Add order: panelEx1 (Bottom, 43 high) is laid out before panelEx2
        /// (Fill). Of 548 pixels, 505 remain. Inside panelEx2, panelEx3 (310) and the splitter (6)
        /// dock right, leaving 724 - 316 = 408 pixels for the picture.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageInfoForm));
            panelEx1 = new PanelEx();
            closeButtonX = new ButtonX();
            panelEx2 = new PanelEx();
            panPictureBox = new Valtevel.Gui.Controls.PanPictureBox();
            expandableSplitter1 = new ExpandableSplitter();
            panelEx3 = new PanelEx();
            tabControl1 = new TabControl();
            tabControlPanel1 = new TabControlPanel();
            listViewEx1 = new DevComponents.DotNetBar.Controls.ListViewEx();
            propertyColumnHeader = new ColumnHeader();
            valueColumnHeader = new ColumnHeader();
            detailsTabItem = new TabItem(components);
            panelEx1.SuspendLayout();
            panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panPictureBox)).BeginInit();
            panelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tabControl1)).BeginInit();
            tabControl1.SuspendLayout();
            tabControlPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // panelEx1
            // 
            panelEx1.CanvasColor = SystemColors.Control;
            panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            panelEx1.Controls.Add(closeButtonX);
            panelEx1.DisabledBackColor = Color.Empty;
            panelEx1.Dock = DockStyle.Bottom;
            panelEx1.Location = new Point(0, 505);
            panelEx1.Name = "panelEx1";
            panelEx1.Size = new Size(724, 43);
            panelEx1.Style.Alignment = StringAlignment.Center;
            panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            panelEx1.Style.Border = eBorderType.SingleLine;
            panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            panelEx1.Style.GradientAngle = 90;
            panelEx1.TabIndex = 0;
            // 
            // closeButtonX
            // 
            closeButtonX.AccessibleRole = AccessibleRole.PushButton;
            closeButtonX.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            closeButtonX.ColorTable = eButtonColor.OrangeWithBackground;
            closeButtonX.Location = new Point(637, 9);
            closeButtonX.Name = "closeButtonX";
            closeButtonX.Size = new Size(75, 23);
            closeButtonX.Style = eDotNetBarStyle.StyleManagerControlled;
            closeButtonX.TabIndex = 0;
            closeButtonX.Text = "Schließen";
            closeButtonX.Click += new EventHandler(closeButtonX_Click);
            // 
            // panelEx2
            // 
            panelEx2.CanvasColor = SystemColors.Control;
            panelEx2.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            panelEx2.Controls.Add(panPictureBox);
            panelEx2.Controls.Add(expandableSplitter1);
            panelEx2.Controls.Add(panelEx3);
            panelEx2.DisabledBackColor = Color.Empty;
            panelEx2.Dock = DockStyle.Fill;
            panelEx2.Location = new Point(0, 0);
            panelEx2.Name = "panelEx2";
            panelEx2.Size = new Size(724, 505);
            panelEx2.Style.Alignment = StringAlignment.Center;
            panelEx2.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            panelEx2.Style.Border = eBorderType.SingleLine;
            panelEx2.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            panelEx2.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            panelEx2.Style.GradientAngle = 90;
            panelEx2.TabIndex = 7;
            // 
            // panPictureBox
            // 
            panPictureBox.AllowDrop = true;
            panPictureBox.Cursor = Cursors.Default;
            panPictureBox.Dock = DockStyle.Fill;
            panPictureBox.IsDirty = false;
            panPictureBox.Location = new Point(0, 0);
            panPictureBox.MasterImage = null;
            panPictureBox.Name = "panPictureBox";
            panPictureBox.OverlayImage = null;
            panPictureBox.PosX = 0;
            panPictureBox.PosY = 0;
            panPictureBox.PropertyDescription = null;
            panPictureBox.PropertyName = null;
            panPictureBox.ReadOnly = true;
            panPictureBox.ShowOverlayImage = false;
            panPictureBox.Size = new Size(408, 505);
            panPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            panPictureBox.TabIndex = 0;
            panPictureBox.TabStop = false;
            panPictureBox.ZoomFactor = 1D;
            panPictureBox.ZoomStep = 0.5D;
            // 
            // expandableSplitter1
            // 
            expandableSplitter1.BackColor = Color.FromArgb(227, 239, 255);
            expandableSplitter1.BackColor2 = Color.FromArgb(101, 147, 207);
            expandableSplitter1.BackColor2SchemePart = eColorSchemePart.PanelBorder;
            expandableSplitter1.BackColorSchemePart = eColorSchemePart.PanelBackground;
            expandableSplitter1.Dock = DockStyle.Right;
            expandableSplitter1.ExpandFillColor = Color.FromArgb(101, 147, 207);
            expandableSplitter1.ExpandFillColorSchemePart = eColorSchemePart.PanelBorder;
            expandableSplitter1.ExpandLineColor = Color.FromArgb(0, 0, 0);
            expandableSplitter1.ExpandLineColorSchemePart = eColorSchemePart.ItemText;
            expandableSplitter1.ForeColor = Color.Black;
            expandableSplitter1.GripDarkColor = Color.FromArgb(0, 0, 0);
            expandableSplitter1.GripDarkColorSchemePart = eColorSchemePart.ItemText;
            expandableSplitter1.GripLightColor = Color.FromArgb(227, 239, 255);
            expandableSplitter1.GripLightColorSchemePart = eColorSchemePart.BarBackground;
            expandableSplitter1.HotBackColor = Color.FromArgb(252, 151, 61);
            expandableSplitter1.HotBackColor2 = Color.FromArgb(255, 184, 94);
            expandableSplitter1.HotBackColor2SchemePart = eColorSchemePart.ItemPressedBackground2;
            expandableSplitter1.HotBackColorSchemePart = eColorSchemePart.ItemPressedBackground;
            expandableSplitter1.HotExpandFillColor = Color.FromArgb(101, 147, 207);
            expandableSplitter1.HotExpandFillColorSchemePart = eColorSchemePart.PanelBorder;
            expandableSplitter1.HotExpandLineColor = Color.FromArgb(0, 0, 0);
            expandableSplitter1.HotExpandLineColorSchemePart = eColorSchemePart.ItemText;
            expandableSplitter1.HotGripDarkColor = Color.FromArgb(101, 147, 207);
            expandableSplitter1.HotGripDarkColorSchemePart = eColorSchemePart.PanelBorder;
            expandableSplitter1.HotGripLightColor = Color.FromArgb(227, 239, 255);
            expandableSplitter1.HotGripLightColorSchemePart = eColorSchemePart.BarBackground;
            expandableSplitter1.Location = new Point(408, 0);
            expandableSplitter1.Name = "expandableSplitter1";
            expandableSplitter1.Size = new Size(6, 505);
            expandableSplitter1.Style = eSplitterStyle.Office2007;
            expandableSplitter1.TabIndex = 1;
            expandableSplitter1.TabStop = false;
            // 
            // panelEx3
            // 
            panelEx3.CanvasColor = SystemColors.Control;
            panelEx3.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            panelEx3.Controls.Add(tabControl1);
            panelEx3.DisabledBackColor = Color.Empty;
            panelEx3.Dock = DockStyle.Right;
            panelEx3.Location = new Point(414, 0);
            panelEx3.Name = "panelEx3";
            panelEx3.Size = new Size(310, 505);
            panelEx3.Style.Alignment = StringAlignment.Center;
            panelEx3.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            panelEx3.Style.Border = eBorderType.SingleLine;
            panelEx3.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            panelEx3.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            panelEx3.Style.GradientAngle = 90;
            panelEx3.TabIndex = 2;
            // 
            // tabControl1
            // 
            tabControl1.BackColor = Color.White;
            tabControl1.CanReorderTabs = true;
            tabControl1.Controls.Add(tabControlPanel1);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.FixedTabSize = new Size(0, 33);
            tabControl1.ForeColor = Color.Black;
            tabControl1.Location = new Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedTabFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            tabControl1.SelectedTabIndex = 0;
            tabControl1.Size = new Size(310, 505);
            tabControl1.Style = eTabStripStyle.Office2007Dock;
            tabControl1.TabIndex = 0;
            tabControl1.TabLayoutType = eTabLayoutType.FixedWithNavigationBox;
            tabControl1.Tabs.Add(detailsTabItem);
            tabControl1.Text = "tabControl1";
            // 
            // tabControlPanel1
            // 
            tabControlPanel1.Controls.Add(listViewEx1);
            tabControlPanel1.DisabledBackColor = Color.Empty;
            tabControlPanel1.Dock = DockStyle.Fill;
            tabControlPanel1.Location = new Point(0, 38);
            tabControlPanel1.Name = "tabControlPanel1";
            tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            tabControlPanel1.Size = new Size(310, 467);
            tabControlPanel1.Style.BackColor1.Color = Color.FromArgb(227, 239, 255);
            tabControlPanel1.Style.BackColor2.Color = Color.FromArgb(176, 210, 255);
            tabControlPanel1.Style.Border = eBorderType.SingleLine;
            tabControlPanel1.Style.BorderColor.Color = Color.FromArgb(146, 165, 199);
            tabControlPanel1.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            tabControlPanel1.Style.GradientAngle = 90;
            tabControlPanel1.TabIndex = 1;
            tabControlPanel1.TabItem = detailsTabItem;
            // 
            // listViewEx1
            // 
            listViewEx1.BackColor = Color.White;
            listViewEx1.Border.Class = "ListViewBorder";
            listViewEx1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            listViewEx1.Columns.AddRange(new ColumnHeader[] {
            propertyColumnHeader,
            valueColumnHeader});
            listViewEx1.DisabledBackColor = Color.Empty;
            listViewEx1.Dock = DockStyle.Fill;
            listViewEx1.ForeColor = Color.Black;
            listViewEx1.HideSelection = false;
            listViewEx1.Location = new Point(1, 1);
            listViewEx1.Name = "listViewEx1";
            listViewEx1.Size = new Size(308, 465);
            listViewEx1.TabIndex = 0;
            listViewEx1.UseCompatibleStateImageBehavior = false;
            listViewEx1.View = View.Details;
            // 
            // propertyColumnHeader
            // 
            propertyColumnHeader.Text = "Eigenschaft";
            propertyColumnHeader.Width = 178;
            // 
            // valueColumnHeader
            // 
            valueColumnHeader.Text = "Wert";
            valueColumnHeader.Width = 118;
            // 
            // detailsTabItem
            // 
            detailsTabItem.AttachedControl = tabControlPanel1;
            detailsTabItem.Image = global::Valtevel.Properties.Resources.Details_16x16;
            detailsTabItem.Name = "detailsTabItem";
            detailsTabItem.Text = "Details";
            // 
            // ImageInfoForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(724, 548);
            Controls.Add(panelEx2);
            Controls.Add(panelEx1);
            DoubleBuffered = true;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            Name = "ImageInfoForm";
            Text = "Bild-Informationen";
            panelEx1.ResumeLayout(false);
            panelEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panPictureBox)).EndInit();
            panelEx3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(tabControl1)).EndInit();
            tabControl1.ResumeLayout(false);
            tabControlPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
