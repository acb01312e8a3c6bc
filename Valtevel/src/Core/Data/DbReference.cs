/*
 * Attribute marking a property as a reference from MyField to ToField on another record, with
 * join, save, delete, diff and version-range options; each instance takes a unique sequential Id
 * that also serves as its TypeId.
 */
using System;
using System.Diagnostics;

namespace Valtevel.Core.Data
{
	[AttributeUsage(AttributeTargets.Property)]
	[DebuggerDisplay("DbReference, {MyField} -> {ToField}")]
	public class DbReference : Attribute
	{
		public int Id { get; set; }
		public bool IsPrimaryKey { get; set; }
		public string MyField { get; set; }
		public string ToField { get; set; }
		public bool AutoJoin { get; set; }
		public string AutoJoinExclude { get; set; }
		public bool IsNullable { get; set; }
		public int ResolveSort { get; set; } = 99;
		public bool AutoSave { get; set; }
		public bool AutoDelete { get; set; }
		public bool Revisionable { get; set; }
		public bool IgnoreDirtyFlag { get; set; } = false;
		public bool ExcludeFromDiff { get; set; }
		public bool MayMerge { get; set; }
		public bool ReadOnly { get; set; }
		public bool Clone { get; set; }
		public string DataManager { get; set; }
		public string NullValue { get; set; }
		/// <summary>
		/// Setting MinVersion or MaxVersion parses the string into MinVer or MaxVer; an unset bound
		/// stays null and means no limit.
		/// </summary>
		public string MinVersion { get => MinVer.ToString(); set => MinVer = new Version(value); }
		public string MaxVersion { get => MaxVer.ToString(); set => MaxVer = new Version(value); }

		public Version MinVer { get; set; } = null;
		public Version MaxVer { get; set; } = null;

		public DbReference()
		{
			IsPrimaryKey = false;
			IsNullable = true;
			AutoDelete = false;
			AutoSave = false;
			ExcludeFromDiff = false;
			MayMerge = true;
			Clone = true;
			NullValue = null;
			ReadOnly = false;
			Id = NextId;
			Revisionable = false;
			AutoJoin = false;
			NextId++;
		}

		public bool IsDefined(DataManager dm)
		{
			// A missing data manager or an unversioned one counts every reference as defined.
			if (dm == null || dm.Version == Version.Unversioned)
			{
				return true;
			}
			else
			{
				// Bounds are inclusive, and a null bound is open: with MinVer set and MaxVer null,
				// a version equal to MinVer passes and one below it fails.
				return (MinVer == null || dm.Version >= MinVer) && (MaxVer == null || dm.Version <= MaxVer);
			}
		}

		private static int NextId = 1;
		public override object TypeId { get { return Id; } }
	}
}
