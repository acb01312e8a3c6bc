/*
 * Describes a table column by type, name, length, nullability, default value and key flags; the
 * generic subclass takes the type from its type argument.
 */
using System;

namespace Valtevel.Core.Data
{
	public class SqlColumnDefinition
	{
		public string Name { get; set; }
		public string Length { get; set; }
		public bool IsNullable { get; set; }
		public string DefaultValue { get; set; }
		public bool IsPrimary { get; set; }
		public bool IsGeneratedKey { get; set; }
		public Type Type { get; set; }

		/// <summary>
		/// The defaults give a nullable, non-primary column without a generated key, so key columns
		/// must pass those flags explicitly.
		/// </summary>
		public SqlColumnDefinition(Type type, string name, string length = null, bool isNullable = true,
				string defaultValue = null, bool isPrimary = false, bool isGeneratedKey = false)
		{
			Name = name;
			Length = length;
			Type = type;
			IsPrimary = isPrimary;
			IsNullable = isNullable;
			DefaultValue = defaultValue;
			IsGeneratedKey = isGeneratedKey;
		}

		/// <summary>
		/// A non-nullable int id primary key with a generated key; the next definition differs only
		/// in that the key is not generated.
		/// </summary>
		public static SqlColumnDefinition PrimaryId = new SqlColumnDefinition(typeof(int), "id", null, false, null, true, true);
		public static SqlColumnDefinition PrimaryIdNoGeneratedKey = new SqlColumnDefinition(typeof(int), "id", null, false, null, true, false);
	}

	public class SqlColumnDefinition<T> : SqlColumnDefinition
	{
		public SqlColumnDefinition(string name, string length = null, bool isNullable = true, string defaultValue = null, bool isPrimary = false, bool isGeneratedKey = false) :
			base(typeof(T), name, length, isNullable, defaultValue, isPrimary, isGeneratedKey)
		{
		}
	}
}
