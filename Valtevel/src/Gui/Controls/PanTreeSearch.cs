/*
 * A search bar that filters a PanTree: it hides nodes that don't match, and expands and tints the
 * matches and their ancestors. Typing queues one delayed search through Chronos, while Enter and
 * the checkbox run it at once. All paths go through ExecuteSearch, which suspends drawing and
 * calls the generic Search with the RootType stored by Init. Search hides every node, then checks
 * each node of that type and its descendants against either the whole query or, in dual mode, its
 * first two words.
 */
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Valtevel.Core.Tools;
using Valtevel.Extensions;
using Valtevel.Gui.Controls.Tree;
using Valtevel.Tools;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls
{
	public class PanTreeSearch : UserControl
	{
		private PanelEx panelEx1;
		private DevComponents.DotNetBar.Controls.TextBoxX searchTextBox;
		private Valtevel.Gui.Controls.Input.PanButton resetButton;
		private PanCheckBox autoResolveCheckBox;
		private System.ComponentModel.IContainer components = null;

		public PanTree PanTree { get; set; }
		public Type RootType { get; set; }
		public bool AutoResolve {
			get => autoResolveCheckBox.Checked;
			set => autoResolveCheckBox.Checked = value;
		}
		[System.ComponentModel.Browsable(false)]
		public bool IsSearching { get; set; } = false;
		public string SearchString {
			get => searchTextBox.Text;
			set => searchTextBox.Text = value;
		}
		/// <summary>
		/// When false, a query with spaces is still matched as one string.
		/// </summary>
		public bool DualSearch { get; set; } = true;

		public PanTreeSearch()
		{
			InitializeComponent();
		}

		/// <summary>
		/// AutoResolve is set last. If that change raises CheckedChanged, the search it runs
		/// already has PanTree and RootType.
		/// </summary>
		public void Init<T>(PanTree panTree)
			where T : BufferedNode
		{
			PanTree = panTree;
			RootType = typeof(T);
			AutoResolve = false;
		}

		/// <summary>
		/// Creates a style when the node has none, so ResetNode can later drop it.
		/// </summary>
		private void HighlightNode(Node node)
		{
			if (node.Style == null)
				node.Style = new ElementStyle();
			// Nodes already at the solid blue are left alone. Others get the same blue at alpha
			// 20.
			if (node.Style.BackColor != System.Drawing.Color.FromArgb(1, 115, 199)) {
				node.FullRowBackground = false;
				node.Style.BackColor = System.Drawing.Color.FromArgb(20, 1, 115, 199);
				node.Style.TextColor = System.Drawing.Color.Black;
			}
		}

		/// <summary>
		/// A null style also differs from Transparent and is set to null again. Only nodes whose
		/// style has a transparent background keep it across searches.
		/// </summary>
		private void ResetNode(Node node)
		{
			if (node.Style?.BackColor != System.Drawing.Color.Transparent)
				node.Style = null;
		}

		/// <summary>
		/// Shared with the Chronos callback, which clears it just before handing the search on.
		/// </summary>
		private bool _queued = false;
		private void searchTextBox_TextChanged(object sender, EventArgs e)
		{
			// Only one delayed search is pending at a time. Keystrokes inside that window add
			// nothing, because the search reads the box text when it finally runs.
			if (!_queued) {
				_queued = true;
				Chronos.Instance.Add(() => {
					_queued = false;
					// ExecuteSearch touches the tree, so it is routed through
					// BeginInvokeIfRequired rather than run inside the timer callback.
					this.BeginInvokeIfRequired(new VoidDelegate(ExecuteSearch));
				}, 500, "TreeSearch");
			}
		}

		public void ExecuteSearch()
		{
			// Hiding and expanding many nodes then repaints once. The calls unwind in reverse
			// order below.
			PanTree.SuspendDrawing();
			PanTree.BeginUpdate();
			IsSearching = true;
			// Search is reached by its name string with RootType as T, so renaming Search breaks
			// this, and Init must have run first.
			this.GenericInvoke("Search", RootType);
			IsSearching = false;
			PanTree.EndUpdate();
			PanTree.ResumeDrawing();
		}

		private void Search<T>()
			where T : BufferedNode
		{
			// Trailing spaces are trimmed, so "acme " stays a single-word search.
			string searchString = searchTextBox.Text.ToLower().TrimEnd();
			string companySearch = "";
			string serverSearch = "";
			string[] cSplits = searchString.Split(' ');

			// Dual mode needs at least two space-separated words and uses only the first two, e.g.
			// "acme web01" gives company "acme" and server "web01".
			bool dualSearch = cSplits.Count() > 1 && DualSearch;
			// Resolving first lets unopened branches contribute their children to AllNodes before
			// matching.
			if (AutoResolve)
				foreach (var node in this.PanTree.AllNodes.OfType<BufferedNode>().Where(n => !n.Resolved))
					node.Resolve(false);

			if (dualSearch) {
				companySearch = cSplits[0];
				serverSearch = cSplits[1];
			}
			// A one-character search falls through both branches and leaves the tree as the last
			// search left it.
			if (string.IsNullOrWhiteSpace(searchString)) {
				// An empty query restores the tree: all nodes shown, collapsed and unstyled.
				foreach (Node node in this.PanTree.AllNodes) {
					node.Visible = true;
					node.Collapse();
					ResetNode(node);
				}
			}
			else if (searchString.Length > 1) {
				// Hide all
				foreach (Node node in this.PanTree.AllNodes) {
					node.Visible = false;
					node.CollapseAll();
					ResetNode(node);
				}

				// Search parent
				foreach (T parentNode in PanTree.AllNodes.OfType<T>()) {
					string[] pSplits = parentNode.Text.Split(' ');
					// True when any word of the node text passes ContainsViceVersa against the
					// query, or against the company word in dual mode.
					bool visibleParent = pSplits.Any(s => (dualSearch ? companySearch : searchString).ContainsViceVersa(s));
					// In dual mode a company node is not shown for its own match. It appears only
					// as the ancestor of a matching server.
					parentNode.Visible = parentNode.Visible || (visibleParent && !dualSearch);
					// The highlight test passes the same two strings to ContainsViceVersa in the
					// opposite order from visibleParent.
					if (parentNode.Visible && pSplits.Any(s => s.ContainsViceVersa(dualSearch ? companySearch : searchString)))
						HighlightNode(parentNode);

					// In dual mode only descendants of a company-matching node qualify, by text or
					// ISearchNode.CompareNode against the server word. In single mode a descendant
					// qualifies when it matches the whole query, or when its parent matched.
					var highlightSubNodes = parentNode.AllNodes.Where(n => (!dualSearch || visibleParent) && (n.Text.ContainsViceVersa(dualSearch ? serverSearch : searchString) || (n is ISearchNode && (n as ISearchNode).CompareNode(dualSearch ? serverSearch : searchString)) || (visibleParent && !dualSearch))).ToList();
					// Search sub nodes
					foreach (Node node in highlightSubNodes) {
						bool expanded = false;
						bool first = true;
						node.Visible = true;
						// Walks from the match up through its ancestors. Only the first qualifying
						// node is highlighted and has its children shown, but every node from
						// there upward is expanded.
						foreach (Node n in node.AsList().Concat(node.GetParentNodes())) {
							n.Visible = true;
							pSplits = n.Text.Split(' ');

							// In dual mode this always holds, so the match itself is highlighted.
							// In single mode, a descendant listed only because its parent matched
							// is skipped until an ancestor matches.
							if (dualSearch || pSplits.Any(s => s.ContainsViceVersa(searchString)) || (n is ISearchNode && (n as ISearchNode).CompareNode(searchString)) || expanded) {
								if (first) {
									HighlightNode(n);
									foreach (Node subNode in n.Nodes)
										subNode.Visible = true;
								}
								n.Expand();
								first = false;
								expanded = true;
							}
						}
					}

				}
			}
		}

		private void resetButton_Click(object sender, EventArgs e)
		{
			// Clearing the text raises TextChanged, which queues a search that restores the full
			// tree.
			searchTextBox.Text = "";
		}

		private void SearchTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter skips the delay. It selects the first visible node matching the raw text, else
			// the first visible root.
			if (e.KeyCode == Keys.Return) {
				ExecuteSearch();
				if (this.PanTree.Nodes.Count > 0) {
					this.PanTree.Focus();
					this.PanTree.SelectedNode =
							this.PanTree.AllNodes.Cast<Node>().Where(n => n.Visible)
								.FirstOrDefault(n => n.Text.ContainsViceVersa(this.SearchString))
							?? this.PanTree.Nodes.Cast<Node>().FirstOrDefault(n => n.Visible);
				}
			}
			else if (e.KeyCode == Keys.Down) {
				// Down runs no search. It only moves focus to the first visible root.
				if (this.PanTree.Nodes.Count > 0) {
					this.PanTree.Focus();
					this.PanTree.SelectedNode = this.PanTree.Nodes.Cast<Node>().FirstOrDefault(n => n.Visible);
				}
			}
		}

		private void autoResolveCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Toggling depth search reruns the search at once, so newly resolved children are
			// matched.
			ExecuteSearch();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the search box, the checkbox and the reset button sit in a panel that
		/// fills the control.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelEx1 = new PanelEx();
			this.autoResolveCheckBox = new PanCheckBox();
			this.resetButton = new Valtevel.Gui.Controls.Input.PanButton();
			this.searchTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.panelEx1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelEx1
			// 
			this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.panelEx1.Controls.Add(this.autoResolveCheckBox);
			this.panelEx1.Controls.Add(this.resetButton);
			this.panelEx1.Controls.Add(this.searchTextBox);
			this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
			this.panelEx1.Dock = DockStyle.Fill;
			this.panelEx1.Location = new System.Drawing.Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(329, 34);
			this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 4;
			// 
			// autoResolveCheckBox
			// 
			this.autoResolveCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.autoResolveCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.autoResolveCheckBox.Location = new System.Drawing.Point(208, 6);
			this.autoResolveCheckBox.Name = "autoResolveCheckBox";
			this.autoResolveCheckBox.Owner = null;
			this.autoResolveCheckBox.PropertyDescription = null;
			this.autoResolveCheckBox.PropertyLabel = null;
			this.autoResolveCheckBox.PropertyName = null;
			this.autoResolveCheckBox.Size = new System.Drawing.Size(80, 20);
			this.autoResolveCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.autoResolveCheckBox.TabIndex = 2;
			this.autoResolveCheckBox.Text = "Tiefensuche";
			this.autoResolveCheckBox.UserProperties = null;
			this.autoResolveCheckBox.CheckedChanged += new EventHandler(this.autoResolveCheckBox_CheckedChanged);
			// 
			// resetButton
			// 
			this.resetButton.AccessibleRole = AccessibleRole.PushButton;
			this.resetButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.resetButton.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.resetButton.Image = Valtevel.Properties.Resources.Backspace_16x16;
			this.resetButton.Location = new System.Drawing.Point(294, 6);
			this.resetButton.Name = "resetButton";
			this.resetButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
			this.resetButton.Size = new System.Drawing.Size(28, 20);
			this.resetButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.resetButton.TabIndex = 1;
			this.resetButton.Click += new EventHandler(this.resetButton_Click);
			// 
			// searchTextBox
			// 
			this.searchTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.searchTextBox.AutoCompleteMode = AutoCompleteMode.Append;
			this.searchTextBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
			this.searchTextBox.BackColor = System.Drawing.Color.White;
			this.searchTextBox.Border.Class = "TextBoxBorder";
			this.searchTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.searchTextBox.DisabledBackColor = System.Drawing.Color.White;
			this.searchTextBox.ForeColor = System.Drawing.Color.Black;
			this.searchTextBox.Location = new System.Drawing.Point(6, 6);
			this.searchTextBox.Name = "searchTextBox";
			this.searchTextBox.PreventEnterBeep = true;
			this.searchTextBox.Size = new System.Drawing.Size(192, 20);
			this.searchTextBox.TabIndex = 0;
			this.searchTextBox.WatermarkText = "Suche...";
			this.searchTextBox.TextChanged += new EventHandler(this.searchTextBox_TextChanged);
			this.searchTextBox.KeyDown += new KeyEventHandler(this.SearchTextBox_KeyDown);
			// 
			// PanTreeSearch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.panelEx1);
			this.Name = "PanTreeSearch";
			this.Size = new System.Drawing.Size(329, 34);
			this.panelEx1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

	}
}
