/*
 * Hosts one preview control at a time in the upper panel, picking it from a static, ordered list
 * of IPreview implementations. The first implementation that accepts the input and builds without
 * throwing wins; if none does, DefaultPreview is tried, and then a text box showing the error.
 * Input arrives either as a File object through the File setter or as a path or byte array through
 * ShowFile, which runs LoadFile. ActivePreview's setter swaps the hosted control and disposes the
 * old one through Last, the IPreview that built it. The bottom button reopens the current input in
 * FilePreviewForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Valtevel.Core.Model;
using DevComponents.DotNetBar;
using Valtevel.Gui.Forms;
using Valtevel.Tools;
using Valtevel.Gui.Controls.Input;
using System.Windows.Documents;
using Valtevel.Gui.Controls.Preview;
using Valtevel.Core.Data;
using Valtevel.Core.Model.FileSystem;

namespace Valtevel.Gui.Controls
{
    public partial class PanFilePreview : UserControl
    {
        public PanFilePreview()
        {
            InitializeComponent();
        }

        [Category("Appearance")]
        public bool Transparent
        {
            get
            {
                return this.panPanel.Transparent;
            }
            set
            {
                this.panPanel.Transparent = value;
            }
        }

        /// <summary>
        /// Backed by the bottom strip's visibility, so hiding it removes the open-new button
        /// together with its strip.
        /// </summary>
        [Category("Appearance")]
        public bool AllowOpenNew
        {
            get
            {
                return this.panPanel1.Visible;
            }
            set
            {
                this.panPanel1.Visible = value;
            }
        }

        /// <summary>
        /// Static, so a change here affects every instance; it is used only after the registered
        /// previews fail.
        /// </summary>
        public static IPreview DefaultPreview { get; set; } = new TextPreview();
         
        /// <summary>
        /// Static and ordered: the File setter and LoadFile take the first entry that accepts the
        /// input, so earlier entries win for overlapping types.
        /// </summary>
        public static List<IPreview> Previews { get; set; } = new List<IPreview>()
        {
            new TextPreview(),
            new RTFPreview(),
            new WebPreview(),
            new ImagePreview(),
            new ShellPreview()
        };

        private File _File = null;
        private string _Filename = null;
        private Control _ActivePreview = null;

        /// <summary>
        /// The IPreview that built the hosted control; while set, disposal is delegated to it
        /// rather than done on the control directly.
        /// </summary>
        [Browsable(false)]
        public IPreview Last { get; set; } = null;

        [Browsable(false)]
        public Control ActivePreview
        {
            get
            {
                return _ActivePreview;
            }
            set
            {
                // The outgoing control is detached and disposed before the new one is stored, and
                // Last is cleared, so callers must assign Last only after assigning ActivePreview.
                if (_ActivePreview != null)
                {
                    if (panPanel.Controls.Contains(_ActivePreview))
                        panPanel.Controls.Remove(_ActivePreview);
                    if (Last != null)
                    {                        
                        Last?.Dispose(_ActivePreview);
                        Last = null;
                    } else _ActivePreview.Dispose();
                }
                _ActivePreview = value;
                if (_ActivePreview != null)
                {
                    panPanel.Controls.Add(_ActivePreview);
                    _ActivePreview.Dock = DockStyle.Fill;
                }
                else
                {
                    // Clearing the preview also forgets the input, which sets the text chosen for
                    // the placeholder label below.
                    _File = null;
                    _Filename = null;
                }

                noPreviewLabelX.Visible = _ActivePreview == null;  
                openNewPanButton.Enabled = _ActivePreview != null;
                if (noPreviewLabelX.Visible)
                    noPreviewLabelX.Text = ((_File != null) || !string.IsNullOrEmpty(_Filename)) ? 
                        "Keine Vorschau verfügbar" : "Keine Datei ausgewählt";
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
                // Globals.Loading stays raised for the whole swap and is lowered at the end.
                Globals.Loading = true;
                openNewPanButton.Enabled = false;
                if (value != null)
                {
                    // The previous control is released first; because that clears _File, the new
                    // value is stored only afterwards.
                    ActivePreview = null;
                    noPreviewLabelX.Visible = false;
                    noPreviewLabelX.Dock = DockStyle.Fill;
                    _File = value;
                    // Accepting previews are tried in list order; one that throws leaves its
                    // message in ErrorMessage and the loop moves on, while the first success stops
                    // it.
                    foreach (IPreview p in Previews)
                    {
                        if (p.CanGeneratePreview(_File))
                        {
                            try
                            {
                                ActivePreview = p.GeneratePreview(_File);
                                Last = p;
                                break;
                            }
                            catch (Exception e)
                            {
                                ErrorMessage = e.Message;
                            }
                        }
                    }
                    if (ActivePreview == null)
                        try
                        {
                            ActivePreview = DefaultPreview.GeneratePreview(_File);
                            Last = DefaultPreview;
                        }
                        catch (Exception e)
                        {
                            // The fallback's own message is used only if ErrorMessage is still
                            // null.
                            if (ErrorMessage == null)
                                ErrorMessage = e.Message;
                            ActivePreview = new DevComponents.DotNetBar.Controls.TextBoxX { Text = ErrorMessage };                            
                        }
                } else
                {
                    ActivePreview = null;
                    noPreviewLabelX.Visible = true;
                    noPreviewLabelX.Dock = DockStyle.Fill;
                }
                Globals.Loading = false;
            }
        }

        public bool ShowIcon { get; set; }

        [Browsable(false)]
        private byte[] _LastFile = null;

        private string _LastFileName = null;

        public string ErrorMessage { get; set; }

        /// <summary>
        /// True when any registered preview accepts the name; DefaultPreview is not consulted.
        /// </summary>
        public bool CanGeneratePreview(string fileName)
        {
            return Previews.Any(p => p.CanGeneratePreview(fileName));
        }

        /// <summary>
        /// Records the path so that the open-new button can reopen it, then loads by path.
        /// </summary>
        public void ShowFile(string fileName)
        {
            _Filename = fileName;
            LoadFile(null, fileName);
        }

        /// <summary>
        /// Leaves _Filename untouched; LoadFile keeps the bytes and name in _LastFile and
        /// _LastFileName for reopening.
        /// </summary>
        public void ShowFile(byte[] file, string fileName)
        {
            LoadFile(file, fileName);
        }

        /// <summary>
        /// Only Image is handled; any other type changes nothing except _Filename.
        /// </summary>
        public void ShowFile(string fileName, PreviewFileType type)
        {
            _Filename = fileName;
            if (type == PreviewFileType.Image)
            {
                PanPictureBox pb = new PanPictureBox();
                pb.SizeMode = PictureBoxSizeMode.Zoom;
                pb.AutoZoom = true;
                if (System.IO.File.Exists(_Filename))
                {
                    pb.Load(_Filename);
                    ActivePreview = pb;
                } else
                {
                    // The label text is set after clearing, because the ActivePreview setter
                    // writes its own text.
                    ActivePreview = null;
                    noPreviewLabelX.Text = "Datei nicht gefunden: " + _Filename;
                    noPreviewLabelX.Visible = true;
                    noPreviewLabelX.Dock = DockStyle.Fill;
                }
            }
        }

        /// <summary>
        /// Disposes the hosted control through Last when known, otherwise directly; it neither
        /// detaches the control nor clears the field.
        /// </summary>
        public void CleanUp()
        {
            if (Last != null)
                Last.Dispose(_ActivePreview);
            else if (_ActivePreview != null)
                _ActivePreview.Dispose();
        }

        /// <summary>
        /// Matches previews by extension, for example "report.txt" gives ".txt", and builds from
        /// the bytes when they are given, otherwise from the path.
        /// </summary>
        private void LoadFile(byte[] file, string fileName)
        {
            bool generated = false;
            _LastFile = file;
            _LastFileName = fileName;
            // A null, empty or whitespace name skips generation, leaving generated false.
            if (!string.IsNullOrWhiteSpace(fileName))
            {
                foreach (IPreview p in Previews)
                {
                    if (p.CanGeneratePreview(System.IO.Path.GetExtension(fileName)))
                    {
                        try
                        {
                            // The old control is released through Last and detached by hand, and
                            // the backing field is cleared so that the setter does not dispose it
                            // a second time.
                            if (Last != null)
                            {
                                Last.Dispose(ActivePreview);
                                Last = null;
                                if (_ActivePreview != null)
                                    panPanel.Controls.Remove(_ActivePreview);
                                _ActivePreview = null;
                            }
                            ActivePreview = file == null ? p.GeneratePreview(fileName) : p.GeneratePreview(file);
                            Last = p;
                            generated = true;
                            break;
                        }
                        catch (Exception e)
                        {
                            ErrorMessage = e.Message;
                        }
                        // Reached only after the accepting preview threw, since success breaks out
                        // of the loop; a later accepting preview can still replace this fallback,
                        // and generated stays false.
                        if (ActivePreview == null)
                            try
                            {
                                ActivePreview = file == null ? DefaultPreview.GeneratePreview(fileName) : DefaultPreview.GeneratePreview(file);
                                Last = DefaultPreview;
                            }
                            catch (Exception e)
                            {
                                if (ErrorMessage == null)
                                    ErrorMessage = e.Message;
                                ActivePreview = new DevComponents.DotNetBar.Controls.TextBoxX { Text = ErrorMessage };
                            }
                    }
                }
            }
            // When nothing was generated and ShowIcon is set, the shell icon for the file type is
            // shown; for a path that does not exist, the bytes are written to a temporary file
            // with the same extension so that an icon can be resolved.
            if (ShowIcon && !generated)
            {
                string iconFile = fileName;
                if (fileName != null)
                {
                    if (!System.IO.File.Exists(fileName))
                        iconFile = FileTools.CreateTemporaryFile(file, System.IO.Path.GetExtension(fileName));
                    ActivePreview = new PanPictureBox
                    {
                        AutoZoom = true,
                        SizeMode = PictureBoxSizeMode.Zoom,
                        Image = Bitmap.FromHicon(Icon.ExtractAssociatedIcon(iconFile).Handle)
                    };
                }
                else ActivePreview = null;
            }
        }

        /// <summary>
        /// The input is reopened in order of priority: the File object first, then the path, then
        /// the last bytes and name; with none of these, nothing happens.
        /// </summary>
        private void openNewPanButton_Click(object sender, EventArgs e)
        {
            Globals.Loading = true;
            if (File != null)            
                FilePreviewForm.PreviewFile(File.Name, File);            
            else if (!string.IsNullOrEmpty(_Filename))            
                FilePreviewForm.PreviewFile(_Filename, _Filename);            
            else if (_LastFile != null)            
                FilePreviewForm.PreviewFile(_LastFile, _LastFileName);            
            Globals.Loading = false;
        }

        /// <summary>
        /// Releases the preview through CleanUp before the designer components and the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CleanUp();
                components?.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Acts as an enumeration by instance identity: ShowFile compares with ==, which for this class
    /// is reference equality, so only the static Image and Unknown instances are meaningful.
    /// </summary>
    public class PreviewFileType
    {
        public PreviewFileType() { }
        public static PreviewFileType Image = new PreviewFileType();
        public static PreviewFileType Unknown = new PreviewFileType();
    }
}
