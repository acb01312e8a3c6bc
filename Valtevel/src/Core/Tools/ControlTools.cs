/*
 * Helpers for WinForms and DevComponents controls: focus wiring on hover or click, text
 * translation, tree and control traversal, scaling and path building. Most rely on GetSubControls,
 * a depth-first list of every descendant, which feeds the focus checks, translation and IsChildOf;
 * AdvTree node walks use AddSubtree the same way. The focus helpers attach handlers recursively
 * and compare against the window's focused control, found by GetFocusedControl.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Controls.Input;

namespace Valtevel.Core.Tools
{
	public static partial class ControlTools
	{
		/// <summary>
		/// Text that starts with this prefix is shown without the prefix and is not translated.
		/// </summary>
		static public string DoNotTranslateKey{ get; set; } = "DNT:";
		delegate void FocusOnParent(object o, EventArgs e);

		/// <summary>
		/// Hooks MouseEnter on me and every descendant. focusControl gets focus unless it already
		/// has it, the window's focused control is an IDataMapper, or a descendant of focusControl
		/// is focused. When nothing is focused, the null result passes MayLooseFocus.
		/// </summary>
		private static void AutoFocusOnMouseEnter(Control me, Control focusControl)
		{
			me.MouseEnter += delegate(object o, EventArgs e) 
			{
				bool focusMe = !focusControl.Focused;
				if(focusMe)
				{
					//Focus, wenn vorher nichts anderes fokussiert wurde
					object fc = GetFocusedControl(focusControl);
					if (MayLooseFocus(fc as Control))
					{
						List<Control> controls = GetSubControls(focusControl);
						foreach (Control c in controls)
						{
							if (c.Focused)
							{
								focusMe = false;
								break;
							}
						}
					}
					else
						focusMe = false;
				}
				if(focusMe)
					focusControl.Focus(); //Fokussiere das Textfeld
			};
			foreach (Control c in me.Controls)
			{
				AutoFocusOnMouseEnter(c, focusControl);
			}
		}

		/// <summary>
		/// Each call adds new handlers, so wiring the same controls twice runs the logic twice per
		/// click.
		/// </summary>
		public static void AutoFocusOnMouseClick(Control me, Control focusControl)
		{
			AutoFocusOnMouseClick(me, me, focusControl);
		}

		/// <summary>
		/// root stays fixed through the recursion, so every handler checks against the whole wired
		/// subtree. A left click focuses focusControl unless the focused control lies inside root
		/// (root itself excluded) or inside focusControl.
		/// </summary>
		private static void AutoFocusOnMouseClick(Control root, Control me, Control focusControl)
		{
			me.MouseClick += delegate(object o, MouseEventArgs e)
			{
				if (e.Button == MouseButtons.Left)
				{
					bool focusMe = !IsChildOf(GetFocusedControl(focusControl), root);
					if (focusMe)
					{
						//Focus, wenn vorher nichts anderes fokussiert wurde
						List<Control> controls = GetSubControls(focusControl);
						foreach (Control c in controls)
						{
							if (c.Focused)
							{
								focusMe = false;
								break;
							}
						}
					}
					if (focusMe)
						focusControl.Focus(); //Fokussiere das Textfeld
				}
			};
			foreach (Control c in me.Controls)
			{
				AutoFocusOnMouseClick(root, c, focusControl);
			}
		}

		public static void AutoTranslate(Control control, string category = null)
		{
			if (control == null) return;

			//Titel und Controls übersetzen
			if (control is Form)
				control.Text = Globals.Translator.Translate(control.Text);
			// GetSubControls already flattens the tree, so matched text controls need no recursion
			// of their own.
			foreach (Control cnt in GetSubControls(control))
			{
				if ((cnt is Label || cnt is DevComponents.DotNetBar.LabelX || cnt is PanLabel ||
						 cnt is CheckBox || cnt is PanCheckBox ||
						 cnt is System.Windows.Forms.Button || cnt is PanButton || cnt is DevComponents.DotNetBar.Controls.CheckBoxX) || cnt is PanRadioButton)
				{
					// TrimStart with an empty array trims whitespace, so "DNT: Name" becomes
					// "Name". Any other text is translated, by category when one is given.
					string txt = cnt.Text.StartsWith(DoNotTranslateKey) ? 
						cnt.Text.Substring(DoNotTranslateKey.Length).TrimStart(new char[]{ }) : 
							(category == null ? Globals.Translator.Translate(cnt.Text) : Globals.Translator.TranslateC(category, cnt.Text));
					cnt.Text = txt;
				}
				else
				{
					//Submenus behandeln
					if (cnt is Bar)
					{
						// Only the bar's top-level items are translated; items of other types are
						// left as they are.
						foreach (object o in ((Bar)cnt).Items)
						{
							if(o is ButtonItem)
								((ButtonItem)o).Text = category == null ? Globals.Translator.Translate(((ButtonItem)o).Text) : Globals.Translator.TranslateC(category, ((ButtonItem)o).Text);
							else if (o is LabelItem)
								((LabelItem)o).Text = category == null ? Globals.Translator.Translate(((LabelItem)o).Text) : Globals.Translator.TranslateC(category, ((LabelItem)o).Text);
							else if (o is CheckBoxItem)
								((CheckBoxItem)o).Text = category == null ? Globals.Translator.Translate(((CheckBoxItem)o).Text) : Globals.Translator.TranslateC(category, ((CheckBoxItem)o).Text);
						}
					}
					else if (cnt is RibbonBar)
					{
						// The ribbon bar's own caption is translated without the category, unlike
						// its items.
						cnt.Text = Globals.Translator.Translate(cnt.Text);
						foreach (object o in ((RibbonBar)cnt).Items)
						{
							if(o is ButtonItem)
								((ButtonItem)o).Text = category == null ? Globals.Translator.Translate(((ButtonItem)o).Text) : Globals.Translator.TranslateC(category, ((ButtonItem)o).Text);
							else if (o is LabelItem)
								((LabelItem)o).Text = category == null ? Globals.Translator.Translate(((LabelItem)o).Text) : Globals.Translator.TranslateC(category, ((LabelItem)o).Text);
							else if (o is CheckBoxItem)
								((CheckBoxItem)o).Text = category == null ? Globals.Translator.Translate(((CheckBoxItem)o).Text) : Globals.Translator.TranslateC(category, ((CheckBoxItem)o).Text);
						}
					}
					else if (cnt is DevComponents.DotNetBar.TabControl)
					{
						if ((cnt as DevComponents.DotNetBar.TabControl).Tabs != null)
						{
							foreach (object tabObj in (cnt as DevComponents.DotNetBar.TabControl).Tabs)
							{
								if (tabObj is TabItem)
								{
									TabItem tabitem = tabObj as TabItem;
									tabitem.Text = (category == null ? Globals.Translator.Translate(tabitem.Text) : Globals.Translator.TranslateC(category, tabitem.Text));
									// The tab's attached panel is translated by a recursive call
									// with the same category.
									AutoTranslate(tabitem.AttachedControl, category);
								}
							}
						}
					}
					else if (cnt is ExpandablePanel)
					{
						ExpandablePanel epnl = cnt as ExpandablePanel;
						epnl.TitleText = category == null ? Globals.Translator.Translate(epnl.TitleText) : Globals.Translator.TranslateC(category, epnl.TitleText); 
					}
				}
			}
		}

		/// <summary> For the given node we return a list of all parent nodes in order from the immediate parent of the given node to the root node. </summary>
		public static List<Node> GetParentNodes(this Node node)
		{
			List<Node> parents = new List<Node>();
			Node parent = node.Parent;
			while (parent != null)
			{
				parents.Add(parent);
				parent = parent.Parent;
			}
			// A node without a parent yields an empty list.
			return parents;
		}

		/// <summary> For the given node we return the parent node with no parent as root node. </summary>
		public static Node GetRootNode(Node node)
		{
			// A node without a parent is returned as its own root.
			Node root = node;
			while (root.Parent != null)
				root = root.Parent;
			return root;
		}

		/// <summary>
		/// Sizes the columns of a filled grid to their content.
		/// </summary>
		public static void FormatDataGridView(DataGridView grid)
		{
			grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
		}

		/// <summary> Get a list with all subcontrolls including their controlls. </summary>
		public static List<Control> GetSubControls(this Control parent)
		{
			// Pre-order: each child comes before its own descendants, and parent itself is not in
			// the list.
			List<Control> cList = new List<Control>();
			foreach (Control c in parent.Controls)
			{
				cList.Add(c);
				if (c.Controls.Count > 0)
					cList.AddRange(GetSubControls(c));
			}
			return cList;
		}

		/// <summary> Check if control is no IDataMapper (so may loose focus) </summary>
		public static bool MayLooseFocus(Control c)
		{
			// A null control is not an IDataMapper, so null counts as able to lose focus.
			return !(c is IDataMapper);
		}

		/// <summary>
		/// True when c is a descendant at any depth; c equal to parent, or null, gives false.
		/// Builds the full descendant list on each call.
		/// </summary>
		public static bool IsChildOf(Control c, Control parent)
		{
			bool isChild = false;
			List<Control> subs = ControlTools.GetSubControls(parent);
			foreach (Control co in subs)
			{
				if (co == c)
				{
					isChild = true;
					break;
				}
			}
			return isChild;
		}

		/// <summary>
		/// Appends root's descendants in pre-order, with root itself excluded.
		/// </summary>
		private static void AddSubtree(Node root, List<Node> collection)
		{
			foreach (Node n in root.Nodes)
			{
				collection.Add(n);
				AddSubtree(n, collection);
			}
		}

		public static List<Node> GetAllNodes(DevComponents.AdvTree.AdvTree tree)
		{
			List<Node> nodes = new List<Node>();
			foreach (Node n in tree.Nodes)
			{
				nodes.Add(n);
				AddSubtree(n, nodes);
			}
			return nodes;
		}

		/// <summary>
		/// The given node itself is not included, only its descendants.
		/// </summary>
		public static List<Node> GetAllNodes(this Node root)
		{
			List<Node> nodes = new List<Node>();
			foreach (Node n in root.Nodes)
			{
				nodes.Add(n);
				AddSubtree(n, nodes);
			}
			return nodes;
		}

		/// <summary>
		/// Climbs to the top-level ancestor and returns the first focused descendant in pre-order,
		/// or null if there is none. The top-level control itself is never checked.
		/// </summary>
		public static Control GetFocusedControl(Control c)
		{
			Control rootControl = c;
			Control focused = null;
			while (rootControl.Parent != null)
				rootControl = rootControl.Parent;

			foreach (Control control in GetSubControls(rootControl))
			{
				if (control.Focused)
				{
					focused = control;
					break;
				}
			}
			return focused;
		}

		public static void Scale(Control control, float scale)
		{
			control.Scale(new SizeF(scale, scale));
			ScaleFonts(control, scale);
		}

		/// <summary>
		/// Only leaf controls get a new font; containers keep theirs, and a leaf implementing
		/// ISkipFontScaling is skipped. For example, 9 pt at scale 1.5 becomes 13.5 pt.
		/// </summary>
		public static void ScaleFonts(Control control, float scale)
		{
			if (control.HasChildren)
			{
				foreach (Control cChild in control.Controls)
				{
					ScaleFonts(cChild, scale);
				}
			}
			else
			{
				if (control is ISkipFontScaling) return;
				if (control.Font != null)
				{
					var newFont = new Font(control.Font.FontFamily, control.Font.Size*scale, control.Font.Style);
					control.Font = newFont;
				}
			}
		}

		/// <summary> Returns the controlpath. For example: tab1.gboxParent.cboDropdown </summary>
		public static string UserControlPath(Control c)
		{
			// Collects only UserControl ancestors, outermost first; c and other containers are
			// left out. A control inside panel p, in UserControl inner, in UserControl outer gives
			// "outer.inner". With no UserControl ancestor the result is an empty string.
			string path = "";
			Control parent = c.Parent;
			while (parent != null)
			{
				if (parent is UserControl)
					path = (path == "" ? parent.Name : parent.Name + "." + path);
				parent = parent.Parent;
			}
			return path;
		}
	}
}
