/*
 * Two pickers that edit one property of a persistent object: a tree-shaped combo and a flat combo
 * box. Both follow the same cycle. Init reads the named property and records its starting value,
 * IsDirty and DiffString compare that value with the current selection, and Apply writes the
 * selection back to an object. The tree picker also loads its candidate list and can add a blank
 * item that stands for null. It nests nodes by the key fields named in ParentFieldNames.
 * RefreshData drops the cached list and runs Init again on the last object.
 */
namespace Valtevel.Gui.Controls
{
  using System;
  using System.Linq;
  using System.Collections;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Reflection;
  using System.Windows.Forms;
  using DevComponents.AdvTree;
  using DevComponents.DotNetBar.Controls;
  using Valtevel.Core.Data;
  using Valtevel.Core.Tools;
  using Valtevel.Gui.Forms;
  using Valtevel.Tools;

  /// <summary>
  /// Tree node that carries the object it represents; its text is that object's ToString, or empty
  /// for null.
  /// </summary>
  public class PanComboTreeNode : Node
  {
    public object Value { get; set; }

    public PanComboTreeNode(object obj)
    {
      Value = obj;
      Text = obj == null ? "" : obj.ToString();
    }
  }

  public class PanComboTree: ComboTree, IDataMapper
  {
    [Category("Data Mapping")]
    public string PropertyLabel { get; set; }

    [Category("Data Mapping")]
    public string PropertyName { get; set; }

    [Category("Data Mapping")]
    public string PropertyDescription { get; set; }

    [Category("Data Mapping")]
    [DefaultValue("")]
    public string LookupDataManager { get; set; }

    [Category("Data Mapping")]
    [DefaultValue("")]
    public string LookupFilter { get; set; }

    [Category("Data Mapping")]
    [DefaultValue("")]
    public string LookupOrderBy { get; set; }

    [Category("Data Mapping")]
    [DefaultValue("")]
    public string LookupProperty { get; set; }

    [Category("Data Mapping")]
    [DefaultValue("")]
    public bool ReadOnly
    {
      get { return m_ReadOnly; }
      // Setting ReadOnly also flips Enabled, so a read-only picker cannot be opened at all.
      set 
      { 
        m_ReadOnly = value; 
        Enabled = !value;
      }
    }

    private IPersistent m_Obj;

    [Browsable(false)]
    public PanDataPanel Owner { get; set; } = null;

    [Browsable(false)]
    public bool IsDirty
    {
      get
      {
        // If nothing was selected at Init, any selection counts as a change; otherwise the current
        // node is compared with the node recorded at Init.
        return m_InitialNode == null ? SelectedNode != null : !m_InitialNode.Equals(SelectedNode);
      }
    }

    [Browsable(false)]
    public string DiffString
    {
      get 
      { 
        // Builds one HTML table row: the label (or PropertyName when no label is set), the value
        // at Init, then the current SelectedValue.
        return "<tr><th>" + (!string.IsNullOrEmpty(PropertyLabel) ? PropertyLabel : PropertyName) + "</th><td>" + m_InitialValue + "</td><td>" + SelectedValue + "</td></tr>";
      }
    }

    [Category("Data Mapping")]
    public bool IsNullable { get; set; } = true;

    private DevComponents.AdvTree.Node m_InitialNode = null;
    private object m_InitialValue = null;
    private object m_NullItem = null;
    private bool m_ReadOnly = false;
    private bool _passiveScrolling = true;

    public bool PassiveScrolling
    {
      get
      {
        return _passiveScrolling;
      }
      set
      { 
        MouseEventHandler handler = (object o, MouseEventArgs e) =>
        {
          if (!this.Focused) ((HandledMouseEventArgs)e).Handled = true;
        };

        // With value false, wheel events are marked handled while the control lacks focus, so
        // scrolling a form over it does not change the selection.
        if (!value) { this.MouseWheel += handler; } else { this.MouseWheel -= handler; }
        _passiveScrolling = value;

      }
    }

    /// <summary>
    /// Candidate list cached between Init calls; it is rebuilt only when LookupProperty is set or
    /// after RefreshData clears it.
    /// </summary>
    public IList Values { get; set; } = null;
    public Dictionary<object, Node> Value2Node { get; set; } = null;
    /// <summary>
    /// Holds an item that was appended only because the current value was missing from the list, so
    /// a later Init can take it out again.
    /// </summary>
    public object _toRemove = null;


    public PanComboTree()
      : base()
    {
      IsNullable = false;
    }

