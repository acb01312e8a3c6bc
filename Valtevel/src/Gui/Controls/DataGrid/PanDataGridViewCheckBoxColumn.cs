/*
 * Builds a checkbox column whose cells use the project's own checkbox cell type. When the column
 * info asks for custom images, the cell template is filled with images produced by generator
 * delegates on that info. The column keeps the info it was built from and exposes its grid index
 * through the shared column interface.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Valtevel.Extensions;
namespace Valtevel.Gui.Controls.DataGrid
{
    public class PanDataGridViewCheckBoxColumn : DataGridViewCheckBoxColumn, IPanDataGridViewColumn
    {
        public PanColumnInfo Info { get; private set; }

        public PanDataGridViewCheckBoxColumn(PanColumnInfo info)
        {
            this.Info = info;
            // The cast throws for any info that is not a PanCheckBoxColumnInfo, so callers must
            // pass that subtype. Each image generator is optional, and a missing one leaves that
            // image null on the template.
            var checkInfo = (PanCheckBoxColumnInfo)info;
            if (checkInfo.CustomImages)
            {
                CellTemplate = new PanDataGridViewCheckBoxCell
                {
                    TrueImage = checkInfo?.GenTrueImage?.Invoke(),
                    TrueImageHot = checkInfo?.GenTrueHotImage?.Invoke(),
                    TrueImageReadOnly = checkInfo?.GenTrueReadOnlyImage?.Invoke(),
                    FalseImage = checkInfo?.GenFalseImage?.Invoke(),
                    FalseImageHot = checkInfo?.GenFalseHotImage?.Invoke(),
                    FalseImageReadOnly = checkInfo?.GenFalseReadOnlyImage?.Invoke(),
                    IndeterminateImage = checkInfo?.GenIndeterminateImage?.Invoke(),
                    IndeterminateImageHot = checkInfo?.GenIndeterminateHotImage?.Invoke(),
                    IndeterminateImageReadOnly = checkInfo?.GenIndeterminateReadOnlyImage?.Invoke()
                };
            }
            else
            {
                CellTemplate = new PanDataGridViewCheckBoxCell();
            }
            this.SortMode = DataGridViewColumnSortMode.Automatic;
        }

        int IPanDataGridViewColumn.Index => Index;
    }
}
