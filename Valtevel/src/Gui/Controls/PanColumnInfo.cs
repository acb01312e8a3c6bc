namespace Valtevel.Gui.Controls {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Windows.Forms;

	using Valtevel.Core;
	using Valtevel.Core.Data;
	using Valtevel.Tools;
	using Valtevel.Gui.Forms;
	using Valtevel.Gui.Controls.DataGrid;

	/// <summary>
	/// PanColumnInfo is the base class for all columns, its used by all available data grids
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("PanColumnInfo, Property {Property}")]
	public class PanColumnInfo {
		/// <summary>
		/// Quick method to pass a string (with pre formatted string) to get the required PanColumnInfo
		/// </summary>
		/// <param name="str">The string value to convert to a PanColumnInfo</param>
		public static implicit operator PanColumnInfo(string str)
		{
			// Accepted formats are "checkbox:Property", "Property|Title" and "Property". Any other
			// number of '|' parts falls back to a text column built from the first part only.
			PanColumnInfo col = null;

			// The prefix test ignores case; 9 is the length of "checkbox:", e.g. "CheckBox:
			// Active" gives property "Active".
			if (str.ToLower().StartsWith("checkbox:"))
			{
				string property = str.Substring(9).Trim();
				col = new PanCheckBoxColumnInfo(property);
			}
			else
			{
				string[] parts = str.Split(new char[] { '|' });
				if (parts.Length == 2)
				{
					col = new PanTextBoxColumnInfo(parts[0], parts[1]);
				}
				else
				{
					col = new PanTextBoxColumnInfo(parts[0]);
				}
			}

			return col;
		}

		// Gets or sets the Property name 
		public string Property { get; set; }
		// Gets or sets the Column Title
		public string Title { get; set; }
		// Gets or sets the Column Index
		public int Index { get; set; }
		// Gets or sets the Group, if set the grid will group all columns with the same group
		public string Group { get; set; } = null;
		// Intern string of format
		public string Format { get; private set; }

		// Gets or sets if the Column is editable
		public bool Editable { get; set; } = false;
		// Intern state if the PropertyInfo for this column was already found
		public bool Found { get; set; } = false;
		// Gets or sets if the PropertyInfo for this column
		public PropertyInfo PropertyInfo { get; set; }
		// Gets or sets the ContextMenu for this column
		public ContextMenu ContextMenu { get; set; }
		// Gets or sets if the contents are multiline
		public bool Multiline { get; set; } = false;
		// Gets or sets if the contents are translated by property "Translated"
		public bool AutoTranslate { get; set; } = false;
		// Gets or sets if the column is visible
		public bool Visible { get; set; } = true;

		//------------------
		// INPUT HANDLER
		
		public delegate void PanColumnEventHandler(object o, EventArgs e);
		/// <summary>
		/// Raised by AfterChange, e.g. after the reference editor dialog closes with OK.
		/// </summary>
		public event PanColumnEventHandler AfterDataChange;

		public IPanDataGridViewColumn Column { get; set; } = null;

		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="title">The column title</param>
		protected PanColumnInfo(string title) {
			this.Title = title;
		}
		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="title">The column title</param>
		/// <param name="editable">True if editable</param>
		protected PanColumnInfo(string title, bool editable) {
			this.Title = title;
			this.Editable = editable;
		}
		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="title">The column title</param>
		/// <param name="editable">True if editable</param>
		/// <param name="group">The column group</param>
		protected PanColumnInfo(string title, bool editable, string group) {
			this.Title = title;
			this.Editable = editable;
			this.Group = group;
		}
		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="title">The column title</param>
		/// <param name="format">The format string to use (see String.Format for reference)</param>
		protected PanColumnInfo(string title, string format) {
			this.Title = title;
			this.Format = format;
		}
		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="title">The column title</param>
		/// <param name="format">The format string to use (see String.Format for reference)</param>
		/// <param name="editable">True if editable</param>
		protected PanColumnInfo(string title, string format, bool editable) {
			this.Title = title;
			this.Format = format;
			this.Editable = editable;
		}
		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="title">The column title</param>
		/// <param name="format">The format string to use (see String.Format for reference)</param>
		/// <param name="editable">True if editable</param>
		/// <param name="group">The column group</param>
		protected PanColumnInfo(string title, string format, bool editable, string group) {
			this.Title = title;
			this.Format = format;
			this.Editable = editable;
			this.Group = group;
		}

		// Gets or sets the sort property (if not set the Property is used)
		public string SortProperty { get; set; }
		// Gets or sets the tooltip property (if not set the Property is used)
		public string TooltipProperty { get; set; }
		// Gets or sets the tooltip
		public string Tooltip { get; set; }
		public virtual void Init(DataGridViewCell cell) {

		}
		
		protected void AfterChange() {
			// The check keeps the call from failing when no handler is attached.
			if (AfterDataChange != null)
				AfterDataChange(this, new EventArgs());
		}
	}
	
	/// <summary>
	/// An empty column can be used to display information
	/// </summary>
	public class PanEmptyColumnInfo : PanColumnInfo {
		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="title">The column title</param>
		public PanEmptyColumnInfo(string title)
			: base(title) {
		}
	}
	/// <summary>
	/// A column to represent translations.
	/// Displays the value of the property named "Translated" (if available in class of rows)
	/// </summary>
	public class PanTranslationColumnInfo : PanTextBoxColumnInfo {
		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="title">The column title</param>
		public PanTranslationColumnInfo(string title)
			: base(title) {
			// AutoTranslate makes the grid show the row's "Translated" property.
			this.AutoTranslate = true;
		}
		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="title">The column title</param>
		/// <param name="editable">True if editable</param>
		public PanTranslationColumnInfo(string title, bool editable)
			: base(title, editable) {
			this.AutoTranslate = true;
		}
		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="title">The column title</param>
		/// <param name="editable">True if editable</param>
		/// <param name="group">The column group</param>
		public PanTranslationColumnInfo(string title, bool editable, string group)
			: base(title, editable, group) {
			this.AutoTranslate = true;
		}
	}
	/// <summary>
	/// A column to represent text, multiline
	/// </summary>
	public class PanTextAreaColumnInfo : PanTextBoxColumnInfo {
		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="title">The column title</param>
		public PanTextAreaColumnInfo(string title)
			: base(title) {
			// Every constructor of this class sets Multiline, so any constructor added here must
			// set it too.
			this.Multiline = true;
		}
		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="title">The column title</param>
		/// <param name="format">The format string to use (see String.Format for reference)</param>
		public PanTextAreaColumnInfo(string title, string format)
			: base(title, format) {
			this.Multiline = true;
		}
		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="title">The column title</param>
		/// <param name="format">The format string to use (see String.Format for reference)</param>
		/// <param name="editable">True if editable</param>
		public PanTextAreaColumnInfo(string title, string format, bool editable)
			: base(title, format, editable) {
			this.Multiline = true;
		}
		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="title">The column title</param>
		/// <param name="editable">True if editable</param>
		public PanTextAreaColumnInfo(string title, bool editable)
			: base(title, editable) {
			this.Multiline = true;
		}
		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="title">The column title</param>
		/// <param name="editable">True if editable</param>
		/// <param name="group">The column group</param>
		public PanTextAreaColumnInfo(string title, bool editable, string group)
			: base(title, editable, group) {
			this.Multiline = true;
		}
	}
	/// <summary>
	/// A column for references which are not 1:1, but 1:n so that there can be many references
	/// </summary>
	public class PanReferenceColumnInfo : PanColumnInfo {
		/// <summary>
		/// Gets or sets the List of enteties to reference 
		/// </summary>
		public System.Collections.IList RefList { get; set; }
		/// <summary>
		/// Gets or sets the DisplayMember to display of the references entety (if not set, "object.ToString()" is used to display the entety)
		/// </summary>
		public string DisplayMember { get; set; }
		/// <summary>
		/// Gets or sets the Display name to display if property is null (if not set, an empty string is used)
		/// </summary>
		public string NullDisplayName { get; set; }
		// Intern state if the referenced items can be automatically edited by a 'PanEntetyEditorForm' displayed by a dialog
		public bool IsPersistentObject { get; set; } = true;
		/// <summary>
		/// Gets or sets the default values which are used if a new entery of the required type gets created
		/// </summary>
		public Dictionary<string, object> Defaults { get; set; } = null;

		//Method of create a reference with a IList of values
		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="title">The column title</param>
		/// <param name="refList">The referenceable values</param>
		/// <param name="editable">True if editable</param>
		public PanReferenceColumnInfo(string title, IList refList, bool editable)
			: base(title, editable) {
			this.RefList = refList;
			this.DisplayMember = null;
			this.NullDisplayName = null;
			Init();
		}
		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="title">The column title</param>
		/// <param name="refList">The referenceable values</param>
		/// <param name="displayMember">Sets the property which is used to display the reference values</param>
		/// <param name="editable">True if editable</param>
		public PanReferenceColumnInfo(string title, IList refList, string displayMember, bool editable)
			: base(title, editable) {
			this.RefList = refList;
			this.DisplayMember = displayMember;
			this.NullDisplayName = null;
			Init();
		}
		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="title">The column title</param>
		/// <param name="refList">The referenceable values</param>
		/// <param name="displayMember">Sets the property which is used to display the reference values</param>
		/// <param name="editable">True if editable</param>
		/// <param name="nullDisplayName">The string to display if value is not assigned (null)</param>
		public PanReferenceColumnInfo(string title, IList refList, string displayMember, bool editable, string nullDisplayName)
			: base(title, editable) {
			this.RefList = refList;
			this.DisplayMember = displayMember;
			this.NullDisplayName = nullDisplayName;
			Init();
		}
		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="title">The column title</param>
		/// <param name="refList">The referenceable values</param>
		/// <param name="displayMember">Sets the property which is used to display the reference values</param>
		/// <param name="editable">True if editable</param>
		/// <param name="nullDisplayName">The string to display if value is not assigned (null)</param>
		/// <param name="group">The column group</param>
		public PanReferenceColumnInfo(string title, IList refList, string displayMember, bool editable, string nullDisplayName, string group)
			: base(title, editable, group) {
			this.RefList = refList;
			this.DisplayMember = displayMember;
			this.NullDisplayName = nullDisplayName;
			Init();
		}

		public void Init() {
			try {
				// Only lists whose element type is an IEditablePersistentObject get the "Einträge
				// bearbeiten" context menu. Any failure, such as a null RefList or a non-generic
				// list, is swallowed and leaves the column without a menu.
				Type refType = ClassTools.GetGenericType(this.RefList.GetType());
				if (ClassTools.IsInstanceOf(refType, typeof(IEditablePersistentObject))) {
					this.ContextMenu = new ContextMenu();
					this.ContextMenu.MenuItems.Add("Einträge bearbeiten", EditEntries);
				}
			}
			catch {

			}
		}

		public void EditEntries(object sender, EventArgs e) {
			try {
				// A new list of the same type is built so that the editor receives only entries
				// that are already persistent.
				var cList = (IList)ClassTools.NewInstance(this.RefList.GetType());
				EditPersistentObjectsForm frmEditor = new EditPersistentObjectsForm();
				foreach (var entry in this.RefList) {
					PersistentObject po = entry as PersistentObject;
					if (po != null && po.IsPersistent)
						cList.Add(entry);
				}
				frmEditor.SetData(cList);

				// Column defaults overwrite any default the editor already holds under the same
				// key.
				if (this.Defaults != null) {
					foreach (var set in this.Defaults) {
						if (frmEditor.Defaults.ContainsKey(set.Key)) {
							frmEditor.Defaults[set.Key] = set.Value;
						}
						else {
							frmEditor.Defaults.Add(set.Key, set.Value);
						}
					}
				}

				// Listeners are notified only when the dialog closes with OK.
				if (frmEditor.ShowDialog() == DialogResult.OK) {
					AfterChange();
				}
			}
			catch (Exception ex) {
				ErrorForm.ShowError(ex);
			}
		}
	}
	/// <summary>
	/// A column to be used as a message "in" with a "lookup in a list" to create a "out" message
	/// </summary>
	public class PanLookupColumnInfo : PanColumnInfo {
		/// <summary>
		/// Gets or sets the List of enteties to lookup
		/// </summary>
		public System.Collections.IEnumerable RefList { get; set; }
		
		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="title">The column title</param>
		/// <param name="refList">The referenceable values</param>
		/// <param name="editable">True if editable</param>
		public PanLookupColumnInfo(string title, System.Collections.IEnumerable refList, bool editable)
			: base(title, editable) {
			this.RefList = refList;
		}
		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="title">The column title</param>
		/// <param name="refList">The referenceable values</param>
		/// <param name="editable">True if editable</param>
		/// <param name="group">The column group</param>
		public PanLookupColumnInfo(string title, System.Collections.IEnumerable refList, bool editable, string group)
			: base(title, editable, group) {
			this.RefList = refList;
		}
	}
	/// <summary>
	/// A column for dependend comboboxes so that a new pool of values gets displayed when the other comboboxes value changes
	/// </summary>
	public class PanComboBoxColumnInfo : PanColumnInfo {
		/// <summary>
		/// Gets or sets if the column "IsNullable"
		/// </summary>
		public bool IsNullable { get; set; } = true;
		/// <summary>
		/// Gets or sets the List of enteties to choose from
		/// </summary>
		public System.Collections.IEnumerable RefList { get; set; }
		/// <summary>
		/// Gets or sets the DisplayMember to display of the references entety (if not set, "object.ToString()" is used to display the entety)
		/// </summary>
		public string DisplayMember { get; set; }
		/// <summary>
		/// Gets or sets the Display name to display if property is null (if not set, an empty string is used)
		/// </summary>
		public string NullDisplayName { get; set; }
		// Intern state if the referenced items can be automatically edited by a 'PanEntetyEditorForm' displayed by a dialog
		public bool IsPersistentObject { get; set; } = true;
		/// <summary>
		/// Looks up the first value if the "IEnumerable" used with this column, normally used as "isInRoll/isInList" functions
		/// </summary>
		public virtual object DefaultValue {
			get {
				// The first item of RefList is the default value, and an empty list gives null.
				// RefList is enumerated afresh on every read.
				var items = this.RefList.GetEnumerator();
				if (!items.MoveNext() || items.Current == null)
					return null;
				else
					return items.Current;
			}
		}
		/// <summary>
		/// Gets or sets the FilterMode for the items to filter in this combobox
		/// </summary>
		public FilterItemsMode FilterMode { get; set; } = FilterItemsMode.Contains;

		// INPUT HANDLER
		public delegate void ValueChangedDelegate(object oldValue, object newValue);
		public event ValueChangedDelegate OnValueChanged;
		// INPUT HANDLER

		// A list of columns which are dependend on the value of this column (only values which are of the type 'PanComboBoxColumnInfo')
		public List<PanColumnInfo> Affects { get; set; } = new List<PanColumnInfo>();

		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="title">The column title</param>
		/// <param name="refList">The referenceable values</param>
		/// <param name="editable">True if editable</param>
		public PanComboBoxColumnInfo(string title, System.Collections.IEnumerable refList, bool editable)
			: base(title, editable) {
			this.RefList = refList;
			this.DisplayMember = null;
			this.NullDisplayName = null;
		}
		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="title">The column title</param>
		/// <param name="refList">The referenceable values</param>
		/// <param name="editable">True if editable</param>
		/// <param name="group">The column group</param>
		public PanComboBoxColumnInfo(string title, System.Collections.IEnumerable refList, bool editable, string group)
			: base(title, editable, group) {
			this.RefList = refList;
			this.DisplayMember = null;
			this.NullDisplayName = null;
		}
		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="title">The column title</param>
		/// <param name="refList">The referenceable values</param>
		/// <param name="displayMember">Sets the property which is used to display the reference values</param>
		/// <param name="editable">True if editable</param>
		public PanComboBoxColumnInfo(string title, System.Collections.IEnumerable refList, string displayMember, bool editable)
			: base(title, editable) {
			this.RefList = refList;
			this.DisplayMember = displayMember;
			this.NullDisplayName = null;
		}
		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="title">The column title</param>
		/// <param name="refList">The referenceable values</param>
		/// <param name="displayMember">Sets the property which is used to display the reference values</param>
		/// <param name="editable">True if editable</param>
		/// <param name="nullDisplayName">The string to display if value is not assigned (null)</param>
		public PanComboBoxColumnInfo(string title, System.Collections.IEnumerable refList, string displayMember, bool editable, string nullDisplayName)
			: base(title, editable) {
			this.RefList = refList;
			this.DisplayMember = displayMember;
			this.NullDisplayName = nullDisplayName;
		}
		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="title">The column title</param>
		/// <param name="refList">The referenceable values</param>
		/// <param name="displayMember">Sets the property which is used to display the reference values</param>
		/// <param name="editable">True if editable</param>
		/// <param name="nullDisplayName">The string to display if value is not assigned (null)</param>
		/// <param name="filterMode">Sets the FilterMode used by this column ("FilterMode" is only available in "VirtualDataGrid")</param>
		public PanComboBoxColumnInfo(string title, System.Collections.IEnumerable refList, string displayMember, bool editable, string nullDisplayName, FilterItemsMode filterMode = FilterItemsMode.StartsWith)
			: base(title, editable) {
			this.RefList = refList;
			this.DisplayMember = displayMember;
			this.NullDisplayName = nullDisplayName;
            // Only this constructor sets FilterMode. Its optional default is StartsWith, while the
            // other constructors keep Contains.
            this.FilterMode = filterMode;
		}
		/// <summary>
		/// C'tor
		/// </summary>
		/// <param name="title">The column title</param>
		/// <param name="refList">The referenceable values</param>
		/// <param name="displayMember">Sets the property which is used to display the reference values</param>
		/// <param name="editable">True if editable</param>
		/// <param name="nullDisplayName">The string to display if value is not assigned (null)</param>
		/// <param name="group">The column group</param>
		public PanComboBoxColumnInfo(string title, System.Collections.IEnumerable refList, string displayMember, bool editable, string nullDisplayName, string group)
			: base(title, editable, group) {
			this.RefList = refList;
			this.DisplayMember = displayMember;
			this.NullDisplayName = nullDisplayName;
		}

		/// <summary>
		/// Sets this column as a dependency (on the other following parameters) so that a new pool of values gets displayed when the other comboboxes value changes
		/// </summary>
		/// <param name="owner">The column the contains the values</param>
		/// <param name="property">The property of the data item of the row to determine which pool of values should be displayed</param>
		public void DependsOn(PanComboBoxColumnInfo owner, string property) {
			// Registering the column in owner.Affects lets a change on the owner refresh this
			// column. Calling this twice adds this column to the list twice.
			this.DependsOnCol = owner;
			this.DependsOnProperty = property;
			owner.Affects.Add(this);
		}
		/// <summary>
		/// Gets or sets the column which is the master column
		/// </summary>
		public PanComboBoxColumnInfo DependsOnCol { get; set; }
		/// <summary>
		/// Gets or sets the property the determines which pool of values should be displayed
		/// </summary>
		public string DependsOnProperty { get; set; }

		/// <summary>
		/// Returns if any input event handler is assigned
		/// </summary>
		public bool HasEvent {
			get { return this.OnValueChanged != null; }
		}

		/// <summary>
		/// Triggers the after change input event handler
		/// </summary>
		/// <param name="oldValue">The old value</param>
		/// <param name="newValue">The new value</param>
		public void TriggerValueChanged(object oldValue, object newValue) {
			// Handlers get the old and new values, and nothing happens when none are attached.
			if (this.OnValueChanged != null)
				this.OnValueChanged(oldValue, newValue);
		}
	}
}
