using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Newtonsoft.Json;
using Valtevel.Core.Model;

namespace Valtevel.Gui.Controls
{
    /// <summary>
    /// Named settings of one control for one user, kept as a JSON object in the value of one
    /// CfgProperty (type "Control", category "module.control", ident "Properties" or "View.x").
    /// Values are stored as invariant strings through their type converters.
    /// </summary>
    public class UserControlProperties
    {
        private readonly Dictionary<string, string> _values;

        public CfgProperty Property { get; private set; }

        public UserControlProperties(CfgProperty property)
        {
            Property = property;
            _values = null;
            if (!string.IsNullOrEmpty(property?.Value))
            {
                try { _values = JsonConvert.DeserializeObject<Dictionary<string, string>>(property.Value); }
                catch (JsonException) { }
            }
            _values = _values ?? new Dictionary<string, string>();
        }

        public object this[string name]
        {
            get { return _values.TryGetValue(name, out var v) ? v : null; }
            set { _values[name] = value == null ? null : TypeDescriptor.GetConverter(value.GetType()).ConvertToInvariantString(value); }
        }

        public bool Contains(string name) => _values.ContainsKey(name) && _values[name] != null;

        public T Get<T>(string name, T defaultValue = default(T))
        {
            if (!Contains(name)) return defaultValue;
            try { return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(_values[name]); }
            catch (Exception) { return defaultValue; }
        }

        public int GetInt(string name, int defaultValue = 0) => Get(name, defaultValue);
        public bool GetBool(string name, bool defaultValue = false) => Get(name, defaultValue);
        public string GetString(string name, string defaultValue = null) => Contains(name) ? _values[name] : defaultValue;
        public DateTime? GetDate(string name, DateTime? defaultValue = null) => Contains(name) ? Get<DateTime>(name, defaultValue ?? DateTime.MinValue) : defaultValue;

        public void SetBool(string name, bool? value) => this[name] = value;
        public void SetString(string name, string value) => _values[name] = value;
        public void SetDate(string name, DateTime? value) => this[name] = value;

        public void Remove(string name) => _values.Remove(name);

        /// <summary>
        /// Writes all values back; CfgProperty.Value saves itself on assignment.
        /// </summary>
        public void Save()
        {
            if (Property != null)
                Property.Value = JsonConvert.SerializeObject(_values);
        }
    }
}
