/*
 * Holds one persistent object and coordinates the IDataMapper controls inside it, apart from those
 * inside nested PanDataPanels. Assigning PersistentObject can first ask whether to save pending
 * edits, then stores the object and calls Init on every mapper. IsDirty combines the object's
 * state with each mapper's own dirty check. Save applies the mapper values, then saves referenced
 * objects, the object itself, the items of list-bound properties and the grids, in that order. It
 * then reloads the object, raises AfterSave and calls Init on the mappers again so their snapshots
 * match what was saved. DifferencesHtml renders the pending changes as an HTML table.
 */
using Valtevel.Core;
using Valtevel.Core.Data;
using Valtevel.Gui.Forms;
using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls
{
    [System.Drawing.ToolboxBitmap(typeof(Panel))]
    public class PanDataPanel : PanPanel
    {

        #region Fields
        private IPersistent m_PersistentObject = null;
        /// <summary>
        /// Created lazily when the first non-null object is assigned, and kept for later objects.
        /// </summary>
        private PanToolTip m_ToolTips = null;
        #endregion

        #region AutoSave
        [System.ComponentModel.Category("Persistent Object")]
        [System.ComponentModel.DefaultValue(AutoSaveMode.AskIfEdited)]
        public AutoSaveMode AutoSave { get; set; } = AutoSaveMode.AskIfEdited;
        #endregion

        #region AfterSave
        [System.ComponentModel.Category("Persistent Object")]
        public event DataEventHandler AfterSave;
        public delegate void AskIfDirtyEventHandler(IPersistent obj);
        #endregion

        #region AutoSaveMethod
        /// <summary>
        /// Used only by the PersistentObject setter when the user agrees to save. Direct calls to
        /// Save and OnLeave autosaves are not routed through it.
        /// </summary>
        [System.ComponentModel.Category("Persistent Object")]
        [System.ComponentModel.Description("If set, the given event will be raised instead of PanDataPanel.Save()")]
        public event DataEventHandler AutoSaveMethod;
        #endregion

        #region ReadOnly
        [Category("Persistent Object")]
        [DefaultValue(false)]
        [Obsolete("Das machen wir doch lieber über die Enabled Property!")]
        public bool ReadOnly { get; set; } 
        #endregion

        #region Constructor
        public PanDataPanel()
            : base()
        {
        }
        #endregion

        #region PersistentObject
        [Category("Persistent Object")]
        [Description("Called after the object changed")]
        public event DataEventHandler ObjectChanged;


        public delegate void DataEventHandler(object o, EventArgs e);
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IPersistent PersistentObject
        {
            get
            {
                return m_PersistentObject;
            }

            set
            {
                // The prompt appears only in the two Ask modes, only when something is dirty, and
                // only when a different instance is assigned. Reassigning the same instance skips
                // the prompt but still runs InitObject below, which reloads the controls from the
                // object.
                if ((AutoSave == AutoSaveMode.AskIfDirty || AutoSave == AutoSaveMode.AskIfEdited) && IsDirty && !object.ReferenceEquals(m_PersistentObject, value))
                {
                    // The message names the outgoing object, because m_PersistentObject has not
                    // been replaced yet.
                    var msg = Globals.Translator.Translate("Das Objekt <strong>${obj}</strong> enthält Änderungen. Sollen diese gespeichert werden?", new Dictionary<string, object>() { { "obj", m_PersistentObject } });
                    if (AskIfDirtyForm.Ask(this, msg))
                    {
                        if (AutoSaveMethod != null)
                        {
                            AutoSaveMethod(this, new EventArgs());
                        }
                        else
                        {
                            Save();
                        }
                    }
                    else
                    {
                        // Declining reloads the controls from the outgoing object without applying
                        // their values to it, so the edits are dropped.
                        Reset();
                    }
                }
                // Computed before the field is overwritten; it decides whether ObjectChanged is
                // raised.
                bool changed = !object.ReferenceEquals(m_PersistentObject, value);
                m_PersistentObject = value;
                if (value != null)
                {
                    if (m_ToolTips == null)
                    {
                        m_ToolTips = new PanToolTip(this);
                    }
                }
                // Also runs for null, which disables the non-ReadOnly direct child mappers.
                InitObject();
                if (changed)
                {
                    ObjectChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
        [Browsable(false)]
        public DataManager DataManager
        {
            get
            {
                return (PersistentObject == null ? null : PersistentObject.DataManager);
            }
            set
            {
                // Without an object the assigned manager is dropped, and the getter returns null.
                if (PersistentObject != null)
                {
                    PersistentObject.DataManager = value;
                }
            }
        }
        [Browsable(false)]
        public bool ForceSave { get; set; }
        [Browsable(false)]
        public List<IDataMapper> DataMappings
        {
            get
            {
                // Rebuilt on every access by walking the control tree, so controls added at
                // runtime are found. Mappers without a PropertyName are left out.
                List<IDataMapper> mappings = new List<IDataMapper>();
                foreach (Control c in GetAllControls(this))
                {
                    if (c is IDataMapper mapper && !string.IsNullOrEmpty(mapper.PropertyName))
                    {
                        mappings.Add(mapper);
                    }
                }

                return mappings;
            }
        }

        #endregion

        #region DifferencesHtml()

        /// <summary>
        /// Die Unterschiede zwischen der DB und dem angezeigten Formular wird als Html String zurückgegeben
        /// </summary>
        public string DifferencesHtml
        {
            get
            {
                string html = "";
                string differences = "";
                // Collects the DiffString rows of every dirty mapper.
                if (m_PersistentObject != null)
                {
                    foreach (IDataMapper map in DataMappings)
                    {
                        if (map.PropertyName != null && map.PropertyName != "" && map.IsDirty)
                        {
                            differences += map.DiffString;
                        }
                    }
                }
                // An object not yet persisted shows only a heading. A persisted one shows either a
                // no-changes text or a table with one row per dirty mapper, under the headers
                // Feld, Vorher and Nachher.
                if (!PersistentObject.IsPersistent)
                {
                    html += "<h4>Neuanlage: " + PersistentObject.ToString() + "</h4>";
                }
                else if (differences == "")
                {
                    html += "Keine Änderungen vorhanden";
                }
                else
                {
                    string style = @"<style>
  table { border: 0; border-collapse: collapse; }
  th { text-align: left; padding: 2px 8px; border: 1px solid #000; }
  td { padding: 2px 8px; border: 1px solid #000; }
</style>";
                    html += style;
                    html += "<table>";
                    html += "<thead>";
                    html += "<tr><th>Feld</th><th>Vorher</th><th>Nachher</th></tr>";
                    html += "</thead>";
                    html += "<tbody>";
                    html += differences;
                    html += "</tbody>";
                    html += "</table>";
                }
                return html;
            }
        }
        #endregion

        #region Methods

        //Clear Focus
        public new void ClearFocus()
        {
            this.Focus();
        }

        public bool IsDirty
        {
            get
            {
                bool result = false;

                // A deleted object, or no object at all, is never dirty.
                if (this.PersistentObject != null && !this.PersistentObject.Deleted)
                {
                    if (!m_PersistentObject.IsPersistent)
                    { // In diesem Fall nur prüfen, ob eine Property angegeben wurde, da somit wahrscheinlich Eingaben gemacht wurden
                        // This makes switching away from a new, unsaved object always prompt in
                        // the Ask modes, even if nothing was typed.
                        result = true;
                    }
                    else if (this.AutoSave == AutoSaveMode.AskIfDirty && m_PersistentObject.IsDirty)
                    { // Hier die Änderungen direkt prüfen, da alle Controls (CheckBox, Label) etc. PropertyChanged unterstützen
                        result = true;
                    }
                    else
                    {
                        if (m_PersistentObject != null)
                        {
                            //Jetzt prüfen, ob die PropertyName-Controls geändert wurden
                            foreach (IDataMapper map in this.DataMappings)
                            {
                                if (map.PropertyName != null && map.PropertyName != "" && map.IsDirty)
                                {
                                    result = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// OnInitObject runs first, then every mapper reloads, then the Enabled state of direct
        /// children is adjusted.
        /// </summary>
        public void InitObject()
        {
            OnInitObject();
            //Init child controls
            foreach (IDataMapper child in this.DataMappings)
            {
                child.Init(this, this.PersistentObject);
            }
            //Check ReadOnly for all Controls
            foreach (Control c in this.Controls)
            {
                IDataMapper m = c as IDataMapper;
                if (m != null && !m.ReadOnly)
                {
                    c.Enabled = (this.PersistentObject != null);
                }
            }
        }

        /// <summary>
        /// Überschreiben, falls hier noch Anpassungen o.Ä. gemacht werden sollen
        /// </summary>
        public virtual void OnInitObject() { }
        public void Apply()
        {
            if (this.m_PersistentObject != null)
            {
                // ReadOnly mappers are skipped, so their properties are never written. Without an
                // object nothing is applied.
                foreach (IDataMapper map in this.DataMappings.Where(m => !m.ReadOnly))
                {
                    map.Apply(this.m_PersistentObject);
                }
            }
        }
        public void Reset()
        {
            // Reloads every control from the object's current values, which discards edits not yet
            // applied.
            InitObject();
        }
        public void RefreshData()
        {
            try
            {
                if (this.PersistentObject != null)
                {
                    // Reloads the object from storage before the controls are filled again.
                    this.PersistentObject.Refresh(true);
                }
                InitObject();
                this.Reset();
            }
            catch (Exception ex)
            {
                Forms.ErrorForm.ShowError("Fehler beim Aktualisieren!", ex);
            }
        }
        public List<IPersistent> References
        {
            get
            {
                //All References in mapped properties
                List<string> properties = new List<string>();
                List<IPersistent> references = new List<IPersistent>();
                foreach (IDataMapper map in this.DataMappings)
                {
                    if (!String.IsNullOrEmpty(map.PropertyName))
                    {
                        // Keeps every path segment except the last, which gives the object that
                        // owns the bound property. Example: "Customer.Address.City" gives
                        // "Customer.Address". "Name" gives "", which is skipped.
                        string[] parts = map.PropertyName.Split('.');
                        string property = "";
                        int counter = 1;
                        foreach (string p in parts)
                        {
                            if (counter < parts.Length)
                            {
                                property += (property == "" ? "" : ".") + p;
                            }
                            counter++;
                        }
                        // Duplicate paths are dropped, and so are duplicate resolved objects
                        // below, so each reference is saved once.
                        if (property != "" && !properties.Contains(property))
                        {
                            properties.Add(property);
                        }
                    }
                }
                foreach (string property in properties)
                {
                    object o = ClassTools.Resolve(m_PersistentObject, property);
                    if (o is IPersistent && !references.Contains(o))
                    {
                        references.Add((IPersistent)o);
                    }
                }
                return references;
            }
        }

        /// <summary>
        /// Die im Formular eingestellten PanDataGridViews
        /// </summary>
        public List<PanDataGridView> DataGridViews
        {
            get
            {
                List<PanDataGridView> grids = new List<PanDataGridView>();
                foreach (IDataMapper map in this.DataMappings)
                {
                    if (map is PanDataGridView grid)
                    {
                        grids.Add(grid);
                    }
                }
                return grids;
            }
        }
        public List<List<IPersistent>> Lists
        {
            get
            {
                //All lists in mapped properties
                List<string> properties = new List<string>();
                List<List<IPersistent>> lists = new List<List<IPersistent>>();
                foreach (IDataMapper map in this.DataMappings)
                {
                    // Only mappers that implement IListDataMapper contribute, using their full
                    // property path.
                    if (!String.IsNullOrEmpty(map.PropertyName) && map is IListDataMapper)
                    {
                        properties.Add(map.PropertyName);
                    }
                }
                foreach (string property in properties)
                {
                    List<IPersistent> list = new List<IPersistent>();
                    // A list is added even when the resolved value is null or not enumerable; it
                    // then stays empty. Items that are not IPersistent are skipped.
                    lists.Add(list);
                    object o = ClassTools.Resolve(m_PersistentObject, property);
                    if (o is System.Collections.IEnumerable enumerable)
                    {
                        foreach (object i in enumerable)
                        {
                            if (i is IPersistent)
                            {
                                list.Add((IPersistent)i);
                            }
                        }
                    }
                }
                return lists;
            }
        }
        public void Save(bool forceSave = false)
        {
            // Nothing happens without an object, or while the panel is disabled unless ForceSave
            // is set.
            if (this.PersistentObject != null && (this.Enabled || this.ForceSave))
            {
                if (this.IsDirty || this.ForceSave)
                {
                    // The flag is cleared before any work is done, so it is used up even if a save
                    // below throws.
                    this.ForceSave = false;
                    //Daten übertragen
                    this.Apply();
                     
                    //1. Referenzen speichern...
                    foreach (IPersistent p in this.References)
                    {
                        // Referenced objects are saved before the main object, so the main object
                        // is saved after the objects it points to.
                        p.Save();
                    }
                    m_PersistentObject.Save();

                    //Speichern auf Controls, die keine Properties unterstützen
                    List<List<IPersistent>> lists = this.Lists;
                    foreach (List<IPersistent> list in lists)
                    {
                        foreach (IPersistent p in list)
                        {
                            p.Save();
                        }
                    }

                    //Datalists
                    foreach (PanDataGridView grid in this.DataGridViews)
                    {
                        grid.Save();
                    }

                    //Alle Objekte von Externen veränderten DB-Werten neu laden
                    m_PersistentObject.Refresh(true);


                }
                else if (this.PersistentObject.IsDirty || forceSave)
                {
                    this.PersistentObject.Save();
                }


                // Raised whenever the first condition held, even if nothing needed saving.
                if (AfterSave != null)
                {
                    AfterSave(this, new System.EventArgs());
                }

                //Anzeigen --> vorher noch setzen, damit IsDirty nicht ausgelöst wird
                foreach (IDataMapper child in this.DataMappings)
                {
                    child.Init(this, this.PersistentObject);
                }
            }
        }
        /// <summary>
        /// Returns all controls (recursive) except all PanDataPanels and its Children
        /// </summary>
        public List<Control> GetAllControls(Control control)
        {
            List<Control> list = new List<Control>();
            foreach (Control child in control.Controls)
            {
                if (!(child is PanDataPanel))
                {
                    list.Add(child);
                    if (child.Controls.Count > 0)
                    {
                        list.AddRange(GetAllControls(child));
                    }
                }
            }
            return list;
        }
        #endregion
    }
}
