/*
 * Builds a read-only grid row that shows, for each column whose header text is in the grid's
 * comma-separated SumColumns list, the decimal total of that column over the grid's visible
 * PanDataGridViewRow rows. Other columns show an empty string. The constructor creates one gray
 * cell per column and then calls Refresh, which can be called again to recompute.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

namespace Valtevel.Gui.Controls.DataGrid {
	public class PanDataGridSumRow : DataGridViewRow {

		public PanDataGridView DataGrid { get; set; }

		public PanDataGridSumRow(PanDataGridView dataGrid) {
			this.DataGrid = dataGrid;

			foreach(DataGridViewColumn column in DataGrid.Columns) {
				DataGridViewCell cell = new DataGridViewTextBoxCell();
				cell.Style.BackColor = Color.Gray;
				cell.Style.ForeColor = Color.White;
				this.Cells.Add(cell);
			}
			Refresh();
		}

		public void Refresh() {
			PanDataGridViewRow row;
			// The list is read on every Refresh, so a change to SumColumns takes effect on the
			// next call.
			string[] sumColumns = DataGrid.SumColumns.Split(',');
			List<string> sumColumnsArray = new List<string>();
			foreach (string column in sumColumns) {
				sumColumnsArray.Add(column);
				// Both the raw and the trimmed name are kept, so "Net, Tax" matches the headers
				// "Net" and "Tax" despite the space after the comma.
				sumColumnsArray.Add(column.Trim());
			}
			foreach (DataGridViewColumn column in DataGrid.Columns) {
				DataGridViewCell cell = this.Cells[column.Index];
				if (sumColumnsArray.Contains(column.HeaderText)) {
					decimal sum = 0;
					cell.Style.Font = new Font(DataGrid.Font, FontStyle.Bold);
					foreach (DataGridViewRow dataGridRow in DataGrid.Rows) {
						// The row must be visible, be a PanDataGridViewRow and hold a non-null
						// value. This sum row derives only from DataGridViewRow, so it never
						// counts itself.
						if (dataGridRow.Visible && (row = dataGridRow as PanDataGridViewRow) != null && row.Cells[column.Index].Value != null) {
							try {
								// Values that decimal.Parse rejects under the current culture are
								// skipped. Example: "12.5", "abc" and "3" give 15.5.
								sum += decimal.Parse(row.Cells[column.Index].Value.ToString());
							} catch {
							}
						}
					}
					cell.Value = sum;
				} else {
					cell.Value = "";
				}
			}
			this.ReadOnly = true;
		}


	}
}
