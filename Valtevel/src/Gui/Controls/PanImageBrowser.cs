/*
 * Shows the files of a Directory as a horizontal row of PanImageControl boxes in a scrolling
 * panel, with a toolbar to open the store path, move an image left or right, make it the default
 * and delete it. Setting Directory calls RefreshImages. RefreshImages rebuilds every box,
 * renumbers Pos to match box order and saves the changed files. Clicks on boxes change the
 * selection and call RefreshButtons, which enables toolbar items from the selected file. Files
 * dropped on the panel or on a placeholder box are saved into the directory, and then the row is
 * rebuilt.
 */
using DevComponents.DotNetBar;
using Valtevel.Core.Model.FileSystem;
using Valtevel.Core.Tools.Office;
using Valtevel.Gui.Forms;
using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using File = Valtevel.Core.Model.FileSystem.File;
using Directory = Valtevel.Core.Model.FileSystem.Directory;

namespace Valtevel.Gui.Controls
{
	public class PanImageBrowser : UserControl
	{
		private ButtonItem explorerButtonItem;
		private Panel imagePanel;
		private ButtonItem prevButtonItem;
		private ButtonItem nextButtonItem;
		private ButtonItem setDefaultButtonItem;
		private ButtonItem deleteImageButtonItem;
		public Bar bar;
		private IContainer components = null;

		private Directory Dir { get; set; }
		[Browsable(false)]
		public File Image
		{
			// Reads only SelectedImageControl, the box that was last selected by a click, so other
			// boxes selected with Ctrl do not show up here.
			get => SelectedImageControl?.File;
			set
			{
				// Sets IsSelected on the first box whose File equals value but does not assign
				// SelectedImageControl; if no box matches, nothing happens.
				PanImageControl ct = ImageControls.FirstOrDefault(c => c.File == value);
				if (ct != null)
				{
					ct.IsSelected = true;
				}
			}
		}
		public PanImageControl SelectedImageControl { get; set; }
		/// <summary>
		/// Read from the panel on every call, in the order the boxes were added, which is also the
		/// Pos order that RefreshImages writes.
		/// </summary>
		public IEnumerable<PanImageControl> ImageControls => imagePanel.Controls.OfType<PanImageControl>();
		public IEnumerable<File> Images => ImageControls.Select(c => c.File);
		public IEnumerable<PanImageControl> SelectedImageControls => ImageControls.Where(c => c.IsSelected);
		public IEnumerable<File> SelectedImages => SelectedImageControls.Select(c => c.File);
		[Category("File"), DefaultValue("")]
		public string StorePath { get; set; } = "";
		[Category("File"), DefaultValue(true)]
		public bool UseTrashcan { get; set; } = true;
		[Browsable(false)]
		public bool KeyControl { get; set; } = false;

        /// <summary>
        /// Each comma-separated entry is trimmed and becomes the name, title and Ident of one
        /// placeholder box.
        /// </summary>
        [Category("File"), Description("Comma separated Placeholder boxes")]
        public string Placeholder { get; set; }

        [Category("Box"), DefaultValue(150)]
        public int BoxWidth { get; set; } = 150;

        [Category("Box"), DefaultValue(200)]
        public int BoxHeight { get; set; } = 200;

		public delegate void FileEventHandler(File file);
		/// <summary>
		/// Receives the dropped path and the Ident of the target box, which is null for drops on
		/// the bare panel; a null return falls back to the dropped file's name.
		/// </summary>
		public delegate string OnGetNameEventHandler(string droppedFile, string ident);
		public event FileEventHandler OnDefaultSet;
		public event FileEventHandler OnFileDelete;
		public event FileEventHandler AfterPosChanged;
		public event OnGetNameEventHandler OnGetFilename;
		public event FileEventHandler AfterFileSave;

		[Browsable(false)]
		public Directory Directory
		{
			get => Dir;
			set
			{
				Dir = value;
				RefreshImages();
			}
		}

		public PanImageBrowser()
		{
			InitializeComponent();
		}

		private void CheckKeys(object sender, KeyEventArgs e)
		{
			KeyControl = e.Control;
		}

