using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Valtevel.Core.Data;
using Valtevel.Core.Model;
using Valtevel.Gui.Forms;
using Valtevel.Gui.Forms.Internal;

namespace Valtevel
{
    /// <summary>
    /// How a host program starts the framework: startup form, user and modules, then the main window.
    /// </summary>
    public static partial class Program
    {
        /// <summary>The splash form type (an IStartupForm with a public parameterless constructor).</summary>
        public static Type StartupFormType { get; set; }
        public static IStartupForm StartupForm { get; private set; }
        public static Type PropertiesFormType { get; set; } = typeof(PanSettingsForm);
        /// <summary>Shows the organisation in the main window's title.</summary>
        public static bool DisplayOrganisation { get; set; } = true;
        /// <summary>The user chosen by "Benutzer wechseln": the closed main window is made again for this user.</summary>
        internal static User ChosenUser { get; set; }

        /// <summary>
        /// Starts the framework with the host's modules: shows the startup form, creates MainForm,
        /// raises Globals.Created, gives the user each module and runs MainForm until it closes; a window closed by a
        /// user change is made again for the chosen user.
        /// </summary>
        public static void StartSingleApplication(string name, Version version, DataManager dataManager, List<Module> modules) {
            Globals.ApplicationName = name;
            Globals.DataManager = dataManager ?? Globals.DataManager;

            StartupForm = (IStartupForm)Activator.CreateInstance(StartupFormType ?? typeof(DefaultStartupForm));
            StartupForm.ApplicationName = name;
            StartupForm.Version = version;
            StartupForm.Show();
            System.Windows.Forms.Application.DoEvents();
            StartupForm.SetProgress(10, "Starting " + name + "...");

            if (Globals.User == null) {
                Globals.User = Globals.DataManager.GetEntityWhere<User>("username = " + Globals.DataManager.ToSql(Environment.UserName))
                    ?? Globals.DataManager.Create<User>(true);
                if (Globals.User.Username == null) Globals.User.Username = Environment.UserName;
            }

            var form = new MainForm();
            Globals.ValtevelForm = form;
            StartupForm.SetProgress(30, "Preparing user...");
            Globals.TriggerCreated();
            // After a user change the window is the chosen user's, whoever Created set.
            Globals.User = ChosenUser ?? Globals.User;
            ChosenUser = null;
            Globals.Login(version, "Application", name);

            AddModules(Globals.User, modules ?? new List<Module>());
            StartupForm.SetProgress(40, "Loading modules...");
            System.Windows.Forms.Application.Run(form);
            if (ChosenUser != null) StartSingleApplication(name, version, dataManager, modules);
            IsClosed = true;
        }

        /// <summary>
        /// Gives the user a UserModule for every module it lacks (matched by module form and name),
        /// so MainForm's module tree holds each of them.
        /// </summary>
        private static void AddModules(User user, List<Module> modules) {
            var userModules = user.Modules;
            int sorting = userModules.Count;
            var storedModules = Globals.DataManager.GetAll<Module>();
            foreach (var module in modules) {
                // The host's module is stored once (found by form and name), so its UserModule rows reference it.
                var stored = storedModules.FirstOrDefault(m => m.ModuleForm == module.ModuleForm && m.Name == module.Name);
                if (stored == null) Globals.DataManager.Save(module);
                else module.Id = stored.Id;
                var um = userModules.FirstOrDefault(u => u.Module != null && u.Module.ModuleForm == module.ModuleForm && u.Module.Name == module.Name);
                if (um == null) {
                    um = Globals.DataManager.Create<UserModule>();
                    um.User = user;
                    um.Folder = module.DefaultFolder;
                    um.Sorting = sorting++;
                    um.Enabled = true;
                    userModules.Add(um);
                }
                // The host's module object carries its data manager, so it replaces the stored row.
                um.Module = module;
            }
            // Stored rows of modules the host does not give (e.g. no longer licensed) stay out of this start.
            foreach (var um in userModules.Where(u => !modules.Contains(u.Module))) um.Enabled = false;
        }

        /// <summary>Asks for the connection of the active data manager's database and stores it.</summary>
        public static void SetupDbConnection() {
            using (var form = new DbSelectionForm("Datenbankverbindung für '" + Globals.DataManager?.Name + "' einrichten")) {
                if (form.ShowDialog() == DialogResult.OK && form.ConnProperties != null) {
                    form.ConnProperties.Save(Globals.DataManager?.Name ?? Globals.ApplicationName, true);
                }
            }
        }

        /// <summary>The startup form used when the host names none.</summary>
        private class DefaultStartupForm : Form, IStartupForm
        {
            private readonly Label infoLabel = new Label { Dock = DockStyle.Top, Height = 24 };
            private readonly ProgressBar progressBar = new ProgressBar { Dock = DockStyle.Top };
            private readonly Label subInfoLabel = new Label { Dock = DockStyle.Top, Height = 24 };
            private readonly ProgressBar subProgressBar = new ProgressBar { Dock = DockStyle.Top };

            public DefaultStartupForm() {
                FormBorderStyle = FormBorderStyle.FixedToolWindow;
                StartPosition = FormStartPosition.CenterScreen;
                Size = new Size(400, 140);
                Controls.AddRange(new Control[] { subProgressBar, subInfoLabel, progressBar, infoLabel });
            }

            public int Progress { get => progressBar.Value; set => progressBar.Value = Math.Max(0, Math.Min(100, value)); }
            public int SubProgress { get => subProgressBar.Value; set => subProgressBar.Value = Math.Max(0, Math.Min(100, value)); }
            public Version Version { set => Text = ApplicationName + " " + value; }
            public string ApplicationName { get; set; }
            public string InfoText { get => infoLabel.Text; set { infoLabel.Text = value; infoLabel.Refresh(); } }
            public string SubInfoText { get => subInfoLabel.Text; set { subInfoLabel.Text = value; subInfoLabel.Refresh(); } }

            public void SetProgress(int progress, string text) {
                Progress = progress;
                InfoText = text;
            }

            public void SetSubProgress(int progress, string text) {
                SubProgress = progress;
                SubInfoText = text;
            }
        }
    }
}

namespace Valtevel
{
    /// <summary>Runs work once the message loop is idle.</summary>
    public static class IdleTools
    {
        /// <summary>Runs action once, at the next Application.Idle.</summary>
        public static void Add(Action action) {
            EventHandler handler = null;
            handler = (s, e) => {
                System.Windows.Forms.Application.Idle -= handler;
                action();
            };
            System.Windows.Forms.Application.Idle += handler;
        }
    }
}
