using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Installer.Forms;
using Microsoft.Win32;
using Telveren.TMS.Desktop;
using Valtevel;
using Valtevel.Core.Data;
using Xunit;

namespace TMS.Tests
{
    /// <summary>
    /// The installer as a user runs it (its Main, Install clicked), into an application-data folder the test points
    /// at a temporary folder through the environment.
    /// </summary>
    public class InstallerTests
    {
        /// <summary>Runs the installer's Main in folder (which holds the program folder TMS\) and clicks Install, with the program's start ticked or not.</summary>
        private static void Install(string folder, bool start = false)
        {
            var main = typeof(InstallForm).Assembly.GetType("Installer.Forms.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            var cwd = Environment.CurrentDirectory;
            var workingDirectory = Globals.WorkingDirectory;
            Environment.CurrentDirectory = Globals.WorkingDirectory = folder;
            bool clicked = false;
            try
            {
                StartTests.RunClosingDialogs(() =>
                {
                    var timer = new Timer { Interval = 300 };
                    timer.Tick += (o, e) =>
                    {
                        var form = Application.OpenForms.OfType<InstallForm>().FirstOrDefault(f => f.Visible);
                        if (form == null || clicked) return;
                        clicked = true;
                        ((CheckBox)Find(form, "autoStartCheckBox")).Checked = start;
                        ((Button)Find(form, "installButton")).PerformClick();
                    };
                    timer.Start();
                    main.Invoke(null, null);
                    timer.Dispose();
                });
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Globals.WorkingDirectory = workingDirectory;
            }
            Assert.True(clicked);
        }

        /// <summary>Waits until the program the installer started has made its table in the installed tms.db; returns its process.</summary>
        private static Process WaitForStartedProgram(string root, string target)
        {
            var db = new SQLiteDb(Path.Combine(target, "tms.db"));
            var end = DateTime.Now.AddSeconds(60);
            while (db.GetValueByQuery("SELECT name FROM sqlite_master WHERE type='table' AND name='Scheduler'") == null)
            {
                Assert.True(DateTime.Now < end, "the installed program did not start");
                System.Threading.Thread.Sleep(200);
            }
            return Process.GetProcesses().SingleOrDefault(p => { try { return File.ReadAllText("/proc/" + p.Id + "/cmdline").Contains(root); } catch { return false; } });
        }

        private static Control Find(Form form, string name) => (Control)typeof(InstallForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        [Fact]
        public void Install_CopiesTheProgram_RegistersExtensions_SecondRunUpdates()
        {
            var root = Path.Combine(Path.GetTempPath(), "tms-install-" + Guid.NewGuid().ToString("N"));
            var payload = Path.Combine(root, "setup", "TMS");
            Directory.CreateDirectory(payload);
            Directory.CreateDirectory(Path.Combine(root, "home", "Desktop"));
            var bin = AppDomain.CurrentDomain.BaseDirectory;
            foreach (var file in new[] { "TMS.exe", "admin.db", "tms.db", "libe_sqlite3.so" }.Concat(Directory.GetFiles(bin, "*.dll").Select(Path.GetFileName)))
                File.Copy(Path.Combine(bin, file), Path.Combine(payload, file));
            // The started program makes this table again once it runs (before its licence check).
            new SQLiteDb(Path.Combine(payload, "tms.db")).ExecuteStatement("DROP TABLE IF EXISTS Scheduler");
            File.WriteAllText(Path.Combine(payload, "license"), "installed with the program");
            File.Copy(Path.Combine(bin, "TMS.ico"), Path.Combine(root, "setup", "TMS.ico"));
            var desktop = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
            var config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.Combine(root, "home", "Desktop"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, "config"));
            try
            {
                var target = Path.Combine(root, "config", License.InstallDir);
                Install(Path.Combine(root, "setup"), start: true);
                // The started program runs from the installed folder and then waits at its licence warning.
                WaitForStartedProgram(root, target)?.Kill();
                foreach (var file in new[] { "TMS.exe", "admin.db", "tms.db", "license", "TMS.ico" })
                    Assert.True(File.Exists(Path.Combine(target, file)), file);
                Assert.True(File.Exists(Path.Combine(root, "home", "Desktop", License.ApplicationName + ".lnk")));
                foreach (var extension in new[] { Constants.ExportExtension, Constants.BelatronExportExtension })
                    using (var key = Registry.ClassesRoot.OpenSubKey("." + extension + @"\Shell\Open\command"))
                        Assert.Equal("\"" + Path.Combine(root, "config") + "\\" + License.InstallDir + "\\" + License.ExeName + "\" \"%L\"", key.GetValue(""));

                // Second run: the update keeps the installed data and licence, the program files are replaced.
                File.WriteAllText(Path.Combine(target, "tms.db"), "the user's data");
                File.WriteAllText(Path.Combine(target, "license"), "the user's licence");
                File.WriteAllText(Path.Combine(payload, "TMS.exe"), "new version");
                Install(Path.Combine(root, "setup"));
                Assert.Equal("the user's data", File.ReadAllText(Path.Combine(target, "tms.db")));
                Assert.Equal("the user's licence", File.ReadAllText(Path.Combine(target, "license")));
                Assert.False(File.Exists(Path.Combine(payload, "tms.db")));
                Assert.Equal("new version", File.ReadAllText(Path.Combine(target, "TMS.exe")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
                foreach (var extension in new[] { Constants.ExportExtension, Constants.BelatronExportExtension })
                    try { Registry.ClassesRoot.DeleteSubKeyTree("." + extension); } catch { }
                Directory.Delete(root, true);
            }
        }
    }
}
