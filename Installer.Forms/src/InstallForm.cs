/*
 * Runs an installation from one form. The constructor fills in a default target folder, logo, icon
 * and title, and every change to the path re-checks whether that folder already holds an
 * installation. Clicking install runs the whole sequence on the UI thread: driver setup through
 * pnputil or RUNDLL32, copying the packaged folder, an optional desktop link, widening file
 * rights, an optional file association and an optional launch. SetProgress updates the bar and
 * label between steps, and the finally block closes the form whether the install succeeds or
 * fails.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.AccessControl;
using System.Threading;
using System.Windows.Forms;
using Telveren.TMS.Desktop;
using DevComponents.DotNetBar;
using IWshRuntimeLibrary;
using Microsoft.Win32;
using static Valtevel.Globals;
using Valtevel.Gui.Forms;
using Valtevel.Tools;
using File = System.IO.File;

namespace Installer.Forms
{
	public partial class InstallForm : DevComponents.DotNetBar.Metro.MetroForm
	{
		/// <summary>
		/// Reads and writes the text box directly, so setting it raises TextChanged and refreshes
		/// the update checkbox.
		/// </summary>
		public string InstallPath { get => installPathTextBox.Text; set => installPathTextBox.Text = value; }
		/// <summary>
		/// Both driver folders end with a backslash because InstallDriver appends "*.inf" and the
		/// RUNDLL32 route appends bare file names.
		/// </summary>
		public string BelatronDriverPath { get; set; } = WorkingDirectory + "\\TMS\\Driver\\drv_uts\\";
		public string BatcomDriverPath { get; set; } = WorkingDirectory + "\\TMS\\Driver\\drv_bth\\";
		public bool AutoStart { get => autoStartCheckBox.Checked; }
		public bool CreateShortcut { get => shortCutCheckBox.Checked; }
		public bool OpenExtensionWithProgram { get => openExtensionWithProgramCheckBox.Checked; }
		public int MaxProgress { get => progressBar.Maximum; set => progressBar.Maximum = value; }
		/// <summary>
		/// Compares the reported major OS version with 10. The install step also asks
		/// IsWindows10Reg, so either test is enough to choose pnputil.
		/// </summary>
		public bool IsWindows10 { get => System.Environment.OSVersion.Version.Major == 10; }

		public InstallForm()
		{
			InitializeComponent();

			// Environment.Version is the runtime version. The box only warns, and construction
			// continues whichever button is pressed.
			if (Environment.Version.Major < 4)
			{
				if (System.Windows.Forms.MessageBox.Show("Die Anwendung benötigt eine .NET Framework Version von 4.5.\nMöchten Sie eine Aktuelle .NET Framework Version herunterladen?", ".NET Framework Version veraltet", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
				{
					Process.Start("https://www.microsoft.com/de-de/download/details.aspx?id=30653");
				}
			}

			// Setting this fires TextChanged, so the update checkbox already reflects an existing
			// installation at the default location when the form opens.
			InstallPath = Valtevel.Tools.FileTools.GetDefaultPath(DefaultFolder.ApplicationData, false) + "\\" + License.InstallDir;
			// Logo and icon are looked up relative to the current directory; if they are missing,
			// the designer defaults stay.
			if (File.Exists("Logo.png"))
			{
				logoPictureBox.Image = System.Drawing.Image.FromFile("Logo.png");
			}
			if (File.Exists("TMS.ico"))
			{
				Icon = new System.Drawing.Icon("TMS.ico");
			}
			Text = License.ApplicationName + " - " + Translator.Translate("Installation");
		}

		/// <summary>
		/// Refresh repaints the label at once, because the install runs on the UI thread and no
		/// messages are pumped between steps.
		/// </summary>
		public void SetProgress(int step, string description)
		{
			progressBar.Value = step;
			progressLabel.Text = description;
			progressLabel.Refresh();
		}

		/// <summary>
		/// Writes dest\name.lnk through the Windows Script Host. The icon points at the installed
		/// copy of License.IconFile, which installButton_Click copies before it calls this.
		/// </summary>
		public void CreateLink(string src, string dest, string name, string workingDirectory)
		{
			var shell = new WshShell();
			var linkFile = dest + "\\" + name + ".lnk";

			IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut(linkFile);

			shortcut.Description = "Shortcut für " + License.ApplicationName;
			shortcut.TargetPath = src;
			shortcut.WorkingDirectory = workingDirectory;
			shortcut.IconLocation = InstallPath + "\\" + License.IconFile;

			shortcut.Save();
		}

		private void DisableButtons()
		{
			selectPathButtonItem.Enabled = false;
			installButton.Enabled = false;
			cancelButton.Enabled = false;
		}

		/// <summary>
		/// Works depth-first. It clears read-only on the directory and on each file, then adds an
		/// Allow FullControl rule for the Everyone SID. The rule has no inheritance flags, so the
		/// recursion gives every subdirectory and file its own rule. Any IO or access exception
		/// propagates to the caller.
		/// </summary>
		public void ScrubAttributes(string targetDirectory)
		{
			DirectoryInfo di = new DirectoryInfo(targetDirectory);
			FileAttributes attributes = di.Attributes;

			#region Directoy
			if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
			{
				di.Attributes &= ~FileAttributes.ReadOnly;
			}

			DirectorySecurity dSecurity = di.GetAccessControl();
			dSecurity.AddAccessRule(new FileSystemAccessRule(new System.Security.Principal.SecurityIdentifier(System.Security.Principal.WellKnownSidType.WorldSid, null), FileSystemRights.FullControl, InheritanceFlags.None, PropagationFlags.None, AccessControlType.Allow));
			di.SetAccessControl(dSecurity);
			#endregion

			#region Files
			// Both lists are taken before any recursion, so only entries that exist at this point
			// are visited.
			string[] fileNames = Directory.GetFiles(targetDirectory);
			string[] directoryNames = Directory.GetDirectories(targetDirectory);

			foreach (string fileName in fileNames)
			{
				FileInfo fi = new FileInfo(fileName);

				attributes = fi.Attributes;

				if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
				{
					fi.Attributes &= ~FileAttributes.ReadOnly;
				}

				FileSecurity fSecurity = fi.GetAccessControl();
				fSecurity.AddAccessRule(new FileSystemAccessRule(new System.Security.Principal.SecurityIdentifier(System.Security.Principal.WellKnownSidType.WorldSid, null), FileSystemRights.FullControl, InheritanceFlags.None, PropagationFlags.None, AccessControlType.Allow));
				fi.SetAccessControl(fSecurity);
			}
			#endregion

			foreach (string directoryName in directoryNames)
			{
				ScrubAttributes(directoryName);
			}
		}

		/// <summary>
		/// Both files must exist; if either is missing, the folder counts as a fresh target.
		/// </summary>
		public bool IsUpdate(string path)
		{
			return File.Exists(path + "\\license") && File.Exists(path + "\\admin.db");
		}

		/// <summary>
		/// The path must end with a separator. pnputil -a "path*.inf" /i adds and installs every
		/// matching INF. The runas verb with shell execute asks for elevation. SysNative reaches
		/// the 64-bit tools from a 32-bit process; if starting from there throws, System32 is
		/// tried, and an exception from that second try goes to the caller.
		/// </summary>
		public void InstallDriver(string path)
		{
			ProcessStartInfo process = new ProcessStartInfo();
			string winDir = Environment.GetEnvironmentVariable("windir").ToLower().Contains("windows") ? Environment.GetEnvironmentVariable("windir") : "C:\\Windows";
			process.Verb = "runas";
			process.UseShellExecute = true;

			// Run pnputil as 64bit
			process.FileName = winDir + "\\SysNative\\pnputil.exe";
			process.Arguments = "-a \"" + path + "*.inf\" /i";
			process.WindowStyle = ProcessWindowStyle.Hidden;
			bool started = false;

			Process pnputil = null;

			try
			{
				pnputil = Process.Start(process);
				started = true;
			}
			catch
			{
				// Unable to find file, therefore its 32bit Windows Installation => use normal pnputil/RUNDLL32
			}

			if (!started)
			{
				process.FileName = winDir + "\\System32\\pnputil.exe";
				pnputil = Process.Start(process);
			}

			// Waits at most 20 × 50 ms = 1 s and then returns whether or not the process has
			// finished.
			int count = 0;
			while (count < 20 && !pnputil.HasExited)
			{
				count++;
				Thread.Sleep(50);
			}
		}

		/// <summary>
		/// Takes the full path of one INF file and runs its DefaultInstall section through
		/// SETUPAPI, with the same SysNative-then-System32 fallback and the same one-second wait as
		/// InstallDriver.
		/// </summary>
		public void InstallDriverRunDLL(string path)
		{
			ProcessStartInfo process = new ProcessStartInfo();
			string winDir = Environment.GetEnvironmentVariable("windir").ToLower().Contains("windows") ? Environment.GetEnvironmentVariable("windir") : "C:\\Windows";

			process.Verb = "runas";
			process.UseShellExecute = true;

			// Run RUNDLL32.exe shell related instruction as 64bit
			process.FileName = winDir + "\\SysNative\\RUNDLL32.exe";
			process.Arguments = "SETUPAPI.DLL,InstallHinfSection DefaultInstall 132 " + path;
			process.WindowStyle = ProcessWindowStyle.Hidden;
			bool started = false;

			Process rundll32 = null;

			try
			{
				rundll32 = Process.Start(process);
				started = true;
			}
			catch
			{
				// Unable to find file, therefore its 32bit Windows Installation => use normal pnputil/RUNDLL32
			}

			if (!started)
			{
				process.FileName = winDir + "\\System32\\RUNDLL32.exe";
				rundll32 = Process.Start(process);
			}

			int count = 0;
			while (count < 20 && !rundll32.HasExited)
			{
				count++;
				Thread.Sleep(50);
			}
		}

		/// <summary>
		/// Reads the 32-bit registry view. It returns true only if the v4\Full key exists and has a
		/// Release value; a missing key gives false.
		/// </summary>
		public bool Is45InstalledReg()
		{
			bool result = true;
			using (RegistryKey ndpKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\"))
			{
				result = ndpKey != null && ndpKey.GetValue("Release") != null;
			}

			return result;
		}

		public bool IsWindows10Reg()
		{
			RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion");
			// Mono's registry has no such key (null): not Windows 10.
			string productName = (string)rk?.GetValue("ProductName");
			// StartsWith lets edition suffixes after "Windows 10" match too.
			return productName != null && productName.StartsWith("Windows 10");
		}

		private void installButton_Click(object sender, EventArgs e)
		{
			try
			{
				// This only warns; the install goes on whichever button is pressed.
				if (!Is45InstalledReg())
				{
					if (System.Windows.Forms.MessageBox.Show("Die Anwendung benötigt eine .NET Framework Version von 4.5.\nMöchten Sie eine Aktuelle .NET Framework Version herunterladen?", ".NET Framework Version veraltet", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
					{
						Process.Start("https://www.microsoft.com/de-de/download/details.aspx?id=30653");
					}
				}

				DisableButtons();
				Loading = true;

				// Step 3 is the launch, so the maximum is 3 with AutoStart and 2 without. For
				// example, with AutoStart off the bar reaches 1 of 2 and stays there.
				MaxProgress = 3 - (AutoStart ? 0 : 1);
				SetProgress(1, "Installiere");

				bool installSucceeded = false;

				// Install driver
				if (IsWindows10 || IsWindows10Reg())
				{
					// If either pnputil call throws, installSucceeded stays false and the RUNDLL32
					// route below installs the four INF files one by one. Failures there are
					// swallowed as well.
					try
					{
						InstallDriver(BelatronDriverPath);
						InstallDriver(BatcomDriverPath);
						installSucceeded = true;
					}
					catch (Exception) { }
				}

				if (!installSucceeded)
				{
					try
					{
						InstallDriverRunDLL(BelatronDriverPath + "ftdibus.inf");
						InstallDriverRunDLL(BelatronDriverPath + "ftdiport.inf");

						InstallDriverRunDLL(BatcomDriverPath + "dfu.inf");
						InstallDriverRunDLL(BatcomDriverPath + "usbserial.inf");
					}
					catch (Exception) { }
				}

				// Create directory
				Directory.CreateDirectory(InstallPath);

				// Delete old files if update is checked
				if (updateCheckBox.Checked)
				{
					// These are deleted from the source TMS folder before the copy, so they are
					// not among the copied files and the target keeps its own license and
					// database.
					File.Delete(WorkingDirectory + "\\TMS\\license");
					File.Delete(WorkingDirectory + "\\TMS\\tms.db");
				}

				// Copy TMS files
				Valtevel.Tools.FileTools.CopyDirectory(WorkingDirectory + "\\TMS", InstallPath, true);
				// The icon is copied from the current directory next to the executable; the
				// desktop link refers to this copy.
				File.Copy(License.IconFile, InstallPath + "\\" + License.IconFile, true);

				// Create shortcut
				if (CreateShortcut)
				{
					CreateLink(InstallPath + "\\" + License.ExeName, Valtevel.Tools.FileTools.GetDefaultPath(DefaultFolder.Desktop, false), License.ApplicationName, InstallPath);
				}

				// Remove write protection (Mono has no ACLs: PlatformNotSupportedException, logged; the files keep their rights)
				try { ScrubAttributes(InstallPath); } catch (PlatformNotSupportedException ex) { Logger?.LogException(ex); }

				// Register extension
				if (OpenExtensionWithProgram)
				{
					RegisterExtension("." + Constants.ExportExtension);
					RegisterExtension("." + Constants.BelatronExportExtension);
				}

				// Start tms after setup
				if (AutoStart)
				{
					SetProgress(3, "Starte " + License.ApplicationName);
					SystemTools.StartProcess(Path.Combine(InstallPath, License.ExeName), null, InstallPath, false, false, false, ProcessWindowStyle.Hidden);
				}

			}
			catch (Exception ex)
			{
				// An exception stops the sequence at the failing step, so later steps are skipped.
				// The error is shown, and then the finally block still closes the form.
				ErrorForm.ShowError("Beim Installieren ist ein Fehler aufgetreten!", ex);
			}
			finally
			{
				Loading = false;
				Close();
			}

		}

		/// <summary>
		/// Writes under HKEY_CLASSES_ROOT: the extension key's default value, an open command under
		/// the extension key itself, and a DefaultIcon entry. The command quotes the executable
		/// path and passes "%L", the opened file's long path, as its argument.
		/// </summary>
		public void RegisterExtension(string extension)
		{
			var keyValue = InstallPath + "\\" + License.ExeName;

			RegistryKey key = Registry.ClassesRoot.CreateSubKey(extension);
			key.SetValue("", "TMS");
			key.Close();

			key = Registry.ClassesRoot.CreateSubKey(extension + @"\Shell\Open\command");
			key.SetValue("", "\"" + keyValue + "\" \"%L\"");
			key.Close();


			key = Registry.ClassesRoot.CreateSubKey(extension + @"\DefaultIcon");
			key.SetValue("", InstallPath + "\\Window 13.ico");
			key.Close();
		}

		private void selectPathButtonItem_Click(object sender, EventArgs e)
		{
			using (var fbd = new FolderBrowserDialog())
			{
				// The dialog result is ignored; the path changes only when a non-blank folder was
				// selected.
				fbd.ShowDialog();
				if (!string.IsNullOrWhiteSpace(fbd.SelectedPath))
				{
					InstallPath = fbd.SelectedPath;
				}
			}
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void installPathTextBox_TextChanged(object sender, EventArgs e)
		{
			// The checkbox is checked and enabled only for a folder that looks like an existing
			// installation. Otherwise it is unchecked and disabled, so update mode cannot be
			// chosen for a fresh target.
			updateCheckBox.Checked = IsUpdate(((TextBox)sender).Text);
			updateCheckBox.Enabled = updateCheckBox.Checked;
		}
	}
}
