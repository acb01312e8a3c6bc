/*
 * A modal gallery that shows one image of a list at a time, steps forward and back with
 * wrap-around by buttons or arrow keys, and hands back the shown image when Enter or the select
 * button confirms it. GetImage builds the form, shows it modally and returns the displayed image
 * only when the dialog result is OK. Navigation finds the current image in Images with IndexOf and
 * sets Image, which forwards to the picture box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Valtevel.Tools;
using Valtevel.Gui.Controls;

namespace Valtevel.Gui.Forms
{
    public partial class PictureGalleryForm : PanForm
    {
        #region Public Methods

        /// <summary>
        /// Bildergalerie öffnen
        /// </summary>
        /// <param name="images">Bilder, die in der Galerie eingefügt werden sollen</param>
        /// <returns>Das ausgewählte Bild aus der Galerie</returns>
        public static Image GetImage(List<Image> images)
        {
            var g = new PictureGalleryForm(images);
            // Image is read after ShowDialog returns, while the form object is still reachable, so
            // the last shown picture is what the caller gets.
            return g.ShowDialog() == DialogResult.OK ? g.Image : null;
        }

        public List<Image> Images { get; set; }

        public Image Image
        {
            get { return pictureBox.Image; }
            set { pictureBox.Image = value; }
        }

        public bool IsZoomPossible { get { return pictureBox.IsZoomPossible; } set { pictureBox.IsZoomPossible = value; } }

        public bool AutoZoom { get { return pictureBox.AutoZoom; } set { pictureBox.AutoZoom = value; } }

        public bool CanMaximize { get { return pictureBox.CanMaximize; } set { pictureBox.CanMaximize = value; } }

        public bool ShowToolBar { get { return toolPanel.Visible; } set { toolPanel.Visible = value; } }
        #endregion

        #region Constructor

        public PictureGalleryForm(List<Image> images, Image selectedImage = null)
        {
            InitializeComponent();

            // Cancel is preset so that closing the window any way other than SelectImage makes
            // GetImage return null.
            DialogResult = DialogResult.Cancel;

            Images = images;
            // Without a given selection the first list entry is shown.
            Image = selectedImage ?? Images.FirstOrDefault();
        }


        #endregion

        #region Public Methods

        public void NextImage()
        {
            // IndexOf yields the first matching entry, or -1 if the shown image is not in the
            // list, in which case the else branch is skipped and index 0 is chosen.
            var currIndex = Images.IndexOf(Image);

            // Example with 3 images: at index 1 it moves to 2; at index 2 the test 2 > 2 fails and
            // it wraps to 0.
            if(Images.Count - 1 > currIndex)
            {
                Image = Images[currIndex + 1];
            }
            else
            {
                Image = Images[0];
            }
        }

        public void PreviousImage()
        {
            var currIndex = Images.IndexOf(Image);

            // At index 0, or -1 when not found, it wraps to the last entry, e.g. index 2 of 3.
            if(currIndex > 0)
            {
                Image = Images[currIndex - 1];
            }
            else
            {
                Image = Images[Images.Count - 1];
            }
        }

        public void SelectImage()
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Handled here before the focused control sees the key; the base call still runs so normal
        /// key processing continues.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //Enter
            if(keyData == Keys.Enter)
            {
                SelectImage();
            }
            //Left
            else if(keyData == Keys.Left)
            {
                PreviousImage();
            }
            //Right
            else if(keyData == Keys.Right)
            {
                NextImage();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Events

        private void previousImageButton_Click(object sender, EventArgs e)
        {
            PreviousImage();
            Focus();
        }

        private void nextImageButton_Click(object sender, EventArgs e)
        {
            NextImage();
            Focus();
        }

        private void selectImageButton_Click(object sender, EventArgs e)
        {
            SelectImage();
            Focus();
        }

        private void changeSizeButton_Click(object sender, EventArgs e)
        {
            // Any state other than Maximized, including Minimized, switches to Maximized.
            WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;

            pictureBox.Focus();
        }
        #endregion
    }
}
