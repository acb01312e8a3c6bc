/*
 * Holds a SQL type name with an optional length and a nullability flag; VARCHAR supplies one type
 * name.
 */
namespace Valtevel.Core.Data
{
	public class SqlType
	{
		public static string VARCHAR
		{
			get { return "Varchar"; }
		}

		public string Name { get; set; }
		public int? Length { get; set; }
		public bool IsNullable { get; set; }

		public SqlType(string name, int? length, bool isNullable)
		{
			Name = name;
			Length = length;
			IsNullable = isNullable;
		}

		public class Text
		{
		}
	}
}
