/*
 * Binds a tile-view list to a collection property of a persistent object. Each candidate object
 * becomes an item, and items whose object is in the collection are marked active. Init loads the
 * candidates from LookupProperty on the object. When that is empty and Values isn't set yet, it
 * loads them through the object's DataManager GetOrdered with LookupFilter and LookupOrderBy. Init
 * then records the initially active items for IsDirty. Clicking an item toggles it, and Apply
 * makes the bound collection match the active items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Linq;
using Valtevel.Core.Data;
using Valtevel.Gui.Forms;
using Valtevel.Tools;

namespace Valtevel.Gui.Controls.Input {
	public class PanListView : DevComponents.DotNetBar.Controls.ListViewEx, IListDataMapper {

		/// <summary>
		/// Object given to the last Init. Apply writes to this object's collection, not to its own
		/// argument.
		/// </summary>
		private IPersistent m_Obj;

		[System.ComponentModel.Browsable(false)]
		public PanDataPanel Owner { get; set; }

		[System.ComponentModel.Category("Data Mapping")]
		public string PropertyLabel { get; set; }

		[System.ComponentModel.Category("Data Mapping"), System.ComponentModel.DefaultValue("")]
		public string PropertyGroupBy { get; set; }

		[System.ComponentModel.Category("Data Mapping")]
		public string PropertyName { get; set; }

		[System.ComponentModel.Category("Data Mapping")]
		public string PropertyDescription { get; set; }

		[System.ComponentModel.Category("Data Mapping"), System.ComponentModel.DefaultValue("")]
		public string LookupFilter { get; set; }

		[System.ComponentModel.Category("Data Mapping"), System.ComponentModel.DefaultValue("")]
		public virtual string LookupProperty { get; set; }

		[System.ComponentModel.Category("Data Mapping")]
		public bool IsNullable { get; set; }

		[System.ComponentModel.Category("Data Mapping")]
		public string DisplayMember { get; set; }

		[System.ComponentModel.Category("Data Mapping"), System.ComponentModel.DefaultValue(false)]
		public Boolean ReadOnly { get; set; } = false;

		[System.ComponentModel.Category("Data Mapping"), System.ComponentModel.DefaultValue("")]
		public string LookupOrderBy { get; set; }

		public System.Collections.IList Values { get; set; }

		/// <summary>
		/// Items active right after Init; IsDirty compares against them by item reference.
		/// </summary>
		private List<PanListViewItem> _InitialItems = new List<PanListViewItem>();

		/// <summary>
		/// True when an item is active now but wasn't initially, or the reverse. Toggling one item
		/// twice makes the list clean again.
		/// </summary>
		public bool IsDirty {
			get {
				List<PanListViewItem> activeItems = this.ActiveItems;
				foreach (var item in activeItems) {
					if (!_InitialItems.Contains(item)) return true;
				}
				foreach (var item in _InitialItems) {
					if (!activeItems.Contains(item)) return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Built anew on each read by scanning all items, so changing the returned list doesn't
		/// affect the view.
		/// </summary>
		public List<PanListViewItem> ActiveItems {
			get {
				List<PanListViewItem> ret = new List<PanListViewItem>();
				foreach (PanListViewItem item in this.Items) {
					if (item.IsActive) {
						ret.Add(item);
					}
				}
				return ret;
			}
		}

		/// <summary>
		/// Gives only the label row with empty old and new cells; the changed items are not listed.
		/// </summary>
		public string DiffString {
			get {
				return "<tr><th>" + (!String.IsNullOrEmpty(this.PropertyLabel) ? this.PropertyLabel : this.PropertyName) + "</th><td></td><td></td></tr>";
			}
		}

		public Dictionary<string, ListViewGroup> ListViewGroups = new Dictionary<string, ListViewGroup>();

		private void InitItems() {
			base.Items.Clear();
			if (String.IsNullOrEmpty(this.PropertyGroupBy)) {
				foreach (IPersistent obj in this.Values) {
					PanListViewItem listViewItem = new PanListViewItem(this, obj, DisplayMember);
					base.Items.Add(listViewItem);
				}
			} else {
				base.Groups.Clear();
				ListViewGroups.Clear();
				foreach (IPersistent obj in this.Values) {
					// Items are grouped by the text of the resolved value, with null values under
					// the translated "Default" label. Example: values "A", "B", "A" give two
					// groups, "A" with two items.
					object value = ClassTools.Resolve(obj, PropertyGroupBy);
					string groupValue = value == null ? Globals.Translator.Translate("Default") : value.ToString();
					if (!ListViewGroups.ContainsKey(groupValue)) {
						ListViewGroups[groupValue] = new ListViewGroup(groupValue);
						base.Groups.Add(ListViewGroups[groupValue]);
					}
					PanListViewItem listViewItem = new PanListViewItem(this, obj, DisplayMember);
					ListViewGroups[groupValue].Items.Add(listViewItem);
					listViewItem.Group = ListViewGroups[groupValue];
					base.Items.Add(listViewItem);
				}
			}
			base.View = System.Windows.Forms.View.Tile;
		}

		public void Init(PanDataPanel owner, IPersistent obj) {
			this.Owner = owner;
			if (obj != null && !String.IsNullOrWhiteSpace(this.PropertyName)) {
				try {
					PropertyInfo lookupPropertyInfo = ClassTools.ResolveProperty(obj.GetType(), this.PropertyName);
					var value = (System.Collections.IList)ClassTools.Resolve(obj, this.PropertyName);
					PersistentType objType = PersistentObject.Types[obj.GetType()];
					if(!String.IsNullOrEmpty(LookupProperty)) {
						try {
							Values = new List<object>();
							var lookupValue = (System.Collections.IEnumerable)ClassTools.Resolve(obj, this.LookupProperty);
							if(lookupValue != null) {
								foreach(var item in lookupValue)
									Values.Add(item);
							}
						} catch {
							ReadOnly = true;
						}
						InitItems();
					} else {
						// Without LookupProperty the candidates are loaded only once. A Values
						// list that is already set, including one from an earlier Init, is kept
						// and the items are not rebuilt.
						if(Values == null) {
							this.Values = (System.Collections.IList)ClassTools.GenericInvoke(obj.DataManager, "GetOrdered", ClassTools.GetGenericType(lookupPropertyInfo.PropertyType, 0), new object[] { this.LookupFilter, this.LookupOrderBy });
							InitItems();
						}
					}
					// Active state is recomputed from the collection as it is now, so the initial
					// set matches what the object currently holds.
					_InitialItems = new List<PanListViewItem>();
					foreach (PanListViewItem item in this.Items) {
						// A null collection leaves every item inactive.
						bool contains = (value != null && value.Contains(item.PersistentObject));
						item.IsActive = contains;
						if (contains) {
							_InitialItems.Add(item);
						}
					}
					this.Enabled = !ReadOnly;
				} catch (Exception ex) {
					ErrorForm.ShowError("Unable to init PanTextBox property " + this.PropertyName, ex);
				}
			} else {
				// With no object or no PropertyName the list is disabled, and m_Obj still takes
				// the passed object, possibly null.
				this.Enabled = false;
			}
			this.m_Obj = obj;
		}


		/// <summary>
		/// Selection acts as a click. A newly selected item flips its active state, and the owner
		/// saves when its mode is AutoSave. The item is then deselected, which raises this handler
		/// again with IsSelected false; that pass only deselects, so the next click selects it
		/// anew.
		/// </summary>
		protected override void OnItemSelectionChanged(ListViewItemSelectionChangedEventArgs e) {
			if (e.Item is PanListViewItem item && e.IsSelected) {
				item.IsActive = !item.IsActive;
				if(Owner != null && Owner.AutoSave == AutoSaveMode.AutoSave)
					Owner.Save(false);
			}
			e.Item.Selected = false;
			base.OnItemSelectionChanged(e);
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
		}

		public void FixView() {
			this.Select();
		}

		/// <summary>
		/// First removes every listed candidate from the collection, then adds the active ones, so
		/// entries that have no item stay put. Example: collection {X, Z}, items X and Y with only
		/// Y active: X is removed and Y added, giving {Z, Y}.
		/// </summary>
		public void Apply(IPersistent obj) {
			var value = (System.Collections.IList)ClassTools.Resolve(m_Obj, this.PropertyName);
			// Nothing is written when the collection property is null.
			if (value == null) return;
			foreach (PanListViewItem item in this.Items) {
				if (value.Contains(item.PersistentObject))
					value.Remove(item.PersistentObject);
			}
			foreach (PanListViewItem item in this.ActiveItems) {
				value.Add(item.PersistentObject);
			}
		}


		public class PanListViewItem : ListViewItem {

			public PanListView Owner { get; set; }

			public IPersistent PersistentObject { get; set; }

			public bool _IsActive { get; set; } = false;

			/// <summary>
			/// The text comes from displayMember when it is given, else from ToString. A null
			/// resolved value shows as empty text.
			/// </summary>
			public PanListViewItem(PanListView owner, IPersistent obj, string displayMember) {
				this.PersistentObject = obj;
				this.Owner = owner;
				if (String.IsNullOrEmpty(displayMember)) {
					this.Text = obj.ToString();
				} else {
					object value = ClassTools.Resolve(obj, displayMember);
					this.Text = value == null ? "" : value.ToString();
				}
			}

			/// <summary>
			/// Setting it also recolors the item: white on blue when active, black on white when
			/// not.
			/// </summary>
			public bool IsActive {
				get {
					return _IsActive;
				}
				set {
					this._IsActive = value;
					this.ForeColor = value ? Color.White : Color.Black;
					this.BackColor = value ? Color.Blue : Color.White;
				}
			}
		}

		string IDataMapper.Name { get=>this.Name; set=>this.Name=value; }

	}
}
