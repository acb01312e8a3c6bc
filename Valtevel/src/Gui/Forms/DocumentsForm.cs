/*
 * Shows an Explorer control in its own window, pointed at a given directory with its ShowExlorer
 * and ShowPreview switches set by the caller. The two static helpers build the form, copy the
 * arguments onto the explorer that InitializeComponent created, and then open it either modelessly
 * or modally.
 */
using Valtevel.Core.Model;
using Valtevel.Core.Model.FileSystem;
using Valtevel.Gui.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Valtevel.Gui.Forms
{
    public class DocumentsForm : Form
    {
        private Explorer explorer;

        /// <summary>
        /// Opens the window modelessly and returns at once; no reference to the form is kept here.
        /// </summary>
        public static void Show(string title, Valtevel.Core.Model.FileSystem.Directory dir, bool showDirectories, bool showPreview)
        {
            DocumentsForm DocumentsForm = new DocumentsForm();
            DocumentsForm.Text = title;
            // The explorer exists only once the constructor has run InitializeComponent, so these
            // assignments must follow construction.
            DocumentsForm.explorer.Directory = dir;
            DocumentsForm.explorer.ShowExlorer = showDirectories;
            DocumentsForm.explorer.ShowPreview = showPreview;
            DocumentsForm.Show();
        }

        /// <summary>
        /// Same setup as Show, but ShowDialog blocks the caller until the window is closed.
        /// </summary>
        public static void ShowDialog(string title, Valtevel.Core.Model.FileSystem.Directory dir, bool showDirectories, bool showPreview)
        {
            DocumentsForm DocumentsForm = new DocumentsForm();
            DocumentsForm.Text = title;
            DocumentsForm.explorer.Directory = dir;
            DocumentsForm.explorer.ShowExlorer = showDirectories;
            DocumentsForm.explorer.ShowPreview = showPreview;
            DocumentsForm.ShowDialog();
        }

        private IContainer components = null;

        public DocumentsForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The designer container is released only on explicit disposal; base.Dispose runs either
        /// way.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the explorer to fill the client area; the title set here is replaced by the title
        /// argument in Show and ShowDialog.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DocumentsForm));
            this.explorer = new Explorer();
            this.SuspendLayout();
            // 
            // explorer
            // 
            this.explorer.DataManager = null;
            this.explorer.Directory = null;
            this.explorer.Dock = DockStyle.Fill;
            this.explorer.Location = new Point(0, 0);
            this.explorer.Name = "explorer";
            this.explorer.RenameIfOverride = true;
            this.explorer.SelectedDirectory = null;
            this.explorer.ShowExlorer = true;
            this.explorer.ShowToolBar = true;
            this.explorer.Size = new Size(1015, 571);
            this.explorer.TabIndex = 0;
            this.explorer.UseTrashcan = true;
            // 
            // DocumentsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1015, 571);
            this.Controls.Add(this.explorer);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "DocumentsForm";
            this.Text = "Dokumente";
            this.ResumeLayout(false);
        }
    }
}