    public object SelectedItem
    {
      get { return (SelectedNode == null) ? null : ((PanComboTreeNode)SelectedNode).Value; }
      set 
      { 
        // Every node in the tree is scanned, and the first node whose Value is the same reference
        // wins, or whose DataKey is. If nothing matches, the previous selection stays.
        foreach (Node n in ControlTools.GetAllNodes(AdvTree))
        {
          PanComboTreeNode pn = n as PanComboTreeNode;

          if (pn != null && pn.Value == value) 
          { 
            SelectedNode = n; 
            break; 
          }
          else if (value != null && n.DataKey == value)
          {
            SelectedNode = n;
            break;
          }
        }
      }
    }

    public void Init(PanDataPanel owner, IPersistent obj)
    {
      Init(owner, obj, true);
    }

    /// <summary>
    /// Loads the candidates, builds the tree and records the starting state. With setValue false
    /// the current selection is kept, but it is still recorded as the starting state.
    /// </summary>
    public void Init(PanDataPanel owner, IPersistent obj, bool setValue)
    {
      Owner = owner;

      if (obj != null && !string.IsNullOrEmpty(PropertyName))
      {
        try
        {
          PropertyInfo pi = obj.GetType().ResolveProperty(PropertyName);
          object propertyObj = obj.Resolve(PropertyName);
          string filter = LookupFilter;
          Type obj_type = obj.GetType();
          PersistentType ptype = PersistentObject.Types[obj_type];

          // A lookup property supplies the list straight from the edited object on every call, and
          // no blank item is added in this case.
          if (!string.IsNullOrEmpty(LookupProperty))
          {
            Values = new List<object>();
            IEnumerable en = (IEnumerable)obj.Resolve(LookupProperty);
            if (en != null) { foreach (object o in en) { Values.Add(o); } }
          }
          else if (Values == null)
          {
            // Source order: explicit LookupDataManager, then the current value's own manager, then
            // the manager of the property's database reference, then the object's manager. Each is
            // queried with GetOrdered for the property type, filter and ordering.
            if (!string.IsNullOrEmpty(LookupDataManager))
            {
              Values = (IList)(DataManager.GetInstance(LookupDataManager)).GenericInvoke("GetOrdered", pi.PropertyType, filter, LookupOrderBy);
            }
            else if (propertyObj is IPersistent)
            {
              Values = (IList)((IPersistent)propertyObj).DataManager.GenericInvoke("GetOrdered", pi.PropertyType, filter, LookupOrderBy);
            }
            else if (ptype.DbReferences.ContainsKey(pi) && ptype.DbReferences[pi].DataManager != null)
            {
              DataManager foreign_dm = DataManager.GetInstance(ptype.DbReferences[pi].DataManager);
              Values = (IList)foreign_dm.GenericInvoke("GetOrdered", pi.PropertyType, filter, LookupOrderBy);
            }
            else
            {
              Values = (IList)obj.DataManager.GenericInvoke("GetOrdered", pi.PropertyType, filter, LookupOrderBy);
            }
            if (IsNullable)
            {
              // The blank item is a new instance of the list's element type, created once and
              // reused. A null property value is mapped to it so the blank row is shown selected.
              if (m_NullItem == null)
              {
                Type tp = Values.GetType().GetGenericType(0);
                m_NullItem = tp.NewInstance();
                if (!string.IsNullOrEmpty(LookupDataManager))
                {
                  ((IPersistent)m_NullItem).DataManager = DataManager.GetInstance(LookupDataManager);
                }
              }
              Values.Insert(0, m_NullItem);
              if (propertyObj == null) { propertyObj = m_NullItem; }
            }
          }

          // Once the edited value differs from the extra item appended earlier, that item is
          // dropped, and DataSource is reset.
          if (_toRemove != null && _toRemove != propertyObj)
          {
            Values.Remove(_toRemove);
            _toRemove = null;
            DataSource = null;
          }

          // A current value missing from the list, for example one excluded by LookupFilter, is
          // appended so it can still be displayed and selected.
          if (setValue && propertyObj != null && !Values.Contains(propertyObj))
          {
            Values.Add(propertyObj);
            _toRemove = propertyObj;
            DataSource = null;
          }

          Nodes.Clear();
          try
          {
            Dictionary<object, PanComboTreeNode> all = new Dictionary<object, PanComboTreeNode>(); 
            // The first field gives each item's key and the second its parent's key. For
            // "Id,ParentId", an item whose ParentId equals another item's Id becomes that item's
            // child.
            string[] parentFields = ParentFieldNames.Split(',');
            foreach (object o in Values)
            {
              PanComboTreeNode pn = new PanComboTreeNode(o);
              object key = o.Resolve(parentFields[0]);
              Nodes.Add(pn);
              // Items sharing a key overwrite each other here, so only the last one can receive
              // children, though all stay in the top-level list.
              all[key] = pn;
            }

            // A node whose parent key matches another item is moved under that item, and every
            // node is expanded. If any of this throws, the catch below keeps the nodes built so
            // far.
            foreach (PanComboTreeNode n in all.Values)
            {
              object parentKey = n.Value.Resolve(parentFields[1]);
              if (parentKey != null && all.ContainsKey(parentKey))
              {
                n.Remove();
                all[parentKey].Nodes.Add(n);
              }
              n.Expand();
            }
          }
          catch
          {
          }

          m_InitialValue = propertyObj;
          if (setValue)
          {
            SelectedItem = propertyObj;
            // The starting value is re-read from the selection, so it reflects the node actually
            // chosen, or whatever stayed selected if no node matched.
            m_InitialValue = SelectedItem;
          }
          m_InitialNode = SelectedNode;

          if (!string.IsNullOrEmpty(LookupProperty))
          {
            // With a lookup property, an empty list also disables the picker.
            Enabled = !ReadOnly && Values.Count > 0;
          }
          else
          {
            Enabled = !ReadOnly;
          }
        }
        catch (Exception e)
        {
          ErrorForm.ShowError("Unable to init PanTextBox property " + PropertyName, e);
        }
      }

      m_Obj = obj;
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
      base.OnKeyDown(e);

      // These keys clear the selection, and Apply then writes null to the property.
      if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
      {
        SelectedNode = null;
      }
    }

