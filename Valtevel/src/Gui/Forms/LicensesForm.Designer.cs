using System.ComponentModel;
using System.Drawing;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Controls.Tree;
using System.Windows.Forms;

namespace Valtevel.Gui.Forms
{
    partial class LicensesForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Valtevel.Gui.Controls.PanTree panTree;
        private NodeConnector nodeConnector1;
        private ElementStyle elementStyle1;
        private ExpandableSplitter expandableSplitter1;
        private TextBoxX licenseTextBoxX;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicensesForm));
            panTree = new Valtevel.Gui.Controls.PanTree();
            nodeConnector1 = new NodeConnector();
            elementStyle1 = new ElementStyle();
            expandableSplitter1 = new ExpandableSplitter();
            licenseTextBoxX = new TextBoxX();
            ((ISupportInitialize)panTree).BeginInit();
            SuspendLayout();
            // 
            // panTree
            // 
            panTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            panTree.AutosizeNodes = false;
            panTree.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            panTree.BackgroundStyle.Class = "TreeBorderKey";
            panTree.BackgroundStyle.CornerType = eCornerType.Square;
            panTree.Dock = System.Windows.Forms.DockStyle.Left;
            panTree.EmptyTreeBackgroundImage = null;
            panTree.FrozenColumnIndex = null;
            panTree.LicenseKey = "YOUR_LICENSE_KEY";
            panTree.Loading = false;
            panTree.Location = new System.Drawing.Point(0, 0);
            panTree.Name = "panTree";
            panTree.NodesConnector = nodeConnector1;
            panTree.NodeStyle = elementStyle1;
            panTree.OwningObj = null;
            panTree.PathSeparator = ";";
            panTree.PropertyDescription = null;
            panTree.PropertyLabel = null;
            panTree.PropertyName = null;
            panTree.PropertyNodeChildren = null;
            panTree.PropertyNodeDisplayName = null;
            panTree.ReadOnly = false;
            panTree.Size = new System.Drawing.Size(248, 450);
            panTree.Styles.Add(elementStyle1);
            panTree.SystemDragDrop = false;
            panTree.TabIndex = 0;
            panTree.Text = "panTree1";
            panTree.SelectionChanged += panTree_SelectionChanged;
            //
            // nodeConnector1
            //
            nodeConnector1.LineColor = SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            elementStyle1.Name = "elementStyle1";
            elementStyle1.TextColor = SystemColors.ControlText;
            // 
            // expandableSplitter1
            // 
            expandableSplitter1.BackColor = Color.FromArgb(255, 255, 255);
            expandableSplitter1.BackColor2 = Color.FromArgb(204, 204, 204);
            expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            expandableSplitter1.ExpandFillColor = Color.FromArgb(204, 204, 204);
            expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            expandableSplitter1.ExpandLineColor = Color.Black;
            expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            expandableSplitter1.ForeColor = Color.Black;
            expandableSplitter1.GripDarkColor = Color.Black;
            expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            expandableSplitter1.GripLightColor = Color.FromArgb(241, 241, 241);
            expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
            expandableSplitter1.HotBackColor = Color.FromArgb(1, 115, 199);
            expandableSplitter1.HotBackColor2 = Color.Empty;
            expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground;
            expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground2;
            expandableSplitter1.HotExpandFillColor = Color.FromArgb(204, 204, 204);
            expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            expandableSplitter1.HotExpandLineColor = Color.Black;
            expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            expandableSplitter1.HotGripDarkColor = Color.FromArgb(204, 204, 204);
            expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            expandableSplitter1.HotGripLightColor = Color.FromArgb(241, 241, 241);
            expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
            expandableSplitter1.Location = new System.Drawing.Point(248, 0);
            expandableSplitter1.Name = "expandableSplitter1";
            expandableSplitter1.Size = new System.Drawing.Size(6, 450);
            expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Mozilla;
            expandableSplitter1.TabIndex = 1;
            expandableSplitter1.TabStop = false;
            // 
            // licenseTextBoxX
            // 
            licenseTextBoxX.BackColor = Color.White;
            // 
            // 
            // 
            licenseTextBoxX.Border.Class = "TextBoxBorder";
            licenseTextBoxX.Border.CornerType = eCornerType.Square;
            licenseTextBoxX.DisabledBackColor = Color.White;
            licenseTextBoxX.Dock = System.Windows.Forms.DockStyle.Fill;
            licenseTextBoxX.Font = new Font("Consolas", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            licenseTextBoxX.ForeColor = Color.Black;
            licenseTextBoxX.Location = new System.Drawing.Point(254, 0);
            licenseTextBoxX.Multiline = true;
            licenseTextBoxX.Name = "licenseTextBoxX";
            licenseTextBoxX.PreventEnterBeep = true;
            licenseTextBoxX.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            licenseTextBoxX.Size = new System.Drawing.Size(546, 450);
            licenseTextBoxX.TabIndex = 2;
            licenseTextBoxX.Text = resources.GetString("licenseTextBoxX.Text");
            //
            // LicensesForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(licenseTextBoxX);
            this.Controls.Add(expandableSplitter1);
            this.Controls.Add(panTree);
            this.DoubleBuffered = true;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "LicensesForm";
            this.Text = "Lizenzen";
            ((ISupportInitialize)panTree).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
