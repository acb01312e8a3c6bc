namespace Valtevel.Gui.Controls
{
	partial class FolderExplorer
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tree = new PanTree();
			this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
			this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
			((System.ComponentModel.ISupportInitialize)(this.tree)).BeginInit();
			this.SuspendLayout();
			// 
			// tree
			// 
			this.tree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
			this.tree.AutosizeNodes = false;
			this.tree.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.tree.BackgroundStyle.Class = "TreeBorderKey";
			this.tree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.tree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tree.EmptyTreeBackgroundImage = global::Valtevel.Properties.Resources.SelectDrag_64x64;
			this.tree.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
			this.tree.FrozenColumnIndex = null;
			this.tree.LicenseKey = "LICENSE-KEY-PLACEHOLDER";
			this.tree.Loading = false;
			this.tree.Location = new System.Drawing.Point(0, 0);
			this.tree.Name = "tree";
			this.tree.NodesConnector = this.nodeConnector1;
			this.tree.NodeStyle = this.elementStyle1;
			this.tree.OwningObj = null;
			this.tree.PathSeparator = ";";
			this.tree.PropertyDescription = null;
			this.tree.PropertyLabel = null;
			this.tree.PropertyName = null;
			this.tree.PropertyNodeChildren = null;
			this.tree.PropertyNodeDisplayName = null;
			this.tree.ReadOnly = false;
			this.tree.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.HighlightCells;
			this.tree.Size = new System.Drawing.Size(397, 316);
			this.tree.Styles.Add(this.elementStyle1);
			this.tree.SystemDragDrop = false;
			this.tree.TabIndex = 0;
			this.tree.Text = "panTree1";
			this.tree.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.tree_AfterNodeSelect);
			this.tree.NodeDragFeedback += new DevComponents.AdvTree.TreeDragFeedbackEventHander(this.tree_NodeDragFeedback);
			this.tree.AfterNodeDrop += new DevComponents.AdvTree.TreeDragDropEventHandler(this.tree_AfterNodeDrop);
			this.tree.DragDrop += new System.Windows.Forms.DragEventHandler(this.tree_DragDrop);
			this.tree.DragEnter += new System.Windows.Forms.DragEventHandler(this.tree_DragEnter);
			this.tree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tree_KeyDown);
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
			// FolderExplorer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tree);
			this.Name = "FolderExplorer";
			this.Size = new System.Drawing.Size(397, 316);
			((System.ComponentModel.ISupportInitialize)(this.tree)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private PanTree tree;
		private DevComponents.AdvTree.NodeConnector nodeConnector1;
		private DevComponents.DotNetBar.ElementStyle elementStyle1;
	}
}
