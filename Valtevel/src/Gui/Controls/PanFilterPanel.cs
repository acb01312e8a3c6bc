/*
 * Gives a panel a context menu for saving and loading named SQL filters tied to one persistent
 * type. Setting PersistentType runs Init. Init builds the menu and adds a FilterItem under the
 * load entry for each stored filter of that type. Save stores the active filter under a prompted
 * name and lists newly created filters in the same submenu.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Valtevel.Core.Data;
using Valtevel.Core.Model;
using Valtevel.Gui.Forms;

namespace Valtevel.Gui.Controls
{
	public class PanFilterPanel : PanPanel
	{
		public DataManager DataManager => Globals.DataManager;

		public MenuItem ActiveItem { get; set; }

		public MenuItem SaveItem { get; private set; }

		public MenuItem LoadItem { get; set; }

		public SqlFilter ActiveFilter { get; set; }

        private string _PersistentType { get; set; }

	    public PanFilterPanel()
	    {
	        ContextMenu = new ContextMenu();
	    }

	    [Category("Filter")]
		public string PersistentType
		{
			get
			{
				return _PersistentType;
			}
			set
			{
				// Assigning the property rebuilds the menu through Init instead of only storing
				// the value.
				Init(value);
			}
		}

		public void Init(string persistentType)
		{
            _PersistentType = persistentType;
			if (!string.IsNullOrEmpty(persistentType) && Globals.DataManager != null)
			{
				ActiveItem = new MenuItem("Kein Filter geladen");
				LoadItem = new MenuItem("-");
				SaveItem = new MenuItem("Speichern", Save);
				LoadItem = new MenuItem("Laden");
				ActiveItem.Enabled = false;
				ContextMenu.MenuItems.Add(ActiveItem);
				ContextMenu.MenuItems.Add(SaveItem);
				ContextMenu.MenuItems.Add(LoadItem);
				// The type name goes through ToSql before it is joined into the where clause.
				foreach (SqlFilter filter in DataManager.GetWhere<SqlFilter>("persistentType = " + Globals.DataManager.ToSql(persistentType)))
				{
					LoadItem.MenuItems.Add(new FilterItem(this, filter));
				}
			}
		}

		public void Save(object sender, EventArgs e)
		{
			// The prompt defaults to the active filter's name, and an empty answer cancels the
			// save.
			string text = Globals.GetString("Bezeichnung", ActiveFilter?.Name ?? "Neuer Filter");
			if (string.IsNullOrEmpty(text))
			{
				return;
			}
			// Keeping the active name overwrites that filter. For example, with active filter "A",
			// entering "B" creates a new filter "B" and leaves "A" unchanged.
			SqlFilter sqlFilter = (text == ActiveFilter?.Name) ? ActiveFilter : DataManager.Create<SqlFilter>(true);
			// This is read before Save so that it records whether the filter existed beforehand.
			bool flag = !sqlFilter.IsPersistent;
			sqlFilter.Name = text;
			sqlFilter.PersistentType = PersistentType;
			sqlFilter.Save();
			ActiveFilter = sqlFilter;
			if (flag)
			{
				// Only filters that were new get a menu entry, so saving the active filter again
				// adds no duplicate.
				LoadItem.MenuItems.Add(new FilterItem(this, sqlFilter));
			}
		}

		public class FilterItem : MenuItem
		{
			public SqlFilter SqlFilter { get; set; }

			public PanFilterPanel Owner { get; set; }

			public FilterItem(PanFilterPanel owner, SqlFilter filter)
				: base(filter.Name)
			{
				Owner = owner;
				SqlFilter = filter;
				Click += Load;
			}

			public void Load(object sender, EventArgs e)
			{
			}
		}
	}
}
