/*
 * Describes how a property maps to a list of related database rows; several may sit on one
 * property, and each instance gets a unique sequential Id from a static counter.
 */
using System;

namespace Valtevel.Core.Data
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
	public class DbList : Attribute
	{
		public int Id { get; set; }
		public string OrderBy { get; set; }
		public string Where { get; set; }
		public string DataManager { get; set; }
		public bool AutoResolve { get; set; }
		public bool AutoDelete { get; set; }
		public bool AutoSave { get; set; }
		public bool Revisionable { get; set; }
		public bool IgnoreDirtyFlag { get; set; } = false;

		public virtual string MyField { get; set; }
		public virtual string ToField { get; set; }

		public virtual string Over { get; set; }

		public virtual string OverFrom { get; set; }
		public virtual string OverTo { get; set; }

		public DbList()
		{
			AutoResolve = true;
			AutoDelete = false;
			AutoSave = false;
			Revisionable = false;
			Over = null;

			Id = NextId;
			NextId++;
		}

		private static int NextId = 1;
		/// <summary>
		/// Returning the unique Id keeps multiple instances on one property distinct wherever
		/// attributes are deduplicated by TypeId.
		/// </summary>
		public override object TypeId { get { return Id; } }
	}
}
