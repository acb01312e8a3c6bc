/*
 * Extends BatcomDevice with import and export through password-protected zip archives. WriteToFile
 * stages the data, license.dat and info.txt entries through the temp directory and adds them to a
 * new archive. ReadFromFile hands files with BelatronExportExtension to another module. For other
 * files, it extracts the data entry into this object through Json and copies the optional
 * license.dat and info.txt into the temp directory. Json serializes with
 * ShouldSerializeContractResolver, so the Parts and Infos properties of MessageObject are left
 * out.
 */
using Telveren.TMS.Core;
using Telveren.TMS.Core.Devices;
using Valtevel;
using Valtevel.Gui.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Valtevel.Tools;

namespace Telveren.TMS.Desktop.Model.Batcom.JSON
{
    [JsonObject(MemberSerialization.OptIn)]
    public class JDevice : BatcomDevice
    {
        /// <summary>
        /// The first filter pair accepts both extensions, so it is the dialog's default. The later
        /// pairs narrow the list to a single format.
        /// </summary>
        private string filter = "Archiv-Dateien (*."+Constants.BelatronExportExtension+" / "+Constants.ExportExtension+")|*."+Constants.BelatronExportExtension+";*."+Constants.ExportExtension+"" +
                "|Batcom-Dateien|*."+Constants.ExportExtension+
                "|Belatron-Dateien|*."+Constants.BelatronExportExtension+
                "|Text-Dateien (*.txt)|*.txt" +
                "|Alle Dateien(*.*)|*.*";

        public JDevice(ISocket socket)
			: base(socket)
        {
		}

