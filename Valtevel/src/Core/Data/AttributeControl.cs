/*
 * Defines a marker attribute for properties with two flags and an obsolete holder that pairs a
 * list of values with key and value field names. A bare attribute allows exchange and keeps
 * caching enabled.
 */
using Valtevel.Core.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;

namespace Valtevel.Core.Data {
	[AttributeUsage(AttributeTargets.Property)]
	public class PanInfoProperty : Attribute {

		public bool DisableCache { get; set; }

		public bool AllowExchange { get; set; }

		public PanInfoProperty() : base() {
			this.AllowExchange = true;
			this.DisableCache = false;
		}
	}

	[Obsolete]
	public class PanLookup {

		public string KeyField { get; set; }
		public string ValueField { get; set; }
		public object Values { get; set; }

		/// <summary>
		/// Values is typed as object, so readers must cast it back to a list themselves.
		/// </summary>
		public PanLookup(IList values, string keyField, string valueField) {
			this.KeyField = keyField;
			this.ValueField = valueField;
			this.Values = values;
		}

	}
}
