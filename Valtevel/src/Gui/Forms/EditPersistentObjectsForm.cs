/*
 * Shows a list of persistent objects in an editable grid, with a delete button and an OK button
 * that saves. SetData takes the list and, when its element type implements
 * IEditablePersistentObject, creates a throwaway instance of that type to read its data manager,
 * column mapping and defaults, then fills the grid through a reflected generic call. The delete
 * button is enabled only while grid rows are selected, and it is refreshed on each selection
 * change. Edits reach storage only when OK calls Save.
 */
using DevComponents.DotNetBar;
using Valtevel.Gui.Controls;
using Valtevel.Core.Data;
using Valtevel.Tools;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Valtevel.Core.Model.FileSystem;

namespace Valtevel.Gui.Forms {
	public partial class EditPersistentObjectsForm : PanForm {
		public IEnumerable RefList { get; set; }
		public List<IPersistent> SelectedObjects {
			get {
				return panDataGridView.SelectedObjects;
			}
		}
		public Dictionary<string, object> Defaults {
			get { return panDataGridView.Defaults; }
			set { panDataGridView.Defaults = value; }
		}

		public EditPersistentObjectsForm()
			: base() {
			this.InitializeComponent();

			RefreshButtons();
		}

		public void SetData(IEnumerable list) {
			RefList = list;
			// Any exception here, such as a type that cannot be created, is swallowed, leaving
			// RefList set and the grid not filled by this call.
			try {
				System.Type type = ClassTools.GetGenericType(list.GetType());
				if (ClassTools.IsInstanceOf(type, typeof(IEditablePersistentObject))) {
					IEditablePersistentObject observableDummy = (IEditablePersistentObject)ClassTools.NewInstance(type);

					ClassTools.GenericInvoke(panDataGridView, "SetData",
						new Type[] { typeof(DataManager), typeof(IEnumerable), typeof(Dictionary<string, PanColumnInfo>) },
						type,
						new object[] { observableDummy.StaticDataManager, list, observableDummy.StaticColumnMapping });
					// Defaults are replaced only when the type supplies some, so values set
					// earlier by the caller otherwise stay.
					if (observableDummy.StaticDefaultValue != null)
						this.Defaults = observableDummy.StaticDefaultValue;
				}
			} catch (Exception) { }
		}

		public void RefreshButtons() {
			deleteEntryButtonItem.Enabled = panDataGridView.SelectedCellRows.Count > 0;
		}

		private void okButtonX_Click(object sender, EventArgs e) {
			panDataGridView.Save();

			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		private void deleteEntryButtonItem_Click(object sender, EventArgs e) {
			if (Globals.Ask("Eintrag löschen?", "Wollen Sie " + (SelectedObjects.Count > 1 ? "die Einträge" : "den Eintrag") + " wirklich löschen?", "Yes", "No", false))
            {
                var myObjects = SelectedObjects;
                var myRows = panDataGridView.SelectedCellRows;
                foreach(var obj in myObjects)
                    panDataGridView.RemoveObject(obj, true);
                foreach(var row in myRows)
                {
                    // The new-entry row and the row at index 0 are not removed from the grid by
                    // this loop.
                    if(!row.IsNewRow && row.Index > 0)
                        panDataGridView.Rows.Remove(row);
                }
            }
        }

		private void panDataGridView_SelectionChanged(object sender, EventArgs e) {
			RefreshButtons();
		}
	}
}
