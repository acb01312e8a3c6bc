using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;

namespace Valtevel.Tools
{
	public static class FileTools
	{
		/// <summary>
		/// The path of a well-known folder. With create, the folder is made when missing.
		/// </summary>
		public static string GetDefaultPath(DefaultFolder folder, bool create = true)
		{
			string home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
			string path;
			switch (folder)
			{
				case DefaultFolder.Desktop: path = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory); break;
				case DefaultFolder.DesktopBatcom: path = Path.Combine(GetDefaultPath(DefaultFolder.Desktop, create), "Batcom"); break;
				case DefaultFolder.Documents: path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments); break;
				case DefaultFolder.Favorites: path = Environment.GetFolderPath(Environment.SpecialFolder.Favorites); break;
				case DefaultFolder.Music: path = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic); break;
				case DefaultFolder.Pictures: path = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures); break;
				case DefaultFolder.Videos: path = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos); break;
				case DefaultFolder.ProgramFiles: path = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles); break;
				case DefaultFolder.ProgramFilesX86: path = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86); break;
				case DefaultFolder.ApplicationData: path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData); break;
				default: path = Path.Combine(home, folder.ToString()); break;
			}
			if (string.IsNullOrEmpty(path))
				path = Path.Combine(home, folder.ToString());
			if (create)
				Directory.CreateDirectory(path);
			return path;
		}

		public static string GetOrCreateDir(string path)
		{
			Directory.CreateDirectory(path);
			return path;
		}

		/// <summary>
		/// All files under dir (subfolders included) whose names match pattern.
		/// </summary>
		public static List<string> GetAllFiles(string dir, string pattern) => Directory.GetFiles(dir, pattern, SearchOption.AllDirectories).ToList();

		public static void CopyDirectory(string source, string target, bool overwrite)
		{
			Directory.CreateDirectory(target);
			foreach (string file in Directory.GetFiles(source))
				File.Copy(file, Path.Combine(target, Path.GetFileName(file)), overwrite);
			foreach (string dir in Directory.GetDirectories(source))
				CopyDirectory(dir, Path.Combine(target, Path.GetFileName(dir)), overwrite);
		}

		/// <summary>
		/// Writes content to a new temporary file with the given extension and returns its path.
		/// </summary>
		public static string CreateTemporaryFile(byte[] content, string extension)
		{
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
			File.WriteAllBytes(path, content ?? new byte[0]);
			return path;
		}

		public static void WriteText(string file, string content, string encoding) => File.WriteAllText(file, content, Encoding.GetEncoding(encoding));

		public static string DownloadContent(string url)
		{
			using (WebClient wc = new WebClient() { Encoding = Encoding.UTF8 })
			{
				return wc.DownloadString(url);
			}
		}

		public static void FtpDownload(string url, string savePath, string username, string password)
		{
			using (WebClient wc = new WebClient())
			{
				if (username != null)
					wc.Credentials = new NetworkCredential(username, password);
				wc.DownloadFile(url, savePath);
			}
		}

		#region Restart Manager

		[StructLayout(LayoutKind.Sequential)]
		private struct RM_UNIQUE_PROCESS
		{
			public int dwProcessId;
			public System.Runtime.InteropServices.ComTypes.FILETIME ProcessStartTime;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		private struct RM_PROCESS_INFO
		{
			public RM_UNIQUE_PROCESS Process;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string strAppName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string strServiceShortName;
			public int ApplicationType;
			public uint AppStatus;
			public uint TSSessionId;
			[MarshalAs(UnmanagedType.Bool)] public bool bRestartable;
		}

		[DllImport("rstrtmgr.dll", CharSet = CharSet.Unicode)]
		private static extern int RmStartSession(out uint pSessionHandle, int dwSessionFlags, StringBuilder strSessionKey);

		[DllImport("rstrtmgr.dll")]
		private static extern int RmEndSession(uint pSessionHandle);

		[DllImport("rstrtmgr.dll", CharSet = CharSet.Unicode)]
		private static extern int RmRegisterResources(uint pSessionHandle, uint nFiles, string[] rgsFilenames, uint nApplications, RM_UNIQUE_PROCESS[] rgApplications, uint nServices, string[] rgsServiceNames);

		[DllImport("rstrtmgr.dll")]
		private static extern int RmGetList(uint dwSessionHandle, out uint pnProcInfoNeeded, ref uint pnProcInfo, [In, Out] RM_PROCESS_INFO[] rgAffectedApps, ref uint lpdwRebootReasons);

		/// <summary>
		/// The processes that hold the file open (Windows Restart Manager; empty where it is missing).
		/// </summary>
		public static List<Process> LockingProcesses(string path)
		{
			List<Process> result = new List<Process>();
			try
			{
				if (RmStartSession(out uint handle, 0, new StringBuilder(64)) != 0)
					return result;
				try
				{
					uint needed, count = 0, reasons = 0;
					if (RmRegisterResources(handle, 1, new[] { path }, 0, null, 0, null) != 0)
						return result;
					int res = RmGetList(handle, out needed, ref count, null, ref reasons);
					if (res == 234 && needed > 0) // ERROR_MORE_DATA
					{
						RM_PROCESS_INFO[] infos = new RM_PROCESS_INFO[needed];
						count = needed;
						if (RmGetList(handle, out needed, ref count, infos, ref reasons) == 0)
						{
							for (int i = 0; i < count; i++)
							{
								try { result.Add(Process.GetProcessById(infos[i].Process.dwProcessId)); }
								catch (ArgumentException) { }
							}
						}
					}
				}
				finally
				{
					RmEndSession(handle);
				}
			}
			catch (DllNotFoundException) { }
			catch (EntryPointNotFoundException) { }
			return result;
		}

		#endregion
	}
}
