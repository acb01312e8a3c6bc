/*
 * Builds a lazily filled tree of database metadata: a data manager node lists the tables of its
 * database, and each table node lists that table's columns, both read from the "META" instance
 * inside ResolveNode. Each node's text is checked case-insensitively against the keyword list, and
 * any match gets a light-blue style. Table nodes pass keywords on to their columns only when the
 * table itself matched.
 */
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Valtevel.Core.Data;
using Valtevel.Core.Model.Meta;
using Valtevel.Gui.Controls.Tree;
using Valtevel.Properties;
using System.Collections.Generic;
using System.Linq;

public class DataManagerNode : BufferedNode
{
	public DataManager DataManager { get; private set; }
	public List<string> Keywords { get; set; }
	public DataManagerNode(DataManager dataManager, List<string> keywords)
	{
		DataManager = dataManager;
		Keywords = keywords;
		Text = dataManager.Name;
		Image = Resources.Book_16x16;
		// Any keyword found anywhere in the name highlights the node; a null list skips the check.
		if (Keywords != null && Keywords.Any(k => Text.ToLower().Contains(k.ToLower())))
		{
			Style = new ElementStyle(System.Drawing.Color.Black, System.Drawing.Color.LightBlue);
		}
	}

	protected override void ResolveNode()
	{
		Nodes.Clear();
		// Names are escaped before being embedded in the filter string, so a quote in a database
		// name stays inside the literal.
		var tables = DataManager.GetInstance("META").GetWhere<TABLE>($"TABLE_SCHEMA = '{SqlText.Escape(DataManager.Db.Name)}'");
		foreach (TABLE table in tables)
		{
			this.Nodes.Add(new TableNode(DataManager, table, Keywords));
		}
	}
}

public class TableNode : BufferedNode
{
	public TABLE Table { get; set; }
	public DataManager DataManager { get; set; }
	public List<string> Keywords { get; set; }
	public TableNode(DataManager dataManager, TABLE table, List<string> keywords = null)
	{
		Table = table;
		DataManager = dataManager;
		Keywords = keywords;
		Text = Table.TABLE_NAME;
		Image = Resources.Dns_16x16;
		if (Keywords != null && Keywords.Any(k => Text.ToLower().Contains(k.ToLower())))
		{
			Style = new ElementStyle(System.Drawing.Color.Black, System.Drawing.Color.LightBlue);
		}
	}

	protected override void ResolveNode()
	{
		Nodes.Clear();
		var columns = DataManager.GetInstance("META").GetWhere<COLUMN>($"TABLE_NAME = '{SqlText.Escape(Table.TABLE_NAME)}' AND TABLE_SCHEMA = '{SqlText.Escape(DataManager.Db.Name)}'");
		foreach (COLUMN column in columns)
		{
			// Style is set only when the constructor highlighted this table, so columns of an
			// unmatched table get null keywords and are never highlighted.
			this.Nodes.Add(new ColumnNode(DataManager, column, Style != null ? Keywords : null));
		}
	}
}

public class ColumnNode : BufferedNode
{
	public COLUMN Column { get; set; }
	public DataManager DataManager { get; set; }
	public List<string> Keywords { get; set; }
	public ColumnNode(DataManager dataManager, COLUMN column, List<string> keywords = null)
	{
		Column = column;
		DataManager = dataManager;
		Keywords = keywords;
		// Length wins over precision: length 50 gives "NAME : varchar (50)", precision 10 with
		// scale 2 gives "PRICE : decimal (10,2)", and neither leaves a trailing space.
		Text = $"{Column.COLUMN_NAME} : {Column.DATA_TYPE} {(Column.CHARACTER_MAXIMUM_LENGTH.HasValue ? $"({Column.CHARACTER_MAXIMUM_LENGTH})" : Column.NUMERIC_PRECISION.HasValue ? $"({Column.NUMERIC_PRECISION},{Column.NUMERIC_SCALE})" : "")}";
		Image = Column.IsPrimary ? Resources.VpnKey_16x16 : Resources.Label_16x16;
		if (Keywords != null && Keywords.Any(k => Text.ToLower().Contains(k.ToLower())))
		{
			Style = new ElementStyle(System.Drawing.Color.Black, System.Drawing.Color.LightBlue);
		}
		// Columns are leaves, matching their empty ResolveNode.
		Resolved = true;
	}

	protected override void ResolveNode()
	{
	}
}

internal static class SqlText
{
	public static string Escape(string value)
	{
		// Backslashes and single quotes are doubled, so "O'B\x" becomes "O''B\\x"; null passes
		// through.
		return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
	}
}