        /// <summary>
        /// Returns true only when an archive in this tool's format was read into this object. It
        /// returns false when the dialog is cancelled, when a Belatron file was handed off, or when
        /// the archive or its entries fail to read.
        /// </summary>
        public bool ReadFromFile(string pathToFile = null, bool askUser = false)
        {
            // The dialog rules match JsonObject.ReadFromFile, but this dialog uses the field
            // filter, so either archive kind can be picked.
            if (pathToFile == null || askUser)
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    if (pathToFile != null)
                    {
                        int pos = pathToFile.LastIndexOf('\\');
                        if (pos != -1)
                        {
                            openFileDialog.InitialDirectory = pathToFile.Substring(0, pos + 1);
                        }
                        openFileDialog.FileName = pathToFile.Substring(pos + 1);
                    }
                    else
                    {
                        openFileDialog.FileName = "";
                    }
                    openFileDialog.Filter = filter;
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        pathToFile = openFileDialog.FileName;
                    }
                    else
                    {
                        pathToFile = null;
                    }
                }
            }

            string format = null;

            if (pathToFile != null)
            {
                // Leftover copies from an earlier import are removed first. After this call, the
                // temp directory holds these files only if this archive contained them.
                if (File.Exists(Globals.TempDir + "\\license.dat"))
                {
                    File.Delete(Globals.TempDir + "\\license.dat");
                }

                if (File.Exists(Globals.TempDir + "\\info.txt"))
                {
                    File.Delete(Globals.TempDir + "\\info.txt");
                }

                // Path.GetExtension keeps the leading dot and the letter case, so the comparison
                // below is case-sensitive. A name that differs only in case takes the zip branch.
                format = Path.GetExtension(pathToFile);

                if (format == "." + Constants.BelatronExportExtension)
                {
                    // The cast requires Globals.ValtevelForm to be a MainForm, and Nodes[1]
                    // requires at least two top-level nodes in the module tree.
                    MainForm mainWindow = (MainForm)Globals.ValtevelForm;
                    mainWindow.ModuleTree.SelectedNode = mainWindow.ModuleTree.Nodes[1];
                    // The outcome of the import does not affect the return value, which is false
                    // for this branch.
                    Modules.BelatronModule.Instance.Import(pathToFile, false);
                }
                else
                {
                    try
                    {
                        // A file that is no archive or holds no readable "data" entry shows the
                        // error dialog, like a failing optional entry.
                        Zipper.ExtractFile(pathToFile, "data", Globals.TempDir + "\\data.json", "ZIP_PASSWORD_PLACEHOLDER");
                        Json = System.IO.File.ReadAllText(Globals.TempDir + "\\data.json");
                        // The optional entries are extracted only when present, so an archive
                        // holding only the data entry still imports.
                        if (Zipper.Contains(pathToFile, "license.dat"))
                        {
                            Zipper.ExtractFile(pathToFile, "license.dat", Globals.TempDir + "\\license.dat", "ZIP_PASSWORD_PLACEHOLDER");
                        }
                        if (Zipper.Contains(pathToFile, "info.txt"))
                        {
                            Zipper.ExtractFile(pathToFile, "info.txt", Globals.TempDir + "\\info.txt", "ZIP_PASSWORD_PLACEHOLDER");
                        }
                        // Only data.json is removed. license.dat and info.txt stay in the temp
                        // directory after a successful read.
                        File.Delete(Globals.TempDir + "\\data.json");
                    }
                    catch
                    {
                        ErrorForm.ShowError(Globals.Translator.Translate("Die ausgewählte Datei ist ungültig."));
                        return false;
                    }
                }
            }

            // A readable file in the ExportExtension format gives true. A BelatronExportExtension
            // file gives false even though it was imported.
            return pathToFile != null && format!=null && format!="."+Constants.BelatronExportExtension;
        }

        /// <summary>
        /// Builds INI-style text with [TMS] and [OS] sections and CRLF line ends. BuildDate is
        /// taken from the executing assembly's linker time as dd.MM.yyyy, or is "-" when that
        /// lookup throws.
        /// </summary>
        public string InfoTxt
        {
            get
            {
                string content = "";
                content += "[TMS]\r\n";
                content += "Version=" + Program.Version + "\r\n";
                try
                {
                    DateTime buildDate = SystemTools.GetLinkerTime(Assembly.GetExecutingAssembly());
                    content += "BuildDate=" + buildDate.ToString("dd.MM.yyyy") + "\r\n";
                }
                catch
                {
                    content += "BuildDate=-\r\n";
                }
                content += "[OS]\r\n";
                content += "OS=" + SystemTools.OSInfo.Name + "\r\n";
                content += "Architecture=" + SystemTools.OSInfo.Architecture + "\r\n";
                content += "Version=" + SystemTools.OSInfo.Version + "\r\n";
                return content;
            }
        }

        /// <summary>
        /// The dialog offers only the ExportExtension format. Returns false only when the dialog is
        /// cancelled.
        /// </summary>
        public bool WriteToFile(string pathToFile = null, bool askUser = false)
        {
            if (pathToFile == null || askUser)
            {
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    if (pathToFile != null)
                    {
                        int pos = pathToFile.LastIndexOf('\\');
                        if (pos != -1)
                        {
                            saveFileDialog.InitialDirectory = pathToFile.Substring(0, pos + 1);
                        }
                        saveFileDialog.FileName = pathToFile.Substring(pos + 1);
                    }
                    else
                    {
                        saveFileDialog.FileName = "";
                    }
                    saveFileDialog.Filter = "Archiv-Dateien (*." + Constants.ExportExtension + ")|*." + Constants.ExportExtension +
                        "|Text-Dateien (*.txt)|*.txt" +
                        "|Alle Dateien(*.*)|*.*";
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        pathToFile = saveFileDialog.FileName;
                    }
                    else
                    {
                        pathToFile = null;
                    }
                }
            }

            if (pathToFile != null)
            {
                // Entries are queued between BeginUpdate and CommitUpdate and read from their
                // source paths when the update is committed. The staged temp files must therefore
                // exist until CommitUpdate returns.
                ZipFile file = ZipFile.Create(pathToFile);
                file.Password = "ZIP_PASSWORD_PLACEHOLDER";
                file.BeginUpdate();

                // The export stages its text under the name data, while an import uses data.json,
                // so the two temp files do not share a name.
                System.IO.File.WriteAllText(Globals.TempDir + "\\data", Json);
                System.IO.File.WriteAllText(Globals.TempDir + "\\info.txt", InfoTxt);

                file.Add(Globals.TempDir + "\\data", "data");
                // The license entry is read from Globals.WorkingDirectory, not from any
                // license.dat that an import left in the temp directory.
                file.Add(Globals.WorkingDirectory + "\\license", "license.dat");
                file.Add(Globals.TempDir + "\\info.txt", "info.txt");

                file.CommitUpdate();
                file.Close();

                // info.txt stays in the temp directory. The next ReadFromFile deletes it before
                // extracting.
                System.IO.File.Delete(Globals.TempDir + "\\data");
            }
            return pathToFile != null;
        }

        /// <summary>
        /// Unlike JsonObject.Json, the getter passes ShouldSerializeContractResolver, and its
        /// output covers whichever BatcomDevice members opt in. The setter merges the text into
        /// this instance.
        /// </summary>
        public string Json
        {
            set { JsonConvert.PopulateObject(value, this); }
            get { return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented, new Newtonsoft.Json.JsonSerializerSettings() { ContractResolver = new ShouldSerializeContractResolver() }); }
        }
    }

    /// <summary>
    /// Keeps every property that Json.NET would serialize, except Parts and Infos declared by
    /// Core.Message.MessageObject. Because DeclaringType names the declaring class, the same two
    /// properties are also dropped when inherited by subclasses. A property of the same name
    /// declared by another type is kept.
    /// </summary>
    public class ShouldSerializeContractResolver : DefaultContractResolver
    {
        public static readonly ShouldSerializeContractResolver Instance = new ShouldSerializeContractResolver();

        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            JsonProperty property = base.CreateProperty(member, memberSerialization);
            if (property.DeclaringType == typeof(Core.Message.MessageObject))
            {
                if (property.PropertyName == "Parts" || property.PropertyName == "Infos")
                {
                    // ShouldSerialize affects writing only. PopulateObject still reads Parts and
                    // Infos if the JSON text contains them.
                    property.ShouldSerialize = (obj) => { return false; };
                }
            }
            return property;
        }
    }
}
