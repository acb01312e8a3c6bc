/*
 * Edits application-wide settings kept in Globals: the virtual file system path, font, color-blind
 * mode, culture and auxiliary line display. Init copies the current Globals values into the
 * controls, and Save writes them back when the save button is clicked. Init has to run before the
 * form is shown, because the culture list is filled only there. The culture combo box and the
 * auxiliary line controls refresh their example labels and preview image through their change
 * events, so the effect is visible before saving.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace Valtevel.Gui.Forms
{
    public partial class PanSettingsForm : PanForm
    {
        /// <summary>
        /// Static and settable; it starts out as this form's own type.
        /// </summary>
        public static Type SettingsType { get; set; } = typeof(Forms.PanSettingsForm);

        public PanSettingsForm()
        {
            InitializeComponent();
        }

        #region Event Handler

        private void editVFSPathPanButton_Click(Object sender, EventArgs e)
        {
            // The current path is passed in as the starting value, and a null result leaves the
            // text box unchanged.
            String vfs = Globals.PickPath(vfsPanTextBox.Text, null);

            if (vfs != null)
            {
                vfsPanTextBox.Text = vfs;

            }
        }

        private void saveButton_Click(Object sender, EventArgs e)
        {
            // The save button's DialogResult is OK, so the dialog closes with OK after Save
            // returns; the cancel button closes with Abort and does not call Save.
            Save();
        }       

        private void cultureComboBoxEx_SelectedValueChanged(object sender, EventArgs e)
        {
            // The format groups thousands and keeps two decimals using the selected culture's
            // separators, e.g. 10000.25 becomes 10,000.25 under en-US and 10.000,25 under de-DE;
            // the next line shows today's date in that culture's long date pattern.
            cultureNumberExampleLabel.Text = (10000.25).ToString("##,##0.00", (CultureInfo)cultureComboBoxEx.SelectedItem);
            cultureDateExampleLabel.Text = DateTime.Now.ToString(((CultureInfo)cultureComboBoxEx.SelectedItem).DateTimeFormat.LongDatePattern, (CultureInfo)cultureComboBoxEx.SelectedItem);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Virtual, so a derived form can store further settings; the font goes to the main form
        /// directly as well as to Globals.
        /// </summary>
        public virtual void Save()
        {
            Globals.FSDirectory = vfsPanTextBox.Text;

            Globals.ValtevelForm.Font = panFontBox1.ValueFont;
            Globals.Font = panFontBox1.ValueFont;            
            Globals.Accessibility.ColorBlind = colorBlindPanCheckBox.Checked;
            Globals.CultureInfo = (CultureInfo)cultureComboBoxEx.SelectedItem;

            Globals.Accessibility.AuxiliaryVLines = auxiliaryLineVPanCheckBox.Checked;
            Globals.Accessibility.AuxiliaryHLines = auxiliaryLineHPanCheckBox.Checked;
            Globals.Accessibility.AuxiliaryLinesColor = auxiliaryLineColorpanColorPicker.SelectedColor;
        }

        public virtual void Init()
        {
            this.StartPosition = FormStartPosition.CenterParent;

            try
            {
                vfsPanTextBox.Text = Globals.FSDirectory;
                panFontBox1.ValueFont = Globals.ValtevelForm.Font;
                colorBlindPanCheckBox.Checked = Globals.Accessibility.ColorBlind;
                // Items must be added before SelectedItem is set, or the selection has nothing to
                // match; items are CultureInfo objects, which is why the handler and Save cast
                // SelectedItem back.
                cultureComboBoxEx.Items.AddRange(CultureInfo.GetCultures(CultureTypes.AllCultures));
                cultureComboBoxEx.SelectedItem = Globals.CultureInfo;

                // Setting these can raise the change events, which redraw the preview from the
                // loaded values.
                auxiliaryLineVPanCheckBox.Checked = Globals.Accessibility.AuxiliaryVLines;
                auxiliaryLineHPanCheckBox.Checked = Globals.Accessibility.AuxiliaryHLines;
                auxiliaryLineColorpanColorPicker.SelectedColor = Globals.Accessibility.AuxiliaryLinesColor;
            }
            catch (Exception ex) { ErrorForm.ShowError(ex);  }
        }        

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Resets to the general tab each time the form is shown.
            panTabControl.SelectedTab = generalTabItem;
        }

        public void RefreshAuxiliaryLinePreview() 
        { 
            // Draws over the base preview image.
            Image newImg = Valtevel.Properties.Resources.AuxiliaryLines;

            using (Graphics g = Graphics.FromImage(newImg))
            using (Pen linePen = new Pen(auxiliaryLineColorpanColorPicker.SelectedColor))
            using (Pen gridLinePenL = new Pen(Color.FromArgb(245, 245, 245)))
            using (Pen gridLinePenD = new Pen(Color.FromArgb(200, 200, 200)))
            {
                // Two rows at y=16 and y=36, each broken at x=10, 110 and 210. If unchecked, a
                // light grey grid is drawn instead, with the 11..109 cell darker.
                if (auxiliaryLineHPanCheckBox.Checked) 
                {
                    g.DrawLine(linePen, 0, 16, 9, 16);
                    g.DrawLine(linePen, 11, 16, 109, 16);
                    g.DrawLine(linePen, 111, 16, 209, 16);
                    g.DrawLine(linePen, 211, 16, 219, 16);

                    g.DrawLine(linePen, 0, 36, 9, 36);
                    g.DrawLine(linePen, 11, 36, 109, 36);
                    g.DrawLine(linePen, 111, 36, 209, 36);
                    g.DrawLine(linePen, 211, 36, 219, 36);
                }
                else 
                {
                    g.DrawLine(gridLinePenL, 0, 16, 9, 16);
                    g.DrawLine(gridLinePenD, 11, 16, 109, 16);
                    g.DrawLine(gridLinePenL, 111, 16, 209, 16);
                    g.DrawLine(gridLinePenL, 211, 16, 219, 16);

                    g.DrawLine(gridLinePenL, 0, 36, 9, 36);
                    g.DrawLine(gridLinePenD, 11, 36, 109, 36);
                    g.DrawLine(gridLinePenL, 111, 36, 209, 36);
                    g.DrawLine(gridLinePenL, 211, 36, 219, 36);
                }

                // Columns at x=11 and x=109, broken at y=15 and y=37 where the rows cross; the
                // grey variant's darker middle runs from 17 to 35.
                if (auxiliaryLineVPanCheckBox.Checked)
                {
                    g.DrawLine(linePen, 11, 0, 11, 14);
                    g.DrawLine(linePen, 11, 16, 11, 36);
                    g.DrawLine(linePen, 11, 38, 11, 47);

                    g.DrawLine(linePen, 109, 0, 109, 14);
                    g.DrawLine(linePen, 109, 16, 109, 36);
                    g.DrawLine(linePen, 109, 38, 109, 47);
                }
                else
                {
                    g.DrawLine(gridLinePenL, 11, 0, 11, 14);
                    g.DrawLine(gridLinePenD, 11, 17, 11, 35);
                    g.DrawLine(gridLinePenL, 11, 38, 11, 47);

                    g.DrawLine(gridLinePenL, 109, 0, 109, 14);
                    g.DrawLine(gridLinePenD, 109, 17, 109, 35);
                    g.DrawLine(gridLinePenL, 109, 38, 109, 47);
                }
            }

            // The new image is assigned before the old one is disposed, so the box never holds a
            // disposed image.
            var old = auxiliaryLinePanPictureBox.Image;
            auxiliaryLinePanPictureBox.Image = newImg;
            old?.Dispose();
        }
        #endregion

        /// <summary>
        /// Each of the three auxiliary line handlers redraws the preview.
        /// </summary>
        private void auxiliaryLineColorpanColorPicker_SelectedColorChanged(object sender, EventArgs e)
        {
            RefreshAuxiliaryLinePreview();
        }

        private void auxiliaryLineVPanCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            RefreshAuxiliaryLinePreview();
        }

        private void auxiliaryLineHPanCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            RefreshAuxiliaryLinePreview();
        }
    }
}
