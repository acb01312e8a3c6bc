/*
 * Draws a DataGridView check box cell with images for the checked, unchecked and indeterminate
 * states, each with plain, hot (selected) and read-only variants. When no image is found it falls
 * back to the standard check box. Clone links every copy to the cell the chain started from
 * through Root, so images set there are found by every copy. Paint picks the state from the
 * formatted value and asks GetImage for the image. It then lets a PanDataGridView parent draw its
 * auxiliary lines over the cell.
 */
using System.Drawing;
using System.Windows.Forms;
using Valtevel.Extensions;

namespace Valtevel.Gui.Controls.DataGrid {
	public class PanDataGridViewCheckBoxCell : DataGridViewCheckBoxCell {
		public System.Drawing.Image TrueImage { get; set; }

		public System.Drawing.Image TrueImageHot { get; set; }

		public System.Drawing.Image TrueImageReadOnly { get; set; }

		public System.Drawing.Image FalseImage { get; set; }

		public System.Drawing.Image FalseImageHot { get; set; }

		public System.Drawing.Image FalseImageReadOnly { get; set; }

		public System.Drawing.Image IndeterminateImage { get; set; }

		public System.Drawing.Image IndeterminateImageHot { get; set; }

		public System.Drawing.Image IndeterminateImageReadOnly { get; set; }

		/// <summary>
		/// First cell of the clone chain; GetImage prefers its images over this cell's own. It is
		/// null on a cell that was never cloned.
		/// </summary>
		public PanDataGridViewCheckBoxCell Root { get; set; }

		/// <summary>
		/// Disposes each image held directly by this cell and clears its property after the base
		/// disposal. Images reached only through Root belong to that root cell and are not touched
		/// here.
		/// </summary>
		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
			if (this.TrueImage != null) {
				this.TrueImage.Dispose();
			}
			this.TrueImage = null;

			if (this.TrueImageHot != null) {
				this.TrueImageHot.Dispose();
			}
			this.TrueImageHot = null;

			if (this.TrueImageReadOnly != null) {
				this.TrueImageReadOnly.Dispose();
			}
			this.TrueImageReadOnly = null;

			if (this.FalseImage != null) {
				this.FalseImage.Dispose();
			}
			this.FalseImage = null;

			if (this.FalseImageHot != null) {
				this.FalseImageHot.Dispose();
			}
			this.FalseImageHot = null;

			if (this.FalseImageReadOnly != null) {
				this.FalseImageReadOnly.Dispose();
			}
			this.FalseImageReadOnly = null;

			if (this.IndeterminateImage != null) {
				this.IndeterminateImage.Dispose();
			}
			this.IndeterminateImage = null;

			if (this.IndeterminateImageHot != null) {
				this.IndeterminateImageHot.Dispose();
			}
			this.IndeterminateImageHot = null;

			if (this.IndeterminateImageReadOnly != null) {
				this.IndeterminateImageReadOnly.Dispose();
			}
			this.IndeterminateImageReadOnly = null;
		}

		public override object Clone() {
			PanDataGridViewCheckBoxCell cell = (PanDataGridViewCheckBoxCell)base.Clone();
			// A clone of a clone gets the original cell, not the intermediate copy, so every copy
			// shares one image source.
			cell.Root = this.Root ?? this;
			return cell;
		}