		public void RefreshImages()
		{
			const int boxTop = 10;
			const int boxSpace = 10;
			int tabIndex = 1;
			int boxLeft = 10;
			// Clearing first stops repeated calls from stacking boxes; with a null Dir the panel
			// simply stays empty.
			Clear();
			if (Dir != null)
			{
                List<File> fixFiles = new List<File>();
                int pos = 1;
                var placeholders = string.IsNullOrEmpty(Placeholder) ? new string[0] : Placeholder.Split(',');
                foreach (var pl in placeholders)
                {
                    string placeholder = pl.Trim();
                    PanImageControl ct = new PanImageControl();
                    int boxWidth = BoxWidth;
                    int boxHeight = BoxHeight;
                    ct.AllowDrop = true;
                    // Matches Ident ignoring case; if no file matches, the empty box is still
                    // added so the slot can receive a drop.
                    ct.File = Dir.Files.FirstOrDefault(f => f.Ident != null && f.Ident.Equals(placeholder, StringComparison.CurrentCultureIgnoreCase));
                    ct.Location = new Point(boxLeft, boxTop);
                    ct.Name = placeholder;
                    ct.Size = new Size(boxWidth, boxHeight);
                    ct.SizeMode = PictureBoxSizeMode.Normal;
                    ct.TabIndex = tabIndex;
                    ct.Url = null;
                    ct.Title = placeholder;
                    ct.TitleVisible = true;
                    ct.SizeMode = PictureBoxSizeMode.Zoom;
                    ct.Ident = placeholder;
                    ct.Click += new EventHandler(ImageControlSelected);
                    // Only placeholder boxes forward drops, so in imagePanel_DragDrop the sender
                    // is the box and its Ident can be attached to the new file.
                    ct.ExternDragDrop += new PanImageControl.ExternDragDropHandler(imagePanel_DragDrop);
                    if (ct.File != null)
                    {
                        fixFiles.Add(ct.File);
                    }
                    imagePanel.Controls.Add(ct);
                    tabIndex++;
                    // Boxes run left to right; with the default width of 150 and spacing of 10,
                    // the left edges are 10, 170, 330 and so on.
                    boxLeft += boxWidth + boxSpace;
                }
				// Files already shown in a placeholder are left out so they do not appear twice;
				// only these remaining files must pass IsImage.
				foreach (File file in Dir.Files.Where(f => f.IsImage && !fixFiles.Contains(f)).OrderBy(f => f.Pos))
				{
					PanImageControl ct = new PanImageControl();
					int boxWidth = BoxWidth;
					int boxHeight = BoxHeight;
					ct.AllowDrop = true;
					ct.File = file;
					ct.Location = new Point(boxLeft, boxTop);
					ct.Name = $"Image {tabIndex}";
					ct.Size = new Size(boxWidth, boxHeight);
					ct.SizeMode = PictureBoxSizeMode.Normal;
					ct.TabIndex = tabIndex;
					ct.Url = null;
					ct.Title = $"Bild {tabIndex}";
					ct.TitleVisible = true;
					ct.SizeMode = PictureBoxSizeMode.Zoom;
					ct.Click += new EventHandler(ImageControlSelected);
					imagePanel.Controls.Add(ct);
					tabIndex++;
					boxLeft += boxWidth + boxSpace;
				}
                // pos counts every box, empty placeholders included, so with two placeholders the
                // first ordinary image always gets Pos 3; only files whose Pos differs are saved.
                foreach (PanImageControl ct in imagePanel.Controls.OfType<PanImageControl>())
                {
                    if (ct.File != null && ct.File.Pos != pos)
                    {
                        ct.File.Pos = pos;
                        ct.File.Save();
                    }

                    pos++;
                }
            }
		}

		public void Clear()
		{
			// A copy is taken because disposing a control removes it from its parent's Controls,
			// which would change the collection during the loop.
			List<Control> ctrls = imagePanel.Controls.Cast<Control>().ToList();
			foreach (Control c in ctrls)
			{
				if (c is PanImageControl pbx && pbx.Image != null)
				{
					pbx.Image.Dispose();
					pbx.Image = null;
				}
				c.Dispose();
			}
			imagePanel.Controls.Clear();
		}