    public void RefreshData()
    {
      Values = null;
      // The panel passed here is found by walking up the parents, not the Owner given to the
      // previous Init.
      Init(this.DataPanel, m_Obj);
    }

    public void Apply(IPersistent obj)
    {
      object selectedObj = SelectedItem;
      if (!string.IsNullOrEmpty(PropertyName) && obj != null)
      {
        // The blank item is translated back to null so it is never stored in the property.
        if (selectedObj == m_NullItem)
        {
          obj.SetProperty(PropertyName, null);
        }
        else
        {
          obj.SetProperty(PropertyName, selectedObj);
        }
      }
    }

    public PanDataPanel DataPanel
    {
      get
      {
        Control parent = Parent;
        // Climbs the parent chain to the nearest PanDataPanel and returns null when there is none.
        while (!(parent is PanDataPanel) && parent != null)
        {
          parent = parent.Parent;
        }

        return parent is PanDataPanel ? (PanDataPanel)parent : null;
      }
    }

    string IDataMapper.Name 
    { 
      get { return this.Name; } 
      set { this.Name = value; } 
    }
  }

  public class PanObjectComboBox : ComboBoxEx, IDataMapper
  {
    private object InitialValue { get; set; }
    private IPersistent ActiveObj { get; set; } = null;

    public PanObjectComboBox() { }

    [Category("Data Mapping")]
    public string PropertyLabel { get; set; }

    [Category("Data Mapping")]
    public string PropertyName { get; set; }

    [Category("Data Mapping")]
    public string PropertyDescription { get; set; }

    [Category("Data Mapping")]
    public string NumberFormat { get; set; }

    [Category("Data Mapping")]
    public string MinValue { get; set; }

    [Category("Data Mapping")]
    public string MaxValue { get; set; }

    [Browsable(false)]
    public PanDataPanel Owner { get; set; } = null;

    [Category("Data Mapping")]
    public bool ReadOnly { get; set; } = false;

    [Browsable(false)]
    public bool IsDirty { get { return (InitialValue == null || !InitialValue.Equals(SelectedValue)) && InitialValue != SelectedValue; } }

    [Browsable(false)]
    public string DiffString { get { return "<tr><th>" + (!string.IsNullOrEmpty(PropertyLabel) ? PropertyLabel : PropertyName) + "</th><td>" + InitialValue + "</td><td>" + SelectedValue + "</td></tr>"; } }

    public void Init(PanDataPanel owner, IPersistent obj)
    {
      Owner = owner;

      // Without an object or a property name the box is cleared and disabled instead of bound.
      if (obj != null && this.PropertyName != "" && this.PropertyName != null)
      {
        try
        {
          object value = obj.Resolve(PropertyName);

          InitialValue = value;
          SelectedItem = value;
        }
        catch (Exception e)
        {
          ErrorForm.ShowError("Unable to init PanTextBox property " + PropertyName, e);
        }

        Enabled = !this.ReadOnly;
      }
      else
      {
        this.Text = "";
        this.Enabled = false;
      }

      ActiveObj = obj;
    }

    public bool Validate()
    {
      // Always passes, so Apply is governed only by the change test.
      return true;
    }

    public void Apply(IPersistent obj)
    {
      if (obj != null && this.PropertyName != "" && this.PropertyName != null)
      {
        // SelectedItem is written only when SelectedValue is a different reference from the value
        // read at Init.
        if (Validate() && this.SelectedValue != InitialValue)
        {
          obj.SetProperty(PropertyName, this.SelectedItem);
        }
      }
    }
     
    string IDataMapper.Name 
    { 
      get { return this.Name; } 
      set { this.Name = value; } 
    }
  }
}
