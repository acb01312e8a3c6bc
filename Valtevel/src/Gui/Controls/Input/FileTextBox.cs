/*
 * Shows a read-only file path with a small icon that reports whether the file exists and a button
 * that opens a file picker for executables. Init loads the path from a user property named by
 * Type, Category and Identifier, falling back to DefaultPath, and Save writes the current text
 * back to that property. Both do nothing when all three names are blank. Every text change,
 * whether from Init, the picker or the Path setter, rechecks the file and swaps the icon.
 */
using Valtevel.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls.Input
{
    public partial class FileTextBox : UserControl
    {
        /// <summary>
        /// Gibt den Pfad zurück oder legt diesen fest
        /// </summary>
        public string Path { get => this.panTextBox.Text; set => this.panTextBox.Text = value; }
        /// <summary>
        /// Built fresh on each read; Union drops keys that appear in both lists.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<Keys> PressedKeys { get => PressedModifierKeys.Union(PressedVirtualKeys).ToList(); }

        [Category("UserProperties")]
        public string Type { get; set; }

        [Category("UserProperties")]
        public string Category { get; set; }

        [Category("UserProperties")]
        public string Identifier { get; set; }

        /// <summary>
        /// True when any of Type, Category or Identifier is non-blank; for example, setting only
        /// Identifier still counts.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasUserProperties { get => !(string.IsNullOrWhiteSpace(this.Type) && string.IsNullOrWhiteSpace(this.Category)) || !(string.IsNullOrWhiteSpace(this.Identifier)); }
        public string DefaultPath { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<Keys> PressedModifierKeys { get; set; } = new List<Keys>();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<Keys> PressedVirtualKeys { get; set; } = new List<Keys>();


        public FileTextBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Erstellt den Inhalt nach dem Laden
        /// </summary>
        public void Init()
        {
            if (this.HasUserProperties)
            {
                // If the lookup returns null or its Value is null, DefaultPath is shown instead.
                this.panTextBox.Text = Globals.User.GetOrCreateProperty(this.Type, this.Category, this.Identifier, null, false)?.Value ?? DefaultPath;
            }
        }

        /// <summary>
        /// Speichert die Eingabe
        /// </summary>
        public void Save()
        {
            if (this.HasUserProperties)
            {
                Globals.User.SetProperty(this.Type, this.Category, this.Identifier, this.panTextBox.Text);
            }
        }

        private void panTextBox_TextChanged(object sender, EventArgs e)
        {
            bool exists = false;
            try
            {
                // Any exception from the check is swallowed, leaving exists false and showing the
                // close icon.
                exists = System.IO.File.Exists(Path);
            }
            catch { }
            finally
            {
                var img = this.existsPictureBox.Image;
                // The old image is disposed only after the new one is assigned, so the box never
                // holds a disposed image.
                this.existsPictureBox.Image = exists ? Resources.Done_16x16 : Resources.Close_16x16;
                img?.Dispose();
            }
        }

        private void selectFileButton_Click(object sender, EventArgs e)
        {
            string path = Globals.PickFile(this.Path, "exe", null, null);
            // A blank or null result, as from cancelling, keeps the current path; assigning Path
            // fires TextChanged, which refreshes the icon.
            if (!string.IsNullOrWhiteSpace(path))
            {
                this.Path = path;
            }
        }
    }
}
