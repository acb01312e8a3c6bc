using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Valtevel.Gui.Forms.Input
{
    /// <summary>
    /// Shows the radial quick-access menu with named actions at the mouse position.
    /// </summary>
    public static class QuickAccessHandler
    {
        public class QuickAccessAction
        {
            public string Name { get; set; }
            public Action Action { get; set; }

            public QuickAccessAction()
            {
            }

            public QuickAccessAction(string name, Action action)
            {
                Name = name;
                Action = action;
            }
        }

        public static List<QuickAccessAction> Actions { get; } = new List<QuickAccessAction>();

        public static void Show(List<QuickAccessAction> actions = null)
        {
            var form = new QuickAccessForm(actions ?? Actions);
            form.StartPosition = FormStartPosition.Manual;
            form.Location = form.FixLocation(Cursor.Position);
            form.Show();
        }
    }
}
