using DevComponents.DotNetBar;
using Valtevel;
using Valtevel.Gui.Forms;
using System;
using System.Collections.Generic;

namespace Telveren.TMS.Desktop.Modules
{
    /// <summary>
    /// The action buttons of a device module's bar (Batcom, Belatron), by name.
    /// </summary>
    internal class ActionButtons : Dictionary<string, ButtonItem>
    {
        /// <summary>
        /// Adds a button that runs action, shows what fails, and then refreshes the module.
        /// </summary>
        public void Add(RibbonBar bar, string name, string text, Action action, Action refresh)
        {
            var item = new ButtonItem(name, Globals.Translator?.Translate(text) ?? text);
            item.Click += (s, e) =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    ErrorForm.ShowError(ex);
                }
                refresh();
            };
            this[name] = item;
            bar.Items.Add(item);
        }
    }
}
