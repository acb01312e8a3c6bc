/*
 * Shows a JSON tree one level at a time in a grid, where the user can step into nested objects and
 * arrays, edit scalar values, change a value's type, and add or delete entries. Setting Root
 * clears the navigation stacks and shows the root. Stepping into a child pushes the current level
 * onto _PathToRoot and its key or index onto _PathStr, and the back button pops both. Object
 * members and array slots appear as JsonNodePO and JsonItemPO rows, with JsonTypePO supplying the
 * type choices. Every edit changes the tree in place and raises JsonChanged, and Apply writes Root
 * back to the record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Valtevel.Core.Data;
using System.ComponentModel;
using Valtevel.Tools.Json;
using Valtevel.Tools;

namespace Valtevel.Gui.Controls
{
	public partial class JsonExplorer : UserControl, IDataMapper
	{
		/// <summary>
		/// Named type choices for the "Typ" combo column. The Type setters compare by reference, so
		/// only the six static instances below select a type.
		/// </summary>
		public class JsonTypePO : DummyPersistentObject
		{
			public JsonTypePO(string name)
			{
				this.Name = name;
				this.IsPersistent = true;
			}

			public string Name { get; set; }

			public static JsonTypePO JtObject = new JsonTypePO("Object");
			public static JsonTypePO JtArray = new JsonTypePO("Array");
			public static JsonTypePO JtString = new JsonTypePO("String");
			public static JsonTypePO JtNumber = new JsonTypePO("Number");
			public static JsonTypePO JtBool = new JsonTypePO("Bool");
			public static JsonTypePO JtNull = new JsonTypePO("Null");

			public static List<JsonTypePO> Types = new()
			{
				JtObject, JtArray, JtString, JtNumber, JtBool, JtNull
			};

			public override string ToString() => Name;
			/// <summary>
			/// Returns null for any JsonBase subtype not listed here.
			/// </summary>
			public static JsonTypePO GetType(JsonBase jb) => jb is JsonObject ? JtObject : jb is JsonArray ? JtArray : jb is JsonString ? JtString : jb is JsonNumber ? JtNumber : jb is JsonBool ? JtBool : jb is JsonNull ? JtNull : null;
			/// <summary>
			/// Containers show a count instead of content, for example an object with 3 members
			/// shows "3 Einträg(e)". Unlisted types give null.
			/// </summary>
			public static string GetValue(JsonBase jb) => jb is JsonObject jo ? $"{jo.BaseElements.Count()} Einträg(e)" : jb is JsonArray ja ? $"{ja.Length} Element(e)" : jb is JsonString jstr ? jstr.Value : jb is JsonNumber jn ? jn.Number.ToString() : jb is JsonBool jbool ? jbool.StrValue : jb is JsonNull ? "null" : default;
		}
		/// <summary>
		/// One key/value pair of an object. Setting Type replaces the value with an empty one of
		/// the chosen kind, which discards the old content.
		/// </summary>
		public class JsonNodePO : DummyPersistentObject
		{
			public JsonNode Node { get; set; }
			public JsonNodePO(JsonNode jn) => this.Node = jn;

			public string Key { get => Node.Key; }
			public List<JsonTypePO> AvailableTypes { get => JsonTypePO.Types; }
			public JsonTypePO Type
			{
				get => JsonTypePO.GetType(Node.JsonValue);
				set
				{
					if (value == JsonTypePO.JtObject)
						Node.JsonValue = new JsonObject();
					else if (value == JsonTypePO.JtArray)
						Node.JsonValue = new JsonArray();
					else if (value == JsonTypePO.JtString)
						Node.JsonValue = new JsonString("");
					else if (value == JsonTypePO.JtNumber)
						Node.JsonValue = new JsonNumber();
					else if (value == JsonTypePO.JtBool)
						Node.JsonValue = new JsonBool();
					else if (value == JsonTypePO.JtNull)
						Node.JsonValue = new JsonNull();
				}
			}
			public string Value { get => JsonTypePO.GetValue(Node.JsonValue); }
		}
		/// <summary>
		/// Refers to an array slot by position, so Item reads Parent[Index] on every access and
		/// shows whatever element currently sits at that index.
		/// </summary>
		public class JsonItemPO : DummyPersistentObject
		{
			public JsonArray Parent { get; set; }
			public int Index { get; set; }
			public JsonItemPO(JsonArray parent, int index) { this.Parent = parent; this.Index = index; }

			public JsonBase Item
			{
				get => Parent[Index];
				set => Parent[Index] = value;
			}
			public List<JsonTypePO> AvailableTypes { get => JsonTypePO.Types; }
			public JsonTypePO Type
			{
				get => JsonTypePO.GetType(Item);
				set
				{
					// As in JsonNodePO, the slot gets a fresh empty value of the chosen kind. A
					// value that is none of the six instances changes nothing.
					if (value == JsonTypePO.JtObject)
						Item = new JsonObject();
					else if (value == JsonTypePO.JtArray)
						Item = new JsonArray();
					else if (value == JsonTypePO.JtString)
						Item = new JsonString("");
					else if (value == JsonTypePO.JtNumber)
						Item = new JsonNumber();
					else if (value == JsonTypePO.JtBool)
						Item = new JsonBool();
					else if (value == JsonTypePO.JtNull)
						Item = new JsonNull();
				}
			}
			public string Value { get => JsonTypePO.GetValue(Item); }
		}

		private JsonObject _Root { get; set; }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public JsonObject Root
		{
			get => _Root;
			// Both stacks are reset before Selected is assigned, because the Selected setter
			// builds the path text from _PathStr.
			set { this._Root = value; _PathToRoot = new(); _PathStr = new(); this.Selected = value; }
		}

		/// <summary>
		/// Pushed and popped in pairs, so both stacks always have the same count, one entry per
		/// level below the root.
		/// </summary>
		private Stack<string> _PathStr { get; set; } = new();
		private Stack<JsonBase> _PathToRoot { get; set; } = new();
		private JsonBase _Selected { get; set; }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public JsonBase Selected
		{
			get => _Selected;
			// A Stack enumerates newest first, so Reverse restores root-to-leaf order: pushing "a"
			// and then "0" shows "/a/0".
			set { _Selected = value; pathTextBoxX.Text = "/" + String.Join<string>("/", _PathStr.Reverse()); InitContext(); }
		}

		/// <summary>
		/// Each level loads only one wrapper type into the grid. The handlers test Node first and
		/// then Item to decide whether the current level is an object or an array.
		/// </summary>
		private JsonNodePO Node
		{
			get => dgv.GetSelectedObject<JsonNodePO>();
			set => dgv.SelectObject(value);
		}
		private JsonItemPO Item
		{
			get => dgv.GetSelectedObject<JsonItemPO>();
			set => dgv.SelectObject(value);
		}

		public string PropertyName { get; set; }
		public string PropertyDescription { get; set; }
		public bool ReadOnly { get; set; }
		/// <summary>
		/// Stays false while no copy has been taken, that is before Init or when Root is null.
		/// Otherwise it compares Root to the copy through JsonObject.Equals.
		/// </summary>
		public bool IsDirty { get => !(_InitObject?.Equals(Root) ?? true); }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string DiffString { get => ""; }

		string IDataMapper.Name
		{
			get => this.Name;
			set => this.Name = value;
		}

		public JsonExplorer()
		{
			InitializeComponent();
		}

		JsonObject _InitObject { get; set; }
		public void Init(PanDataPanel owner, IPersistent obj)
		{
			if (PropertyName != null && obj != null)
			{
				// The cast throws if the property holds anything other than a JsonObject. With no
				// property name or record, the previous Root stays. Root is edited in place, so
				// _InitObject keeps a copy of the content as it was read, for IsDirty.
				this.Root = (JsonObject)ClassTools.Resolve(obj, PropertyName);
				_InitObject = Root == null ? null : new JsonObject(Root.JsonString);
			}
		}
		/// <summary>
		/// Root is the instance that was edited in place, so writing it back carries all changes
		/// made in the grid.
		/// </summary>
		public void Apply(IPersistent obj)
		{
			ClassTools.SetProperty(obj, PropertyName, this.Root);
			_JsonChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Rebuilds the grid for the current level. Object members become Name/Typ/Wert rows, and
		/// array elements become Index/Typ/Wert rows numbered from 0. The double-click handler
		/// matches on the "Wert" header text. If Selected is neither an object nor an array, the
		/// grid is not reloaded.
		/// </summary>
		public void InitContext()
		{
			JsonBase obj = Selected;
			if (obj is JsonObject jo)
			{
				dgv.SetData(null, from n in jo.BaseElements select new JsonNodePO(n),
					n => new Dictionary<object, PanColumnInfo>()
					{
						{n.Key, "Name"},
						{n.Type, new PanComboBoxColumnInfo("Typ", JsonTypePO.Types, true)},
						{n.Value, "Wert"}
					});
			}
			else if (obj is JsonArray ja)
			{
				List<JsonItemPO> list = new();
				// Only positions are kept, so each row looks up its element in the array when it
				// is read.
				int i = 0;
				foreach (JsonBase jb in ja.BaseElements)
				{
					list.Add(new JsonItemPO(ja, i));
					i++;
				}
				dgv.SetData(null, list, n => new Dictionary<object, PanColumnInfo>()
					{
						{n.Index, "Index"},
						{n.Type, new PanComboBoxColumnInfo("Typ", JsonTypePO.Types, true)},
						{n.Value, "Wert"}
					});
			}
			RefreshButtons();
		}
		public void RefreshButtons()
		{
			// upButtonItem_Click pops without checking, so it depends on this button being
			// disabled at the root.
			upButtonItem.Enabled = _PathToRoot.Count > 0;
			deleteButtonItem.Enabled = Node != null || Item != null;
		}

		/// <summary>
		/// Acts only on a "Wert" cell in a data row. For a container it records the current level
		/// and its key or index, then steps in. For a scalar it opens a prompt, and a null answer
		/// leaves the value unchanged and raises no event.
		/// </summary>
		private void dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			JsonNodePO selectedNodePO = this.Node;
			JsonItemPO selectedItemPO = this.Item;
			if (e.RowIndex >= 0 && selectedNodePO != null)
			{
				// A negative column index, such as the row header, leaves cell null and nothing
				// happens.
				var cell = e.ColumnIndex >= 0 ? dgv[e.ColumnIndex, e.RowIndex] : null;
				if (cell?.OwningColumn.HeaderText == "Wert")
				{
					if (selectedNodePO.Node.JsonValue is JsonObject jo)
					{
						_PathToRoot.Push(Selected);
						_PathStr.Push(selectedNodePO.Key.ToString());
						Selected = jo;
					}
					else if (selectedNodePO.Node.JsonValue is JsonArray ja)
					{
						_PathToRoot.Push(Selected);
						_PathStr.Push(selectedNodePO.Key.ToString());
						Selected = ja;
					}
					else if (selectedNodePO.Node.JsonValue is JsonString jstr)
					{
						string val = Globals.GetNote(selectedNodePO.Key, jstr.Value);
						if (val != null)
						{
							jstr.Value = val;
							dgv.RefreshRow(selectedNodePO);
							_JsonChanged?.Invoke(this, EventArgs.Empty);
						}
					}
					else if (selectedNodePO.Node.JsonValue is JsonNumber jn)
					{
						string val = Globals.GetString(selectedNodePO.Key, jn.Number.ToString(), true);
						if (val != null)
						{
							// The text is parsed with the current culture. Input that does not
							// parse leaves the number unchanged and raises no event.
							if (decimal.TryParse(val, out decimal newVal))
							{
								jn.Number = newVal;
								dgv.RefreshRow(selectedNodePO);
								_JsonChanged?.Invoke(this, EventArgs.Empty);
							}
						}
					}
					else if (selectedNodePO.Node.JsonValue is JsonBool jbool)
					{
						// There is no cancel path here: the answer is always stored, the row
						// refreshed and JsonChanged raised.
						jbool.Value = Globals.Ask(selectedNodePO.Key, "Aktiv?", "Yes", "No");
						dgv.RefreshRow(selectedNodePO);
						_JsonChanged?.Invoke(this, EventArgs.Empty);
					}
				}
			}
			else if (e.RowIndex >= 0 && selectedItemPO != null)
			{
				// Same handling as for object members, except that the array index, as text,
				// serves as the path segment and the prompt title.
				var cell = e.ColumnIndex >= 0 ? dgv[e.ColumnIndex, e.RowIndex] : null;
				if (cell?.OwningColumn.HeaderText == "Wert")
				{
					if (selectedItemPO.Item is JsonObject jo)
					{
						_PathToRoot.Push(Selected);
						_PathStr.Push(selectedItemPO.Index.ToString());
						Selected = jo;
					}
					else if (selectedItemPO.Item is JsonArray ja)
					{
						_PathToRoot.Push(Selected);
						_PathStr.Push(selectedItemPO.Index.ToString());
						Selected = ja;
					}
					else if (selectedItemPO.Item is JsonString jstr)
					{
						string val = Globals.GetNote(selectedItemPO.Index.ToString(), jstr.Value);
						if (val != null)
						{
							jstr.Value = val;
							dgv.RefreshRow(selectedItemPO);
							_JsonChanged?.Invoke(this, EventArgs.Empty);
						}
					}
					else if (selectedItemPO.Item is JsonNumber jn)
					{
						string val = Globals.GetString(selectedItemPO.Index.ToString(), jn.Number.ToString(), true);
						if (val != null)
						{
							if (decimal.TryParse(val, out decimal newVal))
							{
								jn.Number = newVal;
								dgv.RefreshRow(selectedItemPO);
								_JsonChanged?.Invoke(this, EventArgs.Empty);
							}
						}
					}
					else if (selectedItemPO.Item is JsonBool jbool)
					{
						jbool.Value = Globals.Ask(selectedItemPO.Index.ToString(), "Aktiv?", "Yes", "No");
						dgv.RefreshRow(selectedItemPO);
						_JsonChanged?.Invoke(this, EventArgs.Empty);
					}
				}
			}
			
		}

		/// <summary>
		/// The grid saves after each cell edit, for example a Type change in the combo. Refreshing
		/// the row updates the Wert text. Only object-member rows are handled here.
		/// </summary>
		private void dgv_AfterSave(object o, EventArgs e)
		{
			JsonNodePO selectedNodePO = Node;
			if (selectedNodePO != null)
			{
				dgv.RefreshRow(selectedNodePO);

				_JsonChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		private void addButtonItem_Click(object sender, EventArgs e)
		{
			JsonObject jo = Selected as JsonObject;
			if (jo != null)
			{
				// A blank or whitespace-only name adds nothing, and an existing name only shows a
				// warning.
				string name = Globals.GetString("Name", "");

				if (!String.IsNullOrWhiteSpace(name))
				{
					if (!jo[name].Exists)
					{
						jo[name] = "";
						// The indexer stores only an empty string, so the new node is looked up by
						// key to wrap it in a row.
						dgv.Add(new JsonNodePO(jo.BaseElements.First(n => n.Key == name)), true);
						_JsonChanged?.Invoke(this, EventArgs.Empty);
					}
					else
					{
						Globals.Warn($"Der Wert '{name}' existiert bereits!");
					}
				}
			}
			else
			{
				JsonArray ja = Selected as JsonArray;
				if (ja != null)
				{
					// Appends to the end, so after the append the new element's index is Length -
					// 1.
					ja[JsonArray.New] = "";
					dgv.Add(new JsonItemPO(ja, ja.Length - 1), true);
					_JsonChanged?.Invoke(this, EventArgs.Empty);
				}
			}

		}
		/// <summary>
		/// After removing by key or index, the whole grid is rebuilt so that the remaining array
		/// rows get their new consecutive indices.
		/// </summary>
		private void deleteButtonItem_Click(object sender, EventArgs e)
		{
			if (Node != null)
			{
				(Selected as JsonObject).RemoveNode(Node.Key);
				InitContext();
				_JsonChanged?.Invoke(this, EventArgs.Empty);
			}
			else if (Item != null)
			{
				(Selected as JsonArray).RemoveAt(Item.Index);
				InitContext();
				_JsonChanged?.Invoke(this, EventArgs.Empty);
			}

		}

		private void dgv_SelectedObjectChanged(object o, EventArgs e)
		{
			RefreshButtons();
		}

		private void upButtonItem_Click(object sender, EventArgs e)
		{
			// _PathStr is popped before Selected is set, because the setter builds the path text
			// from it and would otherwise still show the child's segment.
			_PathStr.Pop();
			Selected = _PathToRoot.Pop();
		}
		
		/// <summary>
		/// The delegate is kept private so this class can raise JsonChanged through
		/// _JsonChanged?.Invoke.
		/// </summary>
		private EventHandler _JsonChanged { get; set; }
		public event EventHandler JsonChanged
		{
			add
			{
				this._JsonChanged += value;
			}
			remove
			{
				this._JsonChanged -= value;
			}
		}
	}
}