		public void RefreshButtons()
		{
            // Counts raw split entries the same way RefreshImages does, so ordinary images start
            // at Pos placeholderCount + 1.
            int placeholderCount = string.IsNullOrEmpty(Placeholder) ? 0 : Placeholder.Split(',').Length;

			explorerButtonItem.Enabled = SelectedImageControl != null && !string.IsNullOrEmpty(SelectedImageControl?.File?.StorePath);
			// With two placeholders, going back is allowed from Pos 4 upward; placeholder files,
			// which have an Ident, never move, and a null Image gives false.
			prevButtonItem.Enabled = Image?.Pos > (1 + placeholderCount) && string.IsNullOrEmpty(Image?.Ident);
			// The last box, whose Pos equals the box count, cannot move further right.
			nextButtonItem.Enabled = Image?.Pos < ImageControls.Count() && string.IsNullOrEmpty(Image?.Ident);
			setDefaultButtonItem.Enabled = Image?.IsDefault == false;
			deleteImageButtonItem.Enabled = Image?.MayDelete ?? false;
		}

		private void ImageControlSelected(Object sender, EventArgs e)
		{
			var imgCtr = sender as PanImageControl;
			if (imgCtr != null)
			{
				// Without Ctrl, a click leaves at most this box selected; with Ctrl, selections
				// add up and a click on a selected box toggles it off.
				if (!Keyboard.ControlPressed)
				{
					foreach (PanImageControl ct in SelectedImageControls.Where(c => c != imgCtr))
					{
						ct.IsSelected = false;
					}
				}
				imgCtr.IsSelected = !imgCtr.IsSelected;
				if (imgCtr.IsSelected)
				{
					SelectedImageControl = imgCtr;
				}
				else if (!imgCtr.IsSelected)
				{
					// Deselecting clears SelectedImageControl even when other boxes stay selected
					// under Ctrl.
					SelectedImageControl = null;
				}
			}
			RefreshButtons();
		}

		private void explorerButtonItem_Click(object sender, EventArgs e)
		{
			// The button is enabled only when a box is selected and its file has a StorePath.
			SelectedImageControl.File.OpenStorePath();
		}