		/// <summary>
		/// Tries read-only first, then selected (hot), then plain. Each step prefers Root's image
		/// and falls back to this cell's own when Root or its image is null. Example: a checked
		/// cell that is read-only and selected, with no read-only image set anywhere, gets
		/// TrueImageHot. It returns null when no candidate is set, and for a CheckState outside the
		/// three handled ones.
		/// </summary>
		private Image GetImage(DataGridViewElementStates elementState, CheckState state) {
			Image result = null;

			// Determine the base image
			if (state == CheckState.Checked) {
				if (result == null && (elementState & DataGridViewElementStates.ReadOnly) > 0) {
					result = this.Root?.TrueImageReadOnly ?? this.TrueImageReadOnly;
				}
				
				if (result == null && (elementState & DataGridViewElementStates.Selected) > 0) {
					result = this.Root?.TrueImageHot ?? this.TrueImageHot;
				}

				if(result == null) {
					result = this.Root?.TrueImage ?? this.TrueImage;
				}
			} else if (state == CheckState.Unchecked) {
				if (result == null && (elementState & DataGridViewElementStates.ReadOnly) > 0) {
					result = this.Root?.FalseImageReadOnly ?? this.FalseImageReadOnly;
				}

				if (result == null && (elementState & DataGridViewElementStates.Selected) > 0) {
					result = this.Root?.FalseImageHot ?? this.FalseImageHot;
				}

				if (result == null) {
					result = this.Root?.FalseImage ?? this.FalseImage;
				}
			} else if (state == CheckState.Indeterminate) {
				if (result == null && (elementState & DataGridViewElementStates.ReadOnly) > 0) {
					result = this.Root?.IndeterminateImageReadOnly ?? this.IndeterminateImageReadOnly;
				}

				if (result == null && (elementState & DataGridViewElementStates.Selected) > 0) {
					result = this.Root?.IndeterminateImageHot ?? this.IndeterminateImageHot;
				}

				if (result == null) {
					result = this.Root?.IndeterminateImage ?? this.IndeterminateImage;
				}
			}

			return result;
		}

		// Paint the cell
		protected override void Paint(Graphics g, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts) {
			
			Image img = null;

			if ((paintParts & DataGridViewPaintParts.ContentForeground) > 0) {
				// If the cell requests to draw the foreground (in other words, the dynamic part
				// that we control) then paint the background first by itself
				base.Paint(g, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);

				// Try to locate proper image based on current formatted value which can be one
				// of TrueValue, FalseValue and IndeterminateValue
				if (formattedValue == this.TrueValue) {
					// The comparisons with TrueValue, FalseValue and IndeterminateValue are by
					// reference. An equal but separately boxed value falls through to the bool or
					// CheckState checks.
					img = this.GetImage(elementState, CheckState.Checked);
				} else if (formattedValue == this.FalseValue) {
					img = this.GetImage(elementState, CheckState.Unchecked);
				} else if (formattedValue == this.IndeterminateValue) {
					img = this.GetImage(elementState, CheckState.Indeterminate);
				} else if (formattedValue is bool) {
					bool b = (bool)formattedValue;

					if (b) {
						img = this.GetImage(elementState, CheckState.Checked);
					} else {
						img = this.GetImage(elementState, CheckState.Unchecked);
					}
				} else if (formattedValue is CheckState) {
					CheckState v = (CheckState)formattedValue;

					img = this.GetImage(elementState, v);
				} else if (formattedValue == null) {
					// A null formatted value is drawn with the indeterminate images.
					img = this.GetImage(elementState, CheckState.Indeterminate);
				}

				if (img != null) {
					// When image is available, draw it and don't pass back the ContentForeground
					// flag in order to prevent default painting from happening which would cause
					// the "classing" checkbox to appear.
					g.DrawImage(img, cellBounds.Size.Center(img.Size).Max(0).Add(cellBounds.Location));
				} else {
					// If images are unavailable then pass back the ContentForeground flag in order
					// to let default painting handle and display the "classing" checkbox.
					base.Paint(g, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, DataGridViewPaintParts.ContentForeground);
				}
			} else {
				// If content isn't requested to be painted then pass back to default
				// implementation
				base.Paint(g, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
			}

			// Runs after every branch above, so the parent's auxiliary lines lie on top of both
			// custom and default content. Grids of other types get no extra drawing.
			PanDataGridView parent = DataGridView as PanDataGridView;
			if (parent != null)
				parent.PaintAuxiliaryLines(this, g, cellBounds);
		}
	}
}
