/*
 * Shows a file preview under a title label, with an OK button that closes the form. The content
 * comes from a File model object, from a byte array with its name, or from a file path, and each
 * source has its own constructor. The static PreviewFile helpers build the form, show it without
 * blocking and return it, so the caller can keep it or close it.
 */
using System;
using Valtevel.Core.Model.FileSystem;
using System.IO;
using File = Valtevel.Core.Model.FileSystem.File;

namespace Valtevel.Gui.Forms {
	public partial class FilePreviewForm : PanForm {
		public FilePreviewForm()
			: base() {
			InitializeComponent();
		}

		public static FilePreviewForm PreviewFile(String title, File file) {
			FilePreviewForm filePreviewForm = new FilePreviewForm(title, file);
			filePreviewForm.Show();
			return filePreviewForm;
		}

		public static FilePreviewForm PreviewFile(byte[] file, string fileName) {
			FilePreviewForm filePreviewForm = new FilePreviewForm(file, fileName);
			filePreviewForm.Show();
			return filePreviewForm;
		}
		
		public static FilePreviewForm PreviewFile(String title, String fileName) {
			FilePreviewForm filePreviewForm = new FilePreviewForm(title, fileName);
			filePreviewForm.Show();
			return filePreviewForm;
		}
		public String Title {
			get {
				return titleLabel.Text;
			}
			set {
				titleLabel.Text = value;
			}
		}

		public File File {
			get {
				return panFilePreview.File;
			}
			set {
				panFilePreview.File = value;
			}
		}

		public FilePreviewForm(String title, File file)
			: base() {
			this.InitializeComponent();
			this.Title = title;
			this.File = file;
		}
		public FilePreviewForm(byte[] file, string fileName)
			: base() {
			this.InitializeComponent();
			// The title is the name part of fileName, so "reports/a.pdf" gives "a.pdf".
			this.Title = Path.GetFileName(fileName);
			this.panFilePreview.ShowFile(file, fileName);
		}
		public FilePreviewForm(String title, String fileName)
			: base() {
			this.InitializeComponent();
			this.Title = title;
			panFilePreview.ShowFile(fileName);
		}

		private void okButtonX_Click(object sender, EventArgs e) {
			// Setting DialogResult before Close lets a caller that used ShowDialog read OK.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}
	}
}
