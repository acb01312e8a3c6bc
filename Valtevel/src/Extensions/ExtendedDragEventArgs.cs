/*
 * Turns the files of a drag-and-drop into path lists or streams, for WPF and Windows Forms events.
 * Each dropped folder is expanded into the files FileTools.GetAllFiles returns for it. The Forms
 * variants also read FileGroupDescriptor drops through OutlookDataObject. The result is null when
 * no handled format is present.
 */
using Valtevel.Core.Tools.Office;
using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Valtevel.Extensions {

	public static class ExtendedDragEventArgs {

		/// <summary>
		/// Gibt die Dateipfade in den WPF-DragEventArgs zurück.
		/// </summary>
		public static List<string> GetFilePaths(this System.Windows.DragEventArgs e) {
			List<string> fl = null;
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				string[] f = (string[])e.Data.GetData(DataFormats.FileDrop);
				fl = new List<string>();
				foreach (string s in f) {
					// File.GetAttributes decides between folder and file for each path. A folder
					// is replaced by the files it contains and is not listed itself.
					if (File.GetAttributes(s).HasFlag(FileAttributes.Directory)) {
						fl.AddRange(Valtevel.Tools.FileTools.GetAllFiles(s, "*"));
					} else {
						fl.Add(s);
					}
				}
			}
			return fl;
		}

		/// <summary>
		/// Gibt die Dateipfade in den Forms-DragEventArgs zurück.
		/// </summary>
		public static List<string> GetFilePaths(this System.Windows.Forms.DragEventArgs e) {
			List<string> fl = null;
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				object f = e.Data.GetData(DataFormats.FileDrop);

				string[] f2 = f as string[];
				if (f2 != null) {
					fl = new List<string>();
					foreach (string s in f2) {
						if (File.GetAttributes(s).HasFlag(FileAttributes.Directory)) {
							fl.AddRange(Valtevel.Tools.FileTools.GetAllFiles(s, "*"));
						} else {
							fl.Add(s);
						}
					}
				}
			} else if (e.Data.GetDataPresent("FileGroupDescriptor")) {
				#region write files as temporary

				OutlookDataObject outlookData = new OutlookDataObject(e.Data);
				string path = System.IO.Path.GetTempPath();

				// Ten-character random names are drawn until none matches an existing folder in
				// the temp path. That folder is then created to hold the attachments.
				string tname = "";
				do {
					tname = StringTools.RandomHash(10);
				} while (Directory.Exists(path + tname));
				path = path + tname + "/";
				Directory.CreateDirectory(path);

				// Names and contents come as parallel arrays, so the stream at index i belongs to
				// the name at index i.
				string[] filenames = (string[])outlookData.GetData("FileGroupDescriptor");
				MemoryStream[] filestreams = (MemoryStream[])outlookData.GetData("FileContents");

				fl = new List<string>();
				for (int i = 0; i < filenames.Length; i++) {
					// Each source stream is disposed after copying. Only the name part of a
					// descriptor entry is kept, so two attachments with the same name write one
					// file and the later one overwrites it.
					using (filestreams[i])
					using (FileStream outputFileStream = new FileStream(path + Path.GetFileName(filenames[i]), FileMode.Create)) {
						filestreams[i].CopyTo(outputFileStream);
					}
					fl.Add(path + Path.GetFileName(filenames[i]));
				}

				#endregion write files as temporary
			}
			return fl;
		}

		/// <summary>
		/// Gibt die Dateipfade und Dateistreams in den Forms-DragEventArgs zurück.
		/// </summary>
		public static List<Tuple<string, Stream>> GetFileStreams(this System.Windows.Forms.DragEventArgs e) {
			List<Tuple<string, Stream>> fl = null;
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				object f = e.Data.GetData(DataFormats.FileDrop);

				string[] f2 = f as string[];
				if (f2 != null) {
					fl = new List<Tuple<string, Stream>>();
					List<string> fn = new List<string>();
					foreach (string s in f2) {
						if (File.GetAttributes(s).HasFlag(FileAttributes.Directory)) {
							fn.AddRange(Valtevel.Tools.FileTools.GetAllFiles(s, "*"));
						} else {
							fn.Add(s);
						}
					}
					foreach (string s in fn) {
						// Files are opened read-only with FileShare.ReadWrite so that files held
						// open elsewhere can still be read. The caller must dispose every returned
						// stream.
						fl.Add(new Tuple<string, Stream>(s, new FileStream(s, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)));
					}
				}
			} else if (e.Data.GetDataPresent("FileGroupDescriptor")) {
				OutlookDataObject outlookData = new OutlookDataObject(e.Data);

				string[] filenames = (string[])outlookData.GetData("FileGroupDescriptor");
				MemoryStream[] filestreams = (MemoryStream[])outlookData.GetData("FileContents");

				fl = new List<Tuple<string, Stream>>();
				for (int i = 0; i < filenames.Length; i++) {
					// Here the tuple holds the bare descriptor name and the in-memory stream, and
					// nothing is written to disk.
					fl.Add(new Tuple<string, Stream>(filenames[i], filestreams[i]));
				}
			}
			return fl;
		}

		/// <summary>
		/// Prüft ob FileDrop oder Mail-Anhang.
		/// </summary>
		public static bool HasFiles(this System.Windows.Forms.DragEventArgs e) {
			// True for either format that the Forms path methods handle.
			return HasFileDrop(e) || HasMailAttchments(e);
		}

		/// <summary>
		/// Prüft ob FileDrop.
		/// </summary>
		public static bool HasFileDrop(this System.Windows.Forms.DragEventArgs e) {
			return e.Data.GetDataPresent(DataFormats.FileDrop);
		}

		/// <summary>
		/// Prüft ob Mail-Anhang.
		/// </summary>
		public static bool HasMailAttchments(this System.Windows.Forms.DragEventArgs e) {
			return e.Data.GetDataPresent("FileGroupDescriptor");
		}
	}
}
