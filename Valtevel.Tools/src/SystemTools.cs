using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Valtevel.Tools
{
	public static class SystemTools
	{
		public class OSInformation
		{
			public string Name { get; set; }
			public string Architecture { get; set; }
			public string Version { get; set; }
		}

		private static OSInformation _OSInfo;

		/// <summary>
		/// Name, bitness and version of the operating system.
		/// </summary>
		public static OSInformation OSInfo => _OSInfo ?? (_OSInfo = new OSInformation()
		{
			Name = ReadOSName(),
			Architecture = Environment.Is64BitOperatingSystem ? "64-Bit" : "32-Bit",
			Version = Environment.OSVersion.Version.ToString()
		});

		private static string ReadOSName()
		{
			if (Environment.OSVersion.Platform == PlatformID.Unix && File.Exists("/etc/os-release"))
			{
				string pretty = File.ReadAllLines("/etc/os-release").FirstOrDefault(l => l.StartsWith("PRETTY_NAME="));
				if (pretty != null)
					return pretty.Substring("PRETTY_NAME=".Length).Trim('"');
			}
			return Environment.OSVersion.VersionString;
		}

		/// <summary>
		/// Opens a file, folder or URL with the program the system associates with it.
		/// </summary>
		public static Process Open(string path) => Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });

		public static Process StartProcess(string fileName, string arguments = null, string workingDirectory = null, bool waitForExit = false, bool asAdmin = false, bool createNoWindow = false, ProcessWindowStyle windowStyle = ProcessWindowStyle.Normal)
		{
			ProcessStartInfo psi = new ProcessStartInfo(fileName, arguments ?? "")
			{
				WorkingDirectory = workingDirectory ?? "",
				UseShellExecute = asAdmin,
				CreateNoWindow = createNoWindow,
				WindowStyle = windowStyle
			};
			if (asAdmin)
				psi.Verb = "runas";
			Process process = Process.Start(psi);
			if (waitForExit)
				process?.WaitForExit();
			return process;
		}

		/// <summary>
		/// The link time the compiler wrote into the PE header of the assembly, in local time.
		/// </summary>
		public static DateTime GetLinkerTime(Assembly assembly)
		{
			byte[] buffer = new byte[2048];
			using (FileStream stream = new FileStream(assembly.Location, FileMode.Open, FileAccess.Read))
			{
				stream.Read(buffer, 0, buffer.Length);
			}
			int peHeaderOffset = BitConverter.ToInt32(buffer, 60);
			int secondsSince1970 = BitConverter.ToInt32(buffer, peHeaderOffset + 8);
			return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(secondsSince1970).ToLocalTime();
		}

		/// <summary>
		/// DOMAIN\user of the process (WMI); null where it can not be found.
		/// </summary>
		public static string GetProcessOwner(int processId)
		{
			try
			{
				using (var searcher = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_Process WHERE ProcessId = " + processId))
				{
					foreach (System.Management.ManagementObject process in searcher.Get())
					{
						string[] owner = new string[2];
						if (Convert.ToInt32(process.InvokeMethod("GetOwner", owner)) == 0)
							return owner[1] + "\\" + owner[0];
					}
				}
			}
			catch (Exception) { }
			return null;
		}

		[DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
		private static extern bool LogonUser(string user, string domain, string password, int logonType, int logonProvider, out IntPtr token);

		[DllImport("kernel32.dll")]
		private static extern bool CloseHandle(IntPtr handle);

		/// <summary>
		/// Checks a Windows account ("DOMAIN\user" or "user") and its password; false where
		/// Windows logon is not available.
		/// </summary>
		public static bool ValidateUser(string username, string password)
		{
			if (string.IsNullOrEmpty(username))
				return false;
			string[] parts = username.Split('\\');
			string domain = parts.Length > 1 ? parts[0] : ".";
			string user = parts[parts.Length - 1];
			try
			{
				if (LogonUser(user, domain, password, 3 /* network */, 0, out IntPtr token))
				{
					CloseHandle(token);
					return true;
				}
			}
			catch (DllNotFoundException) { }
			catch (EntryPointNotFoundException) { }
			return false;
		}
	}
}
