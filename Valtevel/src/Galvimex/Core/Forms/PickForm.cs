/*
 * Shows a modal dialog that hosts a PickControl so the user can choose one item from a list.
 * PickObject builds the form, sizes it from the element count, hands the data to the control,
 * shows it modally, then reads the first selected item's Object and disposes the form. The dialog
 * closes as soon as the selection changes.
 */
using Galvimex.Core.Controls;
using Valtevel.Extensions;
using Valtevel.Gui.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Galvimex.Core.Forms
{
    public class PickForm : PanForm
    {
        public class Sample
        {
            public object Object { get; set; }
            public Image Image { get; set; }
            public string Text { get; set; }
        }

        public static T PickObject<T>(
            List<T> elements,
            Func<T, string> getTitle,
            Func<T, Image> getImage,
            string title = null)
        {
            var pickForm = new PickForm();
            pickForm.Text = title ?? "Bitte wählen";
            // The first selection change ends the dialog, so with multi-select enabled only the
            // first picked item is ever returned.
            pickForm.pickControl.SelectionChanged += (o, e) =>
            {
                pickForm.DialogResult = DialogResult.OK;
                pickForm.Close();
            };

            // Each dimension grows with the element count and is passed through the Min extension
            // against half of the smallest screen; 25 is added to the height afterwards.
            pickForm.Size = new Size(
                (elements.Count * pickForm.pickControl.DefaultMinSize.Width * 2).Min(Screen.AllScreens.Min(s => s.Bounds.Width) / 2),
                (elements.Count * pickForm.pickControl.DefaultMinSize.Height).Min(Screen.AllScreens.Min(s => s.Bounds.Height) / 2) + 25);

            pickForm.pickControl.SetData(elements, getTitle, getImage);

            var dialogResult = pickForm.ShowDialog();

            // Closing the form any other way leaves DialogResult not OK, so null is returned.
            object result = dialogResult == DialogResult.OK
                ? pickForm.SelectedItems.FirstOrDefault()?.Object
                : null;

            // A form shown with ShowDialog is not disposed on close, so it is disposed here
            // explicitly.
            pickForm.Dispose();

            // A null or mismatched object yields default(T), for example 0 for int.
            return result is T ? (T)result : default(T);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Items are rearranged only once the form is visible and has its final size.
            pickControl.Rearrange();
        }

        [Browsable(false)]
        public List<PickItem> SelectedItems => pickControl.SelectedItems;

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// These settings run after InitializeComponent, so they override the designer values.
        /// </summary>
        public PickForm()
        {
            InitializeComponent();

            BackColor = Color.White;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PickForm));
            this.pickControl = new Galvimex.Core.Controls.PickControl();
            this.SuspendLayout();
            // 
            // pickControl
            // 
            this.pickControl.AllowMutliSelect = true;
            this.pickControl.AutoScroll = true;
            this.pickControl.AutoSizeControls = true;
            this.pickControl.BackColor = System.Drawing.Color.White;
            this.pickControl.ControlsPerRow = 4;
            this.pickControl.DefaultMaxSize = new System.Drawing.Size(322, 200);
            this.pickControl.DefaultMinSize = new System.Drawing.Size(161, 100);
            this.pickControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pickControl.FixedItemSize = false;
            this.pickControl.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pickControl.ImageAutoSize = true;
            this.pickControl.Location = new System.Drawing.Point(0, 0);
            this.pickControl.Name = "pickControl";
            this.pickControl.SelectedObject = null;
            this.pickControl.Size = new System.Drawing.Size(800, 450);
            this.pickControl.TabIndex = 0;
            // 
            // PickForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.pickControl);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PickForm";
            this.Text = "Auswählen";
            this.UserPropertiesEnabled = false;
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.PickControl pickControl;
    }
}