		private void setDefaultButtonItem_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				File f = Image;
				f.SetDefault();
				foreach (PanImageControl c in imagePanel.Controls.OfType<PanImageControl>())
				{
					// Every box is repainted, not only the selected one.
					c.Refresh();
				}
				OnDefaultSet?.Invoke(f);
			}
			catch (Exception ex)
			{
				Globals.ShowError(ex);
			}
			Cursor = Cursors.Default;
		}


		private void deleteImageButtonItem_Click(object sender, EventArgs e)
		{
			// Exactly one selection deletes the file of SelectedImageControl; any other count asks
			// the plural question and deletes each non-null selected file.
			if (SelectedImages.Count() == 1)
			{
				File f = Image;
				if (Globals.Ask("Bild löschen?", "Wollen Sie das ausgewählte Bild wirklich löschen?", "Yes", "No", false))
				{
					f.Delete(UseTrashcan);
					OnFileDelete?.Invoke(f);
					RefreshImages();
				}
			}
			else
			{
				if (Globals.Ask("Bilder löschen?", "Wollen Sie die ausgewählten Bilder wirklich löschen?", "Yes", "No", false))
				{
					foreach (File f in SelectedImages.Where(f => f != null))
					{
						f.Delete(UseTrashcan);
						OnFileDelete?.Invoke(f);
					}
					RefreshImages();
				}
			}

		}

		private void imagePanel_DragOver(object sender, DragEventArgs e)
		{
			// Drops are accepted, as a copy, only while a directory is set.
			e.Effect = Dir == null ? DragDropEffects.None : DragDropEffects.Copy;
		}

		private void imagePanel_DragDrop(object sender, DragEventArgs e)
		{
			List<String> draggedFiles = new List<string>();
			try
			{
				//copying files
				if (e.Data.GetDataPresent(DataFormats.FileDrop))
				{
					//get the path of dragged file
					draggedFiles = ((string[])e.Data.GetData(DataFormats.FileDrop)).ToList();
				}
				//copying attachments from an Outlook message to temporary files
				else if (e.Data.GetDataPresent("FileGroupDescriptor"))
				{
					OutlookDataObject dataObject = new OutlookDataObject(e.Data);
					string[] fileDescriptors = (string[])dataObject.GetData("FileGroupDescriptor");
					draggedFiles = fileDescriptors.ToList();
					var fileContents = (MemoryStream[])dataObject.GetData("FileContents");
					for (int i = 0; i < draggedFiles.Count; i++)
					{
						string temp = Path.GetTempPath();
						// Only the file name is kept, and FileMode.Create overwrites a temp file
						// of the same name; descriptor i is paired with FileContents[i].
						draggedFiles[i] = Path.Combine(temp, Path.GetFileName(draggedFiles[i]));
						using (MemoryStream ms = fileContents[i])
						{
							byte[] fileBytes = new byte[ms.Length];
							ms.Position = 0;
							ms.Read(fileBytes, 0, (int)ms.Length);
							using (var fs = new FileStream(draggedFiles[i], FileMode.Create))
							{
								fs.Write(fileBytes, 0, fileBytes.Length);
							}
						}
					}

				}
				foreach (String file in draggedFiles)
				{
					FileInfo dataFile = new FileInfo(file);
					File newFile = null;
					// Three save routes: StorePath with the name callback, StorePath alone, or no
					// StorePath.
					if (!string.IsNullOrWhiteSpace(StorePath))
					{
						if (OnGetFilename != null)
						{
							var filename = OnGetFilename.Invoke(file, (sender as PanImageControl)?.Ident) ?? dataFile.Name;
							// Slashes are turned into backslashes and the combined path is split
							// at its last backslash; the first part is passed as the folder and
							// the second as the file name.
							var addPath = StringTools.SplitLast((StorePath + '\\' + filename).Replace("/", "\\"), '\\');
							newFile = File.Save(Directory, addPath[0], dataFile, addPath[1], true);
						}
						else
						{
							newFile = File.Save(Directory, StorePath, dataFile, null, true);
						}
					}
					else
					{
						newFile = File.Save(Directory, dataFile, false, true, null);
					}
				    if (newFile != null)
				    {
				        var bx = sender as PanImageControl;
				        // Only drops on a placeholder box tag the file with that box's Ident, so
				        // the next RefreshImages puts it in that box.
				        if (bx != null)
				        {
				            newFile.Ident = bx.Ident;
				            newFile.Save(0);
				        }
				        AfterFileSave?.Invoke(newFile);
				    }
				}
			}
			catch (Exception ex)
			{
				// An exception stops the remaining files, but RefreshImages still runs, so files
				// saved before it are shown.
				ErrorForm.ShowError("Unable to update files", ex);
			}
			RefreshImages();
		}

		private void prevButtonItem_Click(object sender, EventArgs e)
		{
			Globals.Loading = true;
			// The file is held in img because RefreshImages replaces the boxes, and img is used
			// afterwards to reselect it.
			var img = Image;
			if (img != null)
			{
				// Swaps places with the left neighbour: if the selected file has Pos 4 and the
				// neighbour Pos 3, they become 3 and 4, and both are saved.
				var other = Images.FirstOrDefault(i => i.Pos == Image.Pos - 1);
				if (other != null)
				{
					other.Pos = other.Pos + 1;
					other.Save();
				}
				Image.Pos = Image.Pos - 1;
				Image.Save();

				AfterPosChanged?.Invoke(Image);

				RefreshImages();
				Image = img;
				RefreshButtons();
			}
			Globals.Loading = false;
		}

		private void nextButtonItem_Click(object sender, EventArgs e)
		{
			Globals.Loading = true;
			var img = Image;
			if (img != null)
			{
				// Mirror of prevButtonItem_Click: the right neighbour moves down by one and the
				// selected file moves up by one.
				var other = Images.FirstOrDefault(i => i.Pos == Image.Pos + 1);
				if (other != null)
				{
					other.Pos = other.Pos - 1;
					other.Save();
				}
				Image.Pos = Image.Pos + 1;
				Image.Save();

				AfterPosChanged?.Invoke(Image);

				RefreshImages();
				Image = img;
				RefreshButtons();
			}
			Globals.Loading = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the toolbar docked at the top and a drop-enabled scrolling panel that fills the
		/// rest; each button starts disabled until RefreshButtons enables it.
		/// </summary>
		private void InitializeComponent()
		{
			this.bar = new DevComponents.DotNetBar.Bar();
			this.explorerButtonItem = new DevComponents.DotNetBar.ButtonItem();
			this.prevButtonItem = new DevComponents.DotNetBar.ButtonItem();
			this.nextButtonItem = new DevComponents.DotNetBar.ButtonItem();
			this.setDefaultButtonItem = new DevComponents.DotNetBar.ButtonItem();
			this.deleteImageButtonItem = new DevComponents.DotNetBar.ButtonItem();
			this.imagePanel = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.bar)).BeginInit();
			this.SuspendLayout();
			// 
			// bar
			// 
			this.bar.AntiAlias = true;
			this.bar.Dock = System.Windows.Forms.DockStyle.Top;
			this.bar.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.bar.IsMaximized = false;
			this.bar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
				this.explorerButtonItem,
				this.prevButtonItem,
				this.nextButtonItem,
				this.setDefaultButtonItem,
				this.deleteImageButtonItem});
			this.bar.Location = new System.Drawing.Point(0, 0);
			this.bar.Name = "bar";
			this.bar.RoundCorners = false;
			this.bar.Size = new System.Drawing.Size(744, 25);
			this.bar.Stretch = true;
			this.bar.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeMobile2014;
			this.bar.TabIndex = 0;
			this.bar.TabStop = false;
			this.bar.Text = "bar1";
			// 
			// explorerButtonItem
			// 
			this.explorerButtonItem.Enabled = false;
			this.explorerButtonItem.Image = global::Valtevel.Properties.Resources.Folder_16x16;
			this.explorerButtonItem.Name = "explorerButtonItem";
			this.explorerButtonItem.Text = "Explorer";
			this.explorerButtonItem.Click += new System.EventHandler(this.explorerButtonItem_Click);
			// 
			// prevButtonItem
			// 
			this.prevButtonItem.Enabled = false;
			this.prevButtonItem.Image = global::Valtevel.Properties.Resources.ArrowBack_16x16;
			this.prevButtonItem.Name = "prevButtonItem";
			this.prevButtonItem.Text = "<<";
			this.prevButtonItem.Click += new System.EventHandler(this.prevButtonItem_Click);
			// 
			// nextButtonItem
			// 
			this.nextButtonItem.Enabled = false;
			this.nextButtonItem.Image = global::Valtevel.Properties.Resources.ArrowForward_16x16;
			this.nextButtonItem.Name = "nextButtonItem";
			this.nextButtonItem.Text = ">>";
			this.nextButtonItem.Click += new System.EventHandler(this.nextButtonItem_Click);
			// 
			// setDefaultButtonItem
			// 
			this.setDefaultButtonItem.Enabled = false;
			this.setDefaultButtonItem.Image = global::Valtevel.Properties.Resources.SelectAll_16x16;
			this.setDefaultButtonItem.Name = "setDefaultButtonItem";
			this.setDefaultButtonItem.Text = "Standard-Bild";
			this.setDefaultButtonItem.Click += new System.EventHandler(this.setDefaultButtonItem_Click);
			// 
			// deleteImageButtonItem
			// 
			this.deleteImageButtonItem.Enabled = false;
			this.deleteImageButtonItem.Image = global::Valtevel.Properties.Resources.Delete_16x16;
			this.deleteImageButtonItem.Name = "deleteImageButtonItem";
			this.deleteImageButtonItem.Text = "buttonItem1";
			this.deleteImageButtonItem.Click += new System.EventHandler(this.deleteImageButtonItem_Click);
			// 
			// imagePanel
			// 
			this.imagePanel.AllowDrop = true;
			this.imagePanel.AutoScroll = true;
			this.imagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.imagePanel.Location = new System.Drawing.Point(0, 25);
			this.imagePanel.Name = "imagePanel";
			this.imagePanel.Size = new System.Drawing.Size(744, 239);
			this.imagePanel.TabIndex = 1;
			this.imagePanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.imagePanel_DragDrop);
			this.imagePanel.DragOver += new System.Windows.Forms.DragEventHandler(this.imagePanel_DragOver);
			// 
			// PanImageBrowser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.imagePanel);
			this.Controls.Add(this.bar);
			this.Name = "PanImageBrowser";
			this.Size = new System.Drawing.Size(744, 264);
			((System.ComponentModel.ISupportInitialize)(this.bar)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
