/*
 * Shows one image taken from a File model object, with a title bar and two marker icons that
 * appear when that file is the default. Setting File disposes the shown bitmap and loads a new
 * one, either from the file's store path or, after SaveToFS, from FileAndPath. It then calls
 * Refresh, which toggles the markers. A file dropped on the control replaces the current File's
 * content, or is handed to the NewFile handler to create a File, or is passed on to
 * ExternDragDrop, tried in that order; DragOver uses the same order to pick the drop effect.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Valtevel.Core.Model.FileSystem;
using File = Valtevel.Core.Model.FileSystem.File;

namespace Valtevel.Gui.Controls
{
    ///<summary>PanImageControl</summary>
    public partial class PanImageControl : UserControl
    {
        /// <summary>
        /// Backing field for File; Refresh reads it through the property to decide whether the
        /// default markers show.
        /// </summary>
        private File _File = null;
        private bool _IsSelected = false;


        /// <summary>
        /// Der Ident des Image-Control-Files
        /// </summary>
        [Category("File"), DefaultValue(null)]
        public string Ident { get; set; } = null;

        [Category("Image")]
        public PictureBoxSizeMode SizeMode { get { return imageControl.SizeMode; } set { imageControl.SizeMode = value; } }

        [Category("Image")]
        public string Title { get { return panTitleLabel.Text; } set { panTitleLabel.Text = value; } }

        [Browsable(false)]
        public Image Image { get { return imageControl.Image; } set { imageControl.Image = value; } }
        [Browsable(false)]
        public string Url { get { return imageControl.ImageLocation; } set { imageControl.ImageLocation = value; } }

        /// <summary>
        /// Zeigt, ob ein Image-Control ausgwheählt ist. Dementsprechend wird es auch farblich markiert.
        /// </summary>
        [Browsable(false)]
        public bool IsSelected
        {
            get
            {
                return _IsSelected;
            }

            set
            {
                // Selection only changes the title colour, the panel background and the bold
                // title; no event is raised.
                _IsSelected = value;
                panTitleLabel.ForeColor = value ? Color.White : Color.Black;
                panDataPanel1.BackColor = value ? Color.LightBlue : Color.Transparent;
                panTitleLabel.FontBold = value;
            }
        }

        [Browsable(false)]
        public File File
        {
            get
            {
                return _File;
            }

            set
            {
                // The field is stored before loading, so it keeps the new value even when loading
                // fails and the error dialog is shown.
                _File = value;
                try
                {
                    // The old bitmap is disposed here because assigning PictureBox.Image does not
                    // dispose the previous one; the Image property setter above does not do this.
                    if (imageControl.Image != null)
                    {
                        imageControl.Image.Dispose();
                    }
                    imageControl.Image = null;
                    if (value != null)
                    {
                        Image image = null;
                        // With no store path, the content is first written out by SaveToFS and
                        // then read from FileAndPath; otherwise the stored copy at StoreFilePath
                        // is read directly.
                        if (string.IsNullOrEmpty(value.StorePath))
                        {
                            value.SaveToFS();
                            image = Valtevel.Tools.ImageTools.FromFile(value.FileAndPath);
                        }
                        else
                        {
                            image = Valtevel.Tools.ImageTools.FromFile(value.StoreFilePath);
                        }
                        imageControl.Image = image;
                    }
                }
                catch (Exception e)
                {
                    Gui.Forms.ErrorForm.ShowError(Globals.Translator.Translate("Unable to load image!"), e);
                }
                // Runs on every assignment, including null and failed loads, so the markers always
                // follow the current value.
                Refresh();
            }
        }

        [Category("Image")]
        public bool TitleVisible { get { return panTitleLabel.Visible; } set { panTitleLabel.Visible = value; } }

        ///<summary>Konstruktor</summary>
        public PanImageControl()
        {
            InitializeComponent();
        }

        [Category("Image")]
        public event NewFileEventHandler NewFile;
        [Category("Image")]
        public event ImageChangedEventHandler ImageChanged;

        ///<summary>Refresh</summary>
        public override void Refresh()
        {
            base.Refresh();
            // Both markers share one condition and are hidden whenever File is null.
            isDefaultLabel.Visible = File != null && File.IsDefault;
            isDefault2Label.Visible = File != null && File.IsDefault;
        }

        /// <summary>
        /// Wired to both the picture box and the control itself. With a File present, the effect is
        /// Copy only if the first dropped path opens as an image, and any exception sets None;
        /// without a File, a NewFile or ExternDragDrop subscriber alone allows Copy.
        /// </summary>
        private void imageControl_DragOver(object sender, DragEventArgs e)
        {
            if (File != null)
            {
                string[] files = ((string[])e.Data.GetData(DataFormats.FileDrop));
                try
                {
                    string file = files[0];
                    using (Image image = Valtevel.Tools.ImageTools.FromFile(file))
                    {
                        if (files != null) { e.Effect = DragDropEffects.Copy; }
                    }
                }
                catch
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else if (NewFile != null) { e.Effect = DragDropEffects.Copy; } // Falls keine Datei vorhanden, aber NewFile handler
            else if (ExternDragDrop != null) { e.Effect = DragDropEffects.Copy; }
        }

        [Category("Image")]
        public event ExternDragDropHandler ExternDragDrop;

        /// <summary>
        /// Also wired to both the picture box and the control. Only the first path in the FileDrop
        /// list is used; each branch shows errors in a dialog instead of throwing.
        /// </summary>
        private void imageControl_DragDrop(object sender, DragEventArgs e)
        {
            if (File != null) // Falls Datei vorhanden
            {
                try
                {
                    string[] files = ((string[])e.Data.GetData(DataFormats.FileDrop));
                    string file = files[0];
                    FileInfo fi = new FileInfo(file);
                    // The image is opened and disposed only so that a non-image file throws before
                    // any property of File is changed.
                    Valtevel.Tools.ImageTools.FromFile(file).Dispose();
                    File.Name = fi.Name;
                    File.Filetype = FileType.GetOrCreate(fi.Extension);
                    File.Content = System.IO.File.ReadAllBytes(fi.FullName);
                    File.Save(0);
                    // Assigning File to itself runs the setter again, which disposes the shown
                    // bitmap and reloads it from the just-saved content before ImageChanged is
                    // raised.
                    File = File;
                    if (ImageChanged != null) { ImageChanged(); }
                }
                catch (Exception ex)
                {
                    Gui.Forms.ErrorForm.ShowError(Globals.Translator.Translate("Error while dropping image!"), ex);
                }
            }
            else if (NewFile != null)
            {
                try
                {
                    string[] files = ((string[])e.Data.GetData(DataFormats.FileDrop));
                    string file = files[0];
                    FileInfo fi = new FileInfo(file);
                    // The NewFile handler supplies the File object; unlike the first branch, Name
                    // is not assigned here.
                    File f = NewFile(fi);
                    f.Filetype = FileType.GetOrCreate(fi.Extension);
                    f.Content = System.IO.File.ReadAllBytes(fi.FullName);
                    f.Save(0);
                    File = f;
                    if (ImageChanged != null) { ImageChanged(); }
                }
                catch (Exception ex)
                {
                    Gui.Forms.ErrorForm.ShowError(Globals.Translator.Translate("Error while dropping image!"), ex);
                }
            }
            else if (ExternDragDrop != null) { ExternDragDrop(sender, e); }
        }

        private void imageControl_DoubleClick(object sender, EventArgs e)
        {
            // A double click on the picture is raised as the control's own DoubleClick.
            base.OnDoubleClick(e);
        }

        private void panTitleLabel_Click(object sender, EventArgs e)
        {
            // The title, the panel and the picture all forward clicks to OnClick, so subscribers
            // to the control's Click see clicks anywhere on it.
            OnClick(e);
        }

        private void imagePanel_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        private void imageControl_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }
    }
}
