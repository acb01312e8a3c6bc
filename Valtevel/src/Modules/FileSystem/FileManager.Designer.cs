using Microsoft.VisualBasic;
using Valtevel.Core.Model.FileSystem;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
namespace Valtevel.Modules.FileSystem
{
    public partial class FileManager : PanModule
    {
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileManager));
            this.ribbonTabItem1 = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
            this.filesRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this.openFileButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.toStorageButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            this.refreshButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonTabItem2 = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonPanel2 = new DevComponents.DotNetBar.RibbonPanel();
            this.dirsRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this.calcTreePathButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.panExpandablePanel1 = new Valtevel.Gui.Controls.PanExpandablePanel();
            this.directoriesTree = new Valtevel.Gui.Controls.PanTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.onlyWithFilesCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            this.panSearchBox1 = new Valtevel.Gui.Controls.PanSearchBox();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.searchButton = new Valtevel.Gui.Controls.Input.PanButton();
            this.panLabel2 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.modifiedUntilDateTimeInput = new Valtevel.Gui.Controls.PanDateTimeInput();
            this.panLabel1 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.modifiedFromDateTimeInput = new Valtevel.Gui.Controls.PanDateTimeInput();
            this.fileSearchLabel = new Valtevel.Gui.Controls.Input.PanLabel();
            this.fileSearchBox = new Valtevel.Gui.Controls.PanSearchBox();
            this.filesDataGridView = new Valtevel.Gui.Controls.PanDataGridView();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.panExpandablePanel2 = new Valtevel.Gui.Controls.PanExpandablePanel();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panLabel3 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel4 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.createdFromDateTimeInput = new Valtevel.Gui.Controls.PanDateTimeInput();
            this.createdUntilDateTimeInput = new Valtevel.Gui.Controls.PanDateTimeInput();
            this.showDeletedCheckBox = new Valtevel.Gui.Controls.PanCheckBox();
            this.sqlLabel = new Valtevel.Gui.Controls.Input.PanLabel();
            this.sqlTextBoxX = new DevComponents.DotNetBar.Controls.TextBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.moduleTree)).BeginInit();
            this.moduleRibbonControl.SuspendLayout();
            this.modulePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.menuBar)).BeginInit();
            this.ribbonPanel1.SuspendLayout();
            this.ribbonPanel2.SuspendLayout();
            this.panExpandablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.directoriesTree)).BeginInit();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.modifiedUntilDateTimeInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modifiedFromDateTimeInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filesDataGridView)).BeginInit();
            this.panExpandablePanel2.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.createdFromDateTimeInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.createdUntilDateTimeInput)).BeginInit();
            this.SuspendLayout();
            // 
            // moduleTree
            // 
            // 
            // 
            // 
            this.moduleTree.BackgroundStyle.Class = "TreeBorderKey";
            this.moduleTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.moduleTree.Size = new System.Drawing.Size(95, 352);
            // 
            // moduleRibbonControl
            // 
            // 
            // 
            // 
            this.moduleRibbonControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.moduleRibbonControl.Controls.Add(this.ribbonPanel1);
            this.moduleRibbonControl.Controls.Add(this.ribbonPanel2);
            this.moduleRibbonControl.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ribbonTabItem1,
            this.ribbonTabItem2});
            this.moduleRibbonControl.Size = new System.Drawing.Size(1195, 151);
            this.moduleRibbonControl.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            this.moduleRibbonControl.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            this.moduleRibbonControl.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            this.moduleRibbonControl.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            this.moduleRibbonControl.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            this.moduleRibbonControl.SystemText.QatDialogAddButton = "&Add >>";
            this.moduleRibbonControl.SystemText.QatDialogCancelButton = "Cancel";
            this.moduleRibbonControl.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            this.moduleRibbonControl.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
            this.moduleRibbonControl.SystemText.QatDialogOkButton = "OK";
            this.moduleRibbonControl.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
            this.moduleRibbonControl.SystemText.QatDialogRemoveButton = "&Remove";
            this.moduleRibbonControl.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            this.moduleRibbonControl.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
            this.moduleRibbonControl.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
            // 
            // modulePanel
            // 
            this.modulePanel.Controls.Add(this.panExpandablePanel2);
            this.modulePanel.Controls.Add(this.expandableSplitter1);
            this.modulePanel.Controls.Add(this.panExpandablePanel1);
            this.modulePanel.Location = new System.Drawing.Point(105, 176);
            this.modulePanel.Size = new System.Drawing.Size(1090, 352);
            // 
            // 
            // 
            this.modulePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.modulePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.modulePanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.modulePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.modulePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.modulePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.modulePanel.Style.GradientAngle = 90;
            // 
            // menuBar
            // 
            this.menuBar.Size = new System.Drawing.Size(1195, 25);
            // 
            // expandableSplitter
            // 
            this.expandableSplitter.Location = new System.Drawing.Point(95, 176);
            this.expandableSplitter.Size = new System.Drawing.Size(10, 352);
            // 
            // moduleFooterPanelEx
            // 
            this.moduleFooterPanelEx.Location = new System.Drawing.Point(0, 528);
            this.moduleFooterPanelEx.Size = new System.Drawing.Size(1195, 27);
            // 
            // 
            // 
            this.moduleFooterPanelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.moduleFooterPanelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.moduleFooterPanelEx.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.moduleFooterPanelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.moduleFooterPanelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.moduleFooterPanelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.moduleFooterPanelEx.Style.GradientAngle = 90;
            // 
            // ribbonTabItem1
            // 
            this.ribbonTabItem1.Checked = true;
            this.ribbonTabItem1.Name = "ribbonTabItem1";
            this.ribbonTabItem1.Panel = this.ribbonPanel1;
            this.ribbonTabItem1.Text = "File-Manager";
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel1.Controls.Add(this.filesRibbonBar);
            this.ribbonPanel1.Controls.Add(this.ribbonBar1);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 0);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel1.Size = new System.Drawing.Size(1195, 151);
            // 
            // 
            // 
            this.ribbonPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.TabIndex = 1;
            // 
            // filesRibbonBar
            // 
            this.filesRibbonBar.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.filesRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.filesRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.filesRibbonBar.ContainerControlProcessDialogKey = true;
            this.filesRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.filesRibbonBar.DragDropSupport = true;
            this.filesRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.openFileButtonItem,
            this.toStorageButtonItem});
            this.filesRibbonBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.filesRibbonBar.Location = new System.Drawing.Point(103, 0);
            this.filesRibbonBar.Name = "filesRibbonBar";
            this.filesRibbonBar.Size = new System.Drawing.Size(217, 148);
            this.filesRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.filesRibbonBar.TabIndex = 3;
            this.filesRibbonBar.Text = "Datei";
            // 
            // 
            // 
            this.filesRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.filesRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.filesRibbonBar.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // openFileButtonItem
            // 
            this.openFileButtonItem.Enabled = false;
            this.openFileButtonItem.Image = global::Valtevel.Properties.Resources.Launch_32x32;
            this.openFileButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.openFileButtonItem.Name = "openFileButtonItem";
            this.openFileButtonItem.SubItemsExpandWidth = 14;
            this.openFileButtonItem.Text = "Öffnen";
            this.openFileButtonItem.Click += new System.EventHandler(this.openFileButtonItem_Click);
            // 
            // toStorageButtonItem
            // 
            this.toStorageButtonItem.Enabled = false;
            this.toStorageButtonItem.Image = global::Valtevel.Properties.Resources.Storage_32x32;
            this.toStorageButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.toStorageButtonItem.Name = "toStorageButtonItem";
            this.toStorageButtonItem.RibbonWordWrap = false;
            this.toStorageButtonItem.SubItemsExpandWidth = 14;
            this.toStorageButtonItem.Text = "=> NAS";
            this.toStorageButtonItem.Click += new System.EventHandler(this.toStorageButtonItem_Click);
            // 
            // ribbonBar1
            // 
            this.ribbonBar1.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.ribbonBar1.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.ContainerControlProcessDialogKey = true;
            this.ribbonBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar1.DragDropSupport = true;
            this.ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.refreshButtonItem});
            this.ribbonBar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar1.Location = new System.Drawing.Point(3, 0);
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Size = new System.Drawing.Size(100, 148);
            this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar1.TabIndex = 0;
            this.ribbonBar1.Text = "Daten";
            // 
            // 
            // 
            this.ribbonBar1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar1.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // refreshButtonItem
            // 
            this.refreshButtonItem.Image = global::Valtevel.Properties.Resources.Refresh_32x32;
            this.refreshButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.refreshButtonItem.Name = "refreshButtonItem";
            this.refreshButtonItem.SubItemsExpandWidth = 14;
            this.refreshButtonItem.Text = "Aktualisieren";
            this.refreshButtonItem.Click += new System.EventHandler(this.refreshButtonItem_Click);
            // 
            // ribbonTabItem2
            // 
            this.ribbonTabItem2.Name = "ribbonTabItem2";
            this.ribbonTabItem2.Panel = this.ribbonPanel2;
            this.ribbonTabItem2.Text = "Werkzeuge";
            // 
            // ribbonPanel2
            // 
            this.ribbonPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel2.Controls.Add(this.dirsRibbonBar);
            this.ribbonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel2.Location = new System.Drawing.Point(0, 0);
            this.ribbonPanel2.Name = "ribbonPanel2";
            this.ribbonPanel2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel2.Size = new System.Drawing.Size(1111, 151);
            // 
            // 
            // 
            this.ribbonPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel2.TabIndex = 2;
            this.ribbonPanel2.Visible = false;
            // 
            // dirsRibbonBar
            // 
            this.dirsRibbonBar.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.dirsRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.dirsRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dirsRibbonBar.ContainerControlProcessDialogKey = true;
            this.dirsRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.dirsRibbonBar.DragDropSupport = true;
            this.dirsRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.calcTreePathButtonItem});
            this.dirsRibbonBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.dirsRibbonBar.Location = new System.Drawing.Point(3, 0);
            this.dirsRibbonBar.Name = "dirsRibbonBar";
            this.dirsRibbonBar.Size = new System.Drawing.Size(166, 148);
            this.dirsRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.dirsRibbonBar.TabIndex = 0;
            this.dirsRibbonBar.Text = "Verzeichnisse";
            // 
            // 
            // 
            this.dirsRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.dirsRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // calcTreePathButtonItem
            // 
            this.calcTreePathButtonItem.Name = "calcTreePathButtonItem";
            this.calcTreePathButtonItem.SubItemsExpandWidth = 14;
            this.calcTreePathButtonItem.Text = "Path-Infos neu erstellen";
            this.calcTreePathButtonItem.Click += new System.EventHandler(this.calcTreePathButtonItem_Click);
            // 
            // panExpandablePanel1
            // 
            this.panExpandablePanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panExpandablePanel1.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.LeftToRight;
            this.panExpandablePanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panExpandablePanel1.Controls.Add(this.directoriesTree);
            this.panExpandablePanel1.Controls.Add(this.panelEx2);
            this.panExpandablePanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panExpandablePanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panExpandablePanel1.HideControlsWhenCollapsed = true;
            this.panExpandablePanel1.Location = new System.Drawing.Point(0, 0);
            this.panExpandablePanel1.Name = "panExpandablePanel1";
            this.panExpandablePanel1.Size = new System.Drawing.Size(200, 352);
            // 
            // 
            // 
            this.panExpandablePanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panExpandablePanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panExpandablePanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panExpandablePanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panExpandablePanel1.Style.GradientAngle = 90;
            this.panExpandablePanel1.TabIndex = 0;
            this.panExpandablePanel1.TitleHeight = 32;
            this.panExpandablePanel1.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.panExpandablePanel1.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panExpandablePanel1.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.panExpandablePanel1.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panExpandablePanel1.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panExpandablePanel1.TitleStyle.GradientAngle = 90;
            this.panExpandablePanel1.TitleText = "Verzeichnisse";
            this.panExpandablePanel1.Transparent = false;
            // 
            // directoriesTree
            // 
            this.directoriesTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.directoriesTree.AutosizeNodes = false;
            this.directoriesTree.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.directoriesTree.BackgroundStyle.Class = "TreeBorderKey";
            this.directoriesTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.directoriesTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.directoriesTree.EmptyTreeBackgroundImage = null;
            this.directoriesTree.FrozenColumnIndex = null;
            this.directoriesTree.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.directoriesTree.Loading = false;
            this.directoriesTree.Location = new System.Drawing.Point(0, 100);
            this.directoriesTree.Name = "directoriesTree";
            this.directoriesTree.NodesConnector = this.nodeConnector1;
            this.directoriesTree.NodeStyle = this.elementStyle1;
            this.directoriesTree.OwningObj = null;
            this.directoriesTree.PathSeparator = ";";
            this.directoriesTree.PropertyDescription = null;
            this.directoriesTree.PropertyLabel = null;
            this.directoriesTree.PropertyName = null;
            this.directoriesTree.PropertyNodeChildren = null;
            this.directoriesTree.PropertyNodeDisplayName = null;
            this.directoriesTree.ReadOnly = false;
            this.directoriesTree.Size = new System.Drawing.Size(200, 252);
            this.directoriesTree.SystemDragDrop = false;
            this.directoriesTree.TabIndex = 8;
            this.directoriesTree.Text = "panTree1";
            this.directoriesTree.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.directoriesTree_AfterNodeSelect);
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx2.Controls.Add(this.onlyWithFilesCheckBox);
            this.panelEx2.Controls.Add(this.panSearchBox1);
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 32);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(200, 68);
            // 
            // 
            // 
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 0;
            // 
            // onlyWithFilesCheckBox
            // 
            // 
            // 
            // 
            this.onlyWithFilesCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.onlyWithFilesCheckBox.HelpText = null;
            this.onlyWithFilesCheckBox.Location = new System.Drawing.Point(6, 35);
            this.onlyWithFilesCheckBox.Name = "onlyWithFilesCheckBox";
            this.onlyWithFilesCheckBox.Owner = null;
            this.onlyWithFilesCheckBox.PropertyDescription = null;
            this.onlyWithFilesCheckBox.PropertyLabel = null;
            this.onlyWithFilesCheckBox.PropertyName = null;
            this.onlyWithFilesCheckBox.Size = new System.Drawing.Size(100, 23);
            this.onlyWithFilesCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.onlyWithFilesCheckBox.TabIndex = 1;
            this.onlyWithFilesCheckBox.Text = "nur mit Dateien";
            this.onlyWithFilesCheckBox.UserProperties = null;
            // 
            // panSearchBox1
            // 
            this.panSearchBox1.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.panSearchBox1.Border.Class = "TextBoxBorder";
            this.panSearchBox1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panSearchBox1.DisabledBackColor = System.Drawing.Color.White;
            this.panSearchBox1.FilterInterval = 500;
            this.panSearchBox1.ForeColor = System.Drawing.Color.Black;
            this.panSearchBox1.Location = new System.Drawing.Point(6, 9);
            this.panSearchBox1.Name = "panSearchBox1";
            this.panSearchBox1.PreventEnterBeep = true;
            this.panSearchBox1.Size = new System.Drawing.Size(181, 20);
            this.panSearchBox1.TabIndex = 0;
            this.panSearchBox1.UserProperties = null;
            this.panSearchBox1.WatermarkText = "Suchen";
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.ForeColor = System.Drawing.Color.Black;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.Black;
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.White;
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.Empty;
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.White;
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(200, 0);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(6, 352);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 15;
            this.expandableSplitter1.TabStop = false;
            // 
            // searchButton
            // 
            this.searchButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.searchButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.searchButton.Image = global::Valtevel.Properties.Resources.Search_32x32;
            this.searchButton.Location = new System.Drawing.Point(651, 9);
            this.searchButton.Name = "searchButton";
            this.searchButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.searchButton.Size = new System.Drawing.Size(94, 46);
            this.searchButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.searchButton.TabIndex = 7;
            this.searchButton.Text = "Suchen";
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // panLabel2
            // 
            // 
            // 
            // 
            this.panLabel2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel2.Location = new System.Drawing.Point(529, 35);
            this.panLabel2.Name = "panLabel2";
            this.panLabel2.PropertyDescription = null;
            this.panLabel2.PropertyFormat = null;
            this.panLabel2.PropertyName = null;
            this.panLabel2.ReadOnly = false;
            this.panLabel2.Size = new System.Drawing.Size(30, 20);
            this.panLabel2.TabIndex = 6;
            this.panLabel2.Text = "bis";
            this.panLabel2.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // 
            // 
            // 
            // 
            // 
            this.modifiedUntilDateTimeInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.modifiedUntilDateTimeInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.modifiedUntilDateTimeInput.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.modifiedUntilDateTimeInput.ButtonDropDown.Visible = true;
            this.modifiedUntilDateTimeInput.ForceDate = false;
            this.modifiedUntilDateTimeInput.IsPopupCalendarOpen = false;
            this.modifiedUntilDateTimeInput.Location = new System.Drawing.Point(565, 35);
            // 
            // 
            // 
            this.modifiedUntilDateTimeInput.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.modifiedUntilDateTimeInput.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.modifiedUntilDateTimeInput.MonthCalendar.ClearButtonVisible = true;
            // 
            // 
            // 
            this.modifiedUntilDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.modifiedUntilDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.modifiedUntilDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.modifiedUntilDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.modifiedUntilDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.modifiedUntilDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.modifiedUntilDateTimeInput.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.modifiedUntilDateTimeInput.MonthCalendar.DisplayMonth = new System.DateTime(2020, 10, 1, 0, 0, 0, 0);
            this.modifiedUntilDateTimeInput.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            // 
            // 
            // 
            this.modifiedUntilDateTimeInput.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.modifiedUntilDateTimeInput.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.modifiedUntilDateTimeInput.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.modifiedUntilDateTimeInput.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.modifiedUntilDateTimeInput.MonthCalendar.TodayButtonVisible = true;
            this.modifiedUntilDateTimeInput.Name = "modifiedUntilDateTimeInput";
            this.modifiedUntilDateTimeInput.Owner = null;
            this.modifiedUntilDateTimeInput.PropertyDescription = null;
            this.modifiedUntilDateTimeInput.PropertyLabel = null;
            this.modifiedUntilDateTimeInput.PropertyName = null;
            this.modifiedUntilDateTimeInput.ReadOnly = false;
            this.modifiedUntilDateTimeInput.Size = new System.Drawing.Size(80, 20);
            this.modifiedUntilDateTimeInput.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.modifiedUntilDateTimeInput.TabIndex = 5;
            this.modifiedUntilDateTimeInput.UserProperties = null;
            this.modifiedUntilDateTimeInput.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.modifiedUntilDateTimeInput_PreviewKeyDown);
            // 
            // panLabel1
            // 
            // 
            // 
            // 
            this.panLabel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel1.Location = new System.Drawing.Point(348, 35);
            this.panLabel1.Name = "panLabel1";
            this.panLabel1.PropertyDescription = null;
            this.panLabel1.PropertyFormat = null;
            this.panLabel1.PropertyName = null;
            this.panLabel1.ReadOnly = false;
            this.panLabel1.Size = new System.Drawing.Size(89, 20);
            this.panLabel1.TabIndex = 4;
            this.panLabel1.Text = "Letzte Änderung";
            // 
            // 
            // 
            // 
            // 
            // 
            this.modifiedFromDateTimeInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.modifiedFromDateTimeInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.modifiedFromDateTimeInput.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.modifiedFromDateTimeInput.ButtonDropDown.Visible = true;
            this.modifiedFromDateTimeInput.ForceDate = false;
            this.modifiedFromDateTimeInput.IsPopupCalendarOpen = false;
            this.modifiedFromDateTimeInput.Location = new System.Drawing.Point(443, 35);
            // 
            // 
            // 
            this.modifiedFromDateTimeInput.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.modifiedFromDateTimeInput.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.modifiedFromDateTimeInput.MonthCalendar.ClearButtonVisible = true;
            // 
            // 
            // 
            this.modifiedFromDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.modifiedFromDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.modifiedFromDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.modifiedFromDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.modifiedFromDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.modifiedFromDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.modifiedFromDateTimeInput.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.modifiedFromDateTimeInput.MonthCalendar.DisplayMonth = new System.DateTime(2020, 10, 1, 0, 0, 0, 0);
            this.modifiedFromDateTimeInput.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            // 
            // 
            // 
            this.modifiedFromDateTimeInput.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.modifiedFromDateTimeInput.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.modifiedFromDateTimeInput.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.modifiedFromDateTimeInput.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.modifiedFromDateTimeInput.MonthCalendar.TodayButtonVisible = true;
            this.modifiedFromDateTimeInput.Name = "modifiedFromDateTimeInput";
            this.modifiedFromDateTimeInput.Owner = null;
            this.modifiedFromDateTimeInput.PropertyDescription = null;
            this.modifiedFromDateTimeInput.PropertyLabel = null;
            this.modifiedFromDateTimeInput.PropertyName = null;
            this.modifiedFromDateTimeInput.ReadOnly = false;
            this.modifiedFromDateTimeInput.Size = new System.Drawing.Size(80, 20);
            this.modifiedFromDateTimeInput.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.modifiedFromDateTimeInput.TabIndex = 3;
            this.modifiedFromDateTimeInput.UserProperties = null;
            this.modifiedFromDateTimeInput.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.modifiedFromDateTimeInput_PreviewKeyDown);
            // 
            // fileSearchLabel
            // 
            // 
            // 
            // 
            this.fileSearchLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.fileSearchLabel.Location = new System.Drawing.Point(6, 9);
            this.fileSearchLabel.Name = "fileSearchLabel";
            this.fileSearchLabel.PropertyDescription = null;
            this.fileSearchLabel.PropertyFormat = null;
            this.fileSearchLabel.PropertyName = null;
            this.fileSearchLabel.ReadOnly = false;
            this.fileSearchLabel.Size = new System.Drawing.Size(43, 20);
            this.fileSearchLabel.TabIndex = 2;
            this.fileSearchLabel.Text = "Suche";
            // 
            // fileSearchBox
            // 
            this.fileSearchBox.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.fileSearchBox.Border.Class = "TextBoxBorder";
            this.fileSearchBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.fileSearchBox.DisabledBackColor = System.Drawing.Color.White;
            this.fileSearchBox.FilterInterval = 500;
            this.fileSearchBox.ForeColor = System.Drawing.Color.Black;
            this.fileSearchBox.Location = new System.Drawing.Point(101, 9);
            this.fileSearchBox.Name = "fileSearchBox";
            this.fileSearchBox.PreventEnterBeep = true;
            this.fileSearchBox.Size = new System.Drawing.Size(544, 20);
            this.fileSearchBox.TabIndex = 1;
            this.fileSearchBox.UserProperties = null;
            this.fileSearchBox.WatermarkText = "Suchen";
            this.fileSearchBox.Search += new Valtevel.Gui.Controls.PanSearchBox.SearchEventHandler(this.fileSearchBox_Search);
            // 
            // filesDataGridView
            // 
            this.filesDataGridView.ActiveType = null;
            this.filesDataGridView.ActiveView = null;
            this.filesDataGridView.AllowBulkInput = false;
            this.filesDataGridView.AllowUserToAddRows = false;
            this.filesDataGridView.AllowUserToDeleteRows = false;
            this.filesDataGridView.AllowUserToResizeRows = false;
            this.filesDataGridView.Autosave = Valtevel.Gui.Controls.PanDataGridView.AutosaveMode.Disabled;
            this.filesDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.filesDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.filesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.filesDataGridView.DataManager = null;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.filesDataGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.filesDataGridView.Defaults = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("filesDataGridView.Defaults")));
            this.filesDataGridView.DisableRendering = false;
            this.filesDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filesDataGridView.EnableHeadersVisualStyles = false;
            this.filesDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.filesDataGridView.Location = new System.Drawing.Point(0, 123);
            this.filesDataGridView.ModuleName = null;
            this.filesDataGridView.Name = "filesDataGridView";
            this.filesDataGridView.OwningObj = null;
            this.filesDataGridView.PanColumns = null;
            this.filesDataGridView.PersistentType = null;
            this.filesDataGridView.PropertyDescription = null;
            this.filesDataGridView.PropertyLabel = null;
            this.filesDataGridView.PropertyName = null;
            this.filesDataGridView.Size = new System.Drawing.Size(884, 229);
            this.filesDataGridView.SumColumns = null;
            this.filesDataGridView.TabIndex = 20;
            this.filesDataGridView.UseExtendedColumnManagement = true;
            this.filesDataGridView.UserProperties = null;
            this.filesDataGridView.UserPropertiesEnabled = true;
            this.filesDataGridView.ViewName = null;
            this.filesDataGridView.SelectedObjectChanged += new Valtevel.Gui.Controls.PanDataGridView.DataEventHandler(this.filesDataGridView_SelectedObjectChanged);
            this.filesDataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.filesDataGridView_CellMouseDoubleClick);
            // 
            // buttonItem3
            // 
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.Text = "buttonItem1";
            // 
            // panExpandablePanel2
            // 
            this.panExpandablePanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panExpandablePanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panExpandablePanel2.Controls.Add(this.filesDataGridView);
            this.panExpandablePanel2.Controls.Add(this.panelEx1);
            this.panExpandablePanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panExpandablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panExpandablePanel2.HideControlsWhenCollapsed = true;
            this.panExpandablePanel2.Location = new System.Drawing.Point(206, 0);
            this.panExpandablePanel2.Name = "panExpandablePanel2";
            this.panExpandablePanel2.Size = new System.Drawing.Size(884, 352);
            // 
            // 
            // 
            this.panExpandablePanel2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panExpandablePanel2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panExpandablePanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panExpandablePanel2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panExpandablePanel2.Style.GradientAngle = 90;
            this.panExpandablePanel2.TabIndex = 22;
            this.panExpandablePanel2.TitleHeight = 32;
            this.panExpandablePanel2.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.panExpandablePanel2.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panExpandablePanel2.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.panExpandablePanel2.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panExpandablePanel2.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panExpandablePanel2.TitleStyle.GradientAngle = 90;
            this.panExpandablePanel2.TitleText = "Title Bar";
            this.panExpandablePanel2.Transparent = false;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.panLabel3);
            this.panelEx1.Controls.Add(this.panLabel4);
            this.panelEx1.Controls.Add(this.createdFromDateTimeInput);
            this.panelEx1.Controls.Add(this.createdUntilDateTimeInput);
            this.panelEx1.Controls.Add(this.showDeletedCheckBox);
            this.panelEx1.Controls.Add(this.sqlLabel);
            this.panelEx1.Controls.Add(this.sqlTextBoxX);
            this.panelEx1.Controls.Add(this.searchButton);
            this.panelEx1.Controls.Add(this.fileSearchLabel);
            this.panelEx1.Controls.Add(this.panLabel1);
            this.panelEx1.Controls.Add(this.panLabel2);
            this.panelEx1.Controls.Add(this.modifiedFromDateTimeInput);
            this.panelEx1.Controls.Add(this.fileSearchBox);
            this.panelEx1.Controls.Add(this.modifiedUntilDateTimeInput);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 32);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(884, 91);
            // 
            // 
            // 
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 25;
            // 
            // panLabel3
            // 
            // 
            // 
            // 
            this.panLabel3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel3.Location = new System.Drawing.Point(6, 35);
            this.panLabel3.Name = "panLabel3";
            this.panLabel3.PropertyDescription = null;
            this.panLabel3.PropertyFormat = null;
            this.panLabel3.PropertyName = null;
            this.panLabel3.ReadOnly = false;
            this.panLabel3.Size = new System.Drawing.Size(89, 20);
            this.panLabel3.TabIndex = 12;
            this.panLabel3.Text = "Erstell-Datum";
            // 
            // panLabel4
            // 
            // 
            // 
            // 
            this.panLabel4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel4.Location = new System.Drawing.Point(187, 35);
            this.panLabel4.Name = "panLabel4";
            this.panLabel4.PropertyDescription = null;
            this.panLabel4.PropertyFormat = null;
            this.panLabel4.PropertyName = null;
            this.panLabel4.ReadOnly = false;
            this.panLabel4.Size = new System.Drawing.Size(30, 20);
            this.panLabel4.TabIndex = 14;
            this.panLabel4.Text = "bis";
            this.panLabel4.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // 
            // 
            // 
            // 
            // 
            this.createdFromDateTimeInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.createdFromDateTimeInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.createdFromDateTimeInput.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.createdFromDateTimeInput.ButtonDropDown.Visible = true;
            this.createdFromDateTimeInput.ForceDate = false;
            this.createdFromDateTimeInput.IsPopupCalendarOpen = false;
            this.createdFromDateTimeInput.Location = new System.Drawing.Point(101, 35);
            // 
            // 
            // 
            this.createdFromDateTimeInput.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.createdFromDateTimeInput.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.createdFromDateTimeInput.MonthCalendar.ClearButtonVisible = true;
            // 
            // 
            // 
            this.createdFromDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.createdFromDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.createdFromDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.createdFromDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.createdFromDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.createdFromDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.createdFromDateTimeInput.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.createdFromDateTimeInput.MonthCalendar.DisplayMonth = new System.DateTime(2020, 10, 1, 0, 0, 0, 0);
            this.createdFromDateTimeInput.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            // 
            // 
            // 
            this.createdFromDateTimeInput.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.createdFromDateTimeInput.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.createdFromDateTimeInput.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.createdFromDateTimeInput.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.createdFromDateTimeInput.MonthCalendar.TodayButtonVisible = true;
            this.createdFromDateTimeInput.Name = "createdFromDateTimeInput";
            this.createdFromDateTimeInput.Owner = null;
            this.createdFromDateTimeInput.PropertyDescription = null;
            this.createdFromDateTimeInput.PropertyLabel = null;
            this.createdFromDateTimeInput.PropertyName = null;
            this.createdFromDateTimeInput.ReadOnly = false;
            this.createdFromDateTimeInput.Size = new System.Drawing.Size(80, 20);
            this.createdFromDateTimeInput.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.createdFromDateTimeInput.TabIndex = 11;
            this.createdFromDateTimeInput.UserProperties = null;
            this.createdFromDateTimeInput.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.createdFromDateTimeInput_PreviewKeyDown);
            // 
            // 
            // 
            // 
            // 
            // 
            this.createdUntilDateTimeInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.createdUntilDateTimeInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.createdUntilDateTimeInput.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.createdUntilDateTimeInput.ButtonDropDown.Visible = true;
            this.createdUntilDateTimeInput.ForceDate = false;
            this.createdUntilDateTimeInput.IsPopupCalendarOpen = false;
            this.createdUntilDateTimeInput.Location = new System.Drawing.Point(223, 35);
            // 
            // 
            // 
            this.createdUntilDateTimeInput.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.createdUntilDateTimeInput.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.createdUntilDateTimeInput.MonthCalendar.ClearButtonVisible = true;
            // 
            // 
            // 
            this.createdUntilDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.createdUntilDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.createdUntilDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.createdUntilDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.createdUntilDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.createdUntilDateTimeInput.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.createdUntilDateTimeInput.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.createdUntilDateTimeInput.MonthCalendar.DisplayMonth = new System.DateTime(2020, 10, 1, 0, 0, 0, 0);
            this.createdUntilDateTimeInput.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            // 
            // 
            // 
            this.createdUntilDateTimeInput.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.createdUntilDateTimeInput.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.createdUntilDateTimeInput.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.createdUntilDateTimeInput.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.createdUntilDateTimeInput.MonthCalendar.TodayButtonVisible = true;
            this.createdUntilDateTimeInput.Name = "createdUntilDateTimeInput";
            this.createdUntilDateTimeInput.Owner = null;
            this.createdUntilDateTimeInput.PropertyDescription = null;
            this.createdUntilDateTimeInput.PropertyLabel = null;
            this.createdUntilDateTimeInput.PropertyName = null;
            this.createdUntilDateTimeInput.ReadOnly = false;
            this.createdUntilDateTimeInput.Size = new System.Drawing.Size(80, 20);
            this.createdUntilDateTimeInput.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.createdUntilDateTimeInput.TabIndex = 13;
            this.createdUntilDateTimeInput.UserProperties = null;
            this.createdUntilDateTimeInput.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.createdUntilDateTimeInput_PreviewKeyDown);
            // 
            // showDeletedCheckBox
            // 
            // 
            // 
            // 
            this.showDeletedCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.showDeletedCheckBox.HelpText = null;
            this.showDeletedCheckBox.Location = new System.Drawing.Point(443, 62);
            this.showDeletedCheckBox.Name = "showDeletedCheckBox";
            this.showDeletedCheckBox.Owner = null;
            this.showDeletedCheckBox.PropertyDescription = null;
            this.showDeletedCheckBox.PropertyLabel = null;
            this.showDeletedCheckBox.PropertyName = null;
            this.showDeletedCheckBox.Size = new System.Drawing.Size(165, 19);
            this.showDeletedCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.showDeletedCheckBox.TabIndex = 10;
            this.showDeletedCheckBox.Text = "gelöschte Dateien anzeigen";
            this.showDeletedCheckBox.UserProperties = null;
            // 
            // sqlLabel
            // 
            // 
            // 
            // 
            this.sqlLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sqlLabel.Location = new System.Drawing.Point(6, 60);
            this.sqlLabel.Name = "sqlLabel";
            this.sqlLabel.PropertyDescription = null;
            this.sqlLabel.PropertyFormat = null;
            this.sqlLabel.PropertyName = null;
            this.sqlLabel.ReadOnly = false;
            this.sqlLabel.Size = new System.Drawing.Size(43, 20);
            this.sqlLabel.TabIndex = 9;
            this.sqlLabel.Text = "SQL";
            // 
            // sqlTextBoxX
            // 
            this.sqlTextBoxX.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.sqlTextBoxX.Border.Class = "TextBoxBorder";
            this.sqlTextBoxX.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sqlTextBoxX.DisabledBackColor = System.Drawing.Color.White;
            this.sqlTextBoxX.ForeColor = System.Drawing.Color.Black;
            this.sqlTextBoxX.Location = new System.Drawing.Point(101, 61);
            this.sqlTextBoxX.Name = "sqlTextBoxX";
            this.sqlTextBoxX.PreventEnterBeep = true;
            this.sqlTextBoxX.Size = new System.Drawing.Size(336, 20);
            this.sqlTextBoxX.TabIndex = 8;
            this.sqlTextBoxX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sqlTextBoxX_KeyDown);
            // 
            // FileManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1195, 555);
            this.Name = "FileManager";
            this.SelectedTab = this.ribbonTabItem1;
            this.Text = "File-Manager";
            ((System.ComponentModel.ISupportInitialize)(this.moduleTree)).EndInit();
            this.moduleRibbonControl.ResumeLayout(false);
            this.moduleRibbonControl.PerformLayout();
            this.modulePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.menuBar)).EndInit();
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel2.ResumeLayout(false);
            this.panExpandablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.directoriesTree)).EndInit();
            this.panelEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.modifiedUntilDateTimeInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modifiedFromDateTimeInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filesDataGridView)).EndInit();
            this.panExpandablePanel2.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.createdFromDateTimeInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.createdUntilDateTimeInput)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevComponents.DotNetBar.RibbonPanel ribbonPanel1;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem1;
        private DevComponents.DotNetBar.RibbonBar ribbonBar1;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel2;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem2;
        private DevComponents.DotNetBar.ButtonItem refreshButtonItem;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private Gui.Controls.PanExpandablePanel panExpandablePanel1;
        private Gui.Controls.PanTree directoriesTree;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private Gui.Controls.PanCheckBox onlyWithFilesCheckBox;
        private Gui.Controls.PanSearchBox panSearchBox1;
        private Gui.Controls.PanDataGridView filesDataGridView;
        private Gui.Controls.Input.PanLabel fileSearchLabel;
        private Gui.Controls.PanSearchBox fileSearchBox;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private Gui.Controls.PanExpandablePanel panExpandablePanel2;
        private DevComponents.DotNetBar.RibbonBar filesRibbonBar;
        private DevComponents.DotNetBar.ButtonItem toStorageButtonItem;
        private DevComponents.DotNetBar.RibbonBar dirsRibbonBar;
        private DevComponents.DotNetBar.ButtonItem calcTreePathButtonItem;
        private DevComponents.DotNetBar.ButtonItem openFileButtonItem;
        private Gui.Controls.Input.PanLabel panLabel2;
        private Gui.Controls.PanDateTimeInput modifiedUntilDateTimeInput;
        private Gui.Controls.Input.PanLabel panLabel1;
        private Gui.Controls.PanDateTimeInput modifiedFromDateTimeInput;
        private Gui.Controls.Input.PanButton searchButton;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private Gui.Controls.Input.PanLabel sqlLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX sqlTextBoxX;
        private Gui.Controls.PanCheckBox showDeletedCheckBox;
        private Gui.Controls.Input.PanLabel panLabel3;
        private Gui.Controls.Input.PanLabel panLabel4;
        private Gui.Controls.PanDateTimeInput createdFromDateTimeInput;
        private Gui.Controls.PanDateTimeInput createdUntilDateTimeInput;
    }
}
