/*
 * Static helpers that walk Windows Forms control trees and DotNetBar AdvTree nodes. They move
 * focus on mouse events, translate visible captions, scale sizes and fonts, and build name paths.
 * Most control helpers rely on GetSubControls, which flattens a control's descendants depth-first.
 * GetFocusedControl and IsChildOf search that list, and the focus handlers combine them with
 * MayLooseFocus to decide whether to call Focus. The focus and translation helpers act only on
 * controls that exist when they are called, so controls added later get no handler and no
 * translation.
 */
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Controls.Input;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Valtevel.Tools
{
    public partial class ControlTools
    {
        /// <summary>
        /// Caption prefix that makes AutoTranslate remove it and keep the rest of the text
        /// untranslated.
        /// </summary>
        public static string DoNotTranslateKey { get; set; } = "DNT:";
        private delegate void FocusOnParent(object o, EventArgs e);

        /// <summary>
        /// Attaches a MouseEnter handler to me and, recursively, to each of its current
        /// descendants. Entering any of them focuses focusControl unless it already has focus, the
        /// window's focused control is an IDataMapper, or a descendant of focusControl is focused.
        /// </summary>
        private static void AutoFocusOnMouseEnter(Control me, Control focusControl)
        {
            me.MouseEnter += delegate (object o, EventArgs e) {
                bool neededFocus = !focusControl.Focused;
                if (neededFocus)
                {
                    // The below code is to prevent a focus on DataMapper or Grid controls... 
                    // These, and their parent belonging to the TabControl page seem to be Focused at times
                    // due to the way they handle a mouseClick: if the click happens somewhere else than on
                    // their control space. We ignore the focus then.

                    Control focusedControl = GetFocusedControl(focusControl);
                    // GetFocusedControl returns null when nothing is focused; null is not an
                    // IDataMapper, so the descendant check still runs in that case.
                    if (MayLooseFocus(focusedControl))
                    {
                        foreach (Control drillDownControl in GetSubControls(focusControl))
                        {
                            if (drillDownControl.Focused)
                            {
                                neededFocus = false;
                                break;
                            }
                        }
                    }
                    else
                        neededFocus = false;
                }
                if (neededFocus)
                    focusControl.Focus();
            };
            foreach (Control drillDownControl in me.Controls)
                AutoFocusOnMouseEnter(drillDownControl, focusControl);
        }

        /// <summary>
        /// Passes me as the root, so every handler in the subtree compares the current focus
        /// against the same top control.
        /// </summary>
        public static void AutoFocusOnMouseClick(Control me, Control focusControl)
        {
            AutoFocusOnMouseClick(me, me, focusControl);
        }

        private static void AutoFocusOnMouseClick(Control root, Control me, Control focusControl)
        {
            me.MouseClick += delegate (object o, MouseEventArgs e) {
                if (e.Button == MouseButtons.Left)
                {
                    // If focus is already on a descendant of root, the click needs no focus
                    // change. Root itself does not count, because IsChildOf searches only
                    // descendants, and a null focused control counts as outside.
                    bool neededFocus = !IsChildOf(GetFocusedControl(focusControl), root);
                    if (neededFocus)
                    {
                        // See AutoFocusOnMouseEnter above to see why we need this
                        foreach (Control drillDownControl in GetSubControls(focusControl))
                        {
                            if (drillDownControl.Focused)
                            {
                                neededFocus = false;
                                break;
                            }
                        }
                    }
                    if (neededFocus)
                        focusControl.Focus();
                }
            };
            foreach (Control drillDownControl in me.Controls)
                AutoFocusOnMouseClick(root, drillDownControl, focusControl);
        }

        /// <summary>
        /// Translates the form title and, for each descendant, the captions of labels, checkboxes
        /// and buttons, the items of Bar and RibbonBar, and TabControl tabs. Only the label,
        /// checkbox and button branch checks DoNotTranslateKey.
        /// </summary>
        public static void AutoTranslate(Form form)
        {
            form.Text = Globals.Translator.Translate(form.Text);
            foreach (Control control in GetSubControls(form))
            {
                if (control is Label || control is LabelX || control is PanLabel || control is CheckBox || 
                    control is PanCheckBox || control is Button || control is PanButton)
                {
                    // Example: "DNT:  Total" becomes "Total". The prefix is removed and leading
                    // whitespace is trimmed, and the text never reaches the translator.
                    var translated = control.Text.StartsWith(DoNotTranslateKey) ?
                        control.Text.Substring(DoNotTranslateKey.Length).TrimStart() :
                        Globals.Translator.Translate(control.Text);
                    control.Text = translated;
                }
                else if (control is Bar)
                {
                    foreach (var item in ((Bar)control).Items)
                    {
                        // Only ButtonItem, LabelItem and CheckBoxItem entries are translated;
                        // items of any other type keep their text.
                        if (item is ButtonItem) ((ButtonItem)item).Text = Globals.Translator.Translate(((ButtonItem)item).Text);
                        else if (item is LabelItem) ((LabelItem)item).Text = Globals.Translator.Translate(((LabelItem)item).Text);
                        else if (item is CheckBoxItem) ((CheckBoxItem)item).Text = Globals.Translator.Translate(((CheckBoxItem)item).Text);
                    }
                }
                else if (control is RibbonBar)
                {
                    // Unlike Bar, the RibbonBar's own caption is translated as well as its items.
                    control.Text = Globals.Translator.Translate(control.Text);
                    foreach (var item in ((RibbonBar)control).Items)
                    {
                        if (item is ButtonItem) ((ButtonItem)item).Text = Globals.Translator.Translate(((ButtonItem)item).Text);
                        else if (item is LabelItem) ((LabelItem)item).Text = Globals.Translator.Translate(((LabelItem)item).Text);
                        else if (item is CheckBoxItem) ((CheckBoxItem)item).Text = Globals.Translator.Translate(((CheckBoxItem)item).Text);
                    }
                }
                else if (control is DevComponents.DotNetBar.TabControl)
                {
                    foreach (var item in ((DevComponents.DotNetBar.TabControl)control).Tabs)
                    {
                        if (item is TabItem) ((TabItem)item).Text = Globals.Translator.Translate(((TabItem)item).Text);
                    }
                }
            }
        }

        // Get all controls inside 'parent' (recursive)
        public static List<Control> GetSubControls(Control parent)
        {
            // The order is pre-order: for a parent with children A (containing A1) and B, the
            // result is A, A1, B. The parent itself is excluded, and a control with no children
            // gives an empty list.
            var list = new List<Control>();
            foreach (Control control in parent.Controls)
            {
                list.Add(control);
                if (control.Controls.Count > 0)
                    list.AddRange(GetSubControls(control));
            }
            return list;
        }

        // We don't want to shift focus to certain controls like DataMapper or 
        // Grids. I don't know yet how to avoid these being focused themselves
        // on occasion...
        public static bool MayLooseFocus(Control c)
        {
            // Returns true for null, since null matches no type test.
            return !(c is IDataMapper);
        }

        /// <summary>
        /// Linear search through all descendants of parent. Returns false when c is parent itself
        /// or null.
        /// </summary>
        public static bool IsChildOf(Control c, Control parent)
        {
            bool isChild = false;
            foreach (Control drillDownControl in GetSubControls(parent))
            {
                if (drillDownControl == c)
                {
                    isChild = true;
                    break;
                }
            }
            return isChild;
        }

        // Get all nodes of a tree or under node (recursive)
        private static void AddSubtree(Node root, List<Node> collection)
        {
            // Adds each child before its own subtree, so the collection ends up in pre-order.
            foreach (Node child in root.Nodes)
            {
                collection.Add(child);
                AddSubtree(child, collection);
            }
        }

        /// <summary>
        /// Returns the top-level nodes and all their descendants in pre-order.
        /// </summary>
        public static List<Node> GetAllNodes(AdvTree tree)
        {
            var list = new List<Node>();
            foreach (Node node in tree.Nodes)
            {
                list.Add(node);
                AddSubtree(node, list);
            }
            return list;
        }

        /// <summary>
        /// Returns only the nodes under root; root itself is not included.
        /// </summary>
        public static List<Node> GetAllNodes(Node root)
        {
            var list = new List<Node>();
            foreach (Node node in root.Nodes)
            {
                list.Add(node);
                AddSubtree(node, list);
            }
            return list;
        }

        // Find the control in the hierarchy which is focused
        public static Control GetFocusedControl(Control c)
        {
            // Climbs to the topmost ancestor so the search covers the whole window, not just c's
            // own subtree.
            Control control = c;
            while (control.Parent != null)
                control = control.Parent;
            Control focusedControl = null;
            // The first focused control in pre-order wins. The topmost control itself is never
            // tested, and the result is null when no descendant reports Focused.
            foreach (Control cControl in GetSubControls(control))
            {
                if (cControl.Focused)
                {
                    focusedControl = cControl;
                    break;
                }
            }
            return focusedControl;
        }

        /// <summary>
        /// Scale a control and child controls.
        /// </summary>
        /// <param name="control">The parent control.</param>
        /// <param name="scale">The scale factor; &gt;1.0f for growth.</param>
        public static void Scale(Control control, float scale)
        {
            // Control.Scale resizes the bounds of the control and its children but leaves fonts
            // unchanged, so ScaleFonts runs afterwards.
            control.Scale(new SizeF(scale, scale));
            ScaleFonts(control, scale);
        }

        /// <summary>
        /// Scale fonts for a control and child controls.
        /// </summary>
        /// <param name="control">The parent control.</param>
        /// <param name="scale">The scale factor; &gt;1.0f for growth.</param>
        public static void ScaleFonts(Control control, float scale)
        {
            // Only controls without children get a new font. A container's own Font is left as it
            // is, and the recursion reaches its children instead.
            if (control.HasChildren)
            {
                foreach (Control child in control.Controls)
                {
                    ScaleFonts(child, scale);
                }
            }
            else
            {
                // Leaf controls that implement ISkipFontScaling keep their current font.
                if (control is ISkipFontScaling) return;
                if (control.Font != null)
                {
                    // Example: a 9pt font with scale 1.5 becomes 13.5pt, keeping the same family
                    // and style.
                    var newFont = new Font(control.Font.FontFamily, control.Font.Size * scale, control.Font.Style);
                    control.Font = newFont;
                }
            }
        }

        /// <summary>
        /// Builds the dot-separated names of c's UserControl ancestors, outermost first, and
        /// excludes c itself. Example: c inside UserControl "Inner", which sits inside UserControl
        /// "Outer", gives "Outer.Inner". With no UserControl ancestor the result is "".
        /// </summary>
        public static string UserControlPath(Control c)
        {
            string controlPath = "";
            Control control = c.Parent;
            while (control != null)
            {
                if (control is UserControl)
                    controlPath = controlPath == "" ? control.Name : $"{control.Name}.{controlPath}";
                control = control.Parent;
            }
            return controlPath;
        }
    }
}
