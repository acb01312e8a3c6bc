/*
 * Starts the desktop program and holds its process-wide state: lazily opened SQLite databases, the
 * two data managers built on them, the chosen language and the module list. Main builds the data
 * managers, updates the user database schema, picks a translator, loads the licence and calls
 * Start. Start hooks global error handlers, builds the licensed modules and hands them to the
 * Valtevel library's single-application start. Created and Init are subscribed as Globals event
 * handlers: Created resolves the user and checks the licence, and Init picks the start module,
 * imports a file given on the command line and configures Bluetooth adapters.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Telveren.TMS.Desktop.Hardware;
using Telveren.TMS.Desktop.Handler;
using Valtevel;
using Valtevel.Core.Data;
using Valtevel.Core.Logging;
using Valtevel.Core.Model;
using Valtevel.Core.Language;
using Telveren.TMS.Core.Language;
using Telveren.TMS.Desktop.Hardware.Bluetooth;
using Valtevel.Gui.Forms;
using Valtevel.Modules;
using Valtevel.Tools;
using Telveren.TMS.Desktop.Modules;
using System.Security.Principal;
using Valtevel.Tools.Tasker;
using ErrorForm = Valtevel.Gui.Forms.ErrorForm;
using Config = Telveren.TMS.Core.Config;
using Telveren.TMS.Desktop.Model;
using Telveren.TMS.Desktop.Forms;
using Valtevel.Gui.Controls;
using DevComponents.DotNetBar.Controls;

namespace Telveren.TMS.Desktop
{
    static class Program
    { 

        /// <summary>
        /// Die Version des Programmes
        /// </summary>
        public static Valtevel.Version Version
        {
            get { return new Valtevel.Version(License.Instance.VersionOffset, 0, 10, null); }
        }


        /// <summary>
        /// Die Version der Adminpasswortverwaltung
        /// </summary>
        public static int AdminDbVersion
        {
            get
            {
                // -1 marks "not read yet"; after the first read the value is cached, and a missing
                // DB-Version row is created with "1" and saved. int.Parse throws if the stored
                // value is not numeric.
                if (MyDbVersion == -1)
                {
                    var dbVersion = DataManager.GetEntityWhere<Model.Config>("key = 'DB-Version'");
                    if (dbVersion == default(Model.Config))
                    {
                        dbVersion = DataManager.Create<Model.Config>(true);
                        dbVersion.Key = "DB-Version";
                        dbVersion.Value = "1";
                        dbVersion.Save();
                    }
                    MyDbVersion = int.Parse(dbVersion.Value);
                }
                return MyDbVersion;
            }
            set
            {
                // Writes through to the database, creating the row if it is missing, and then
                // updates the cache so the getter does not have to read it again.
                var dbVersion = DataManager.GetEntityWhere<Model.Config>("key = 'DB-Version'");
                if (dbVersion == default(Model.Config))
                {
                    dbVersion = DataManager.Create<Model.Config>(true);
                    dbVersion.Key = "DB-Version";
                }
                dbVersion.Value = value.ToString();
                dbVersion.Save();
                MyDbVersion = value;
            }
        }


        /// <summary>
        /// Backing cache for AdminDbVersion; -1 means the stored value has not been loaded yet.
        /// </summary>
        private static int MyDbVersion = -1;

        /// <summary>
        /// Argumente die dem Programm übergeben wurden
        /// </summary>
        public static string[] Args { get; set; } = null;

        /// <summary>
        /// Datenbank des Programs (tms.db)
        /// </summary>
        private static IDatabase db = null;

        public static IDatabase Db
        {
            get
            {
                // Opened on first access from tms.db in the application's base directory, with a
                // trivial query issued once on creation. UpdateUserDatabase uses the field
                // directly, so it depends on this getter having run first, which Main does when it
                // builds DataManager.
                if (db == null)
                {
                    var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tms.db");
                    db = new SQLiteDb(file);
                    db.Query("SELECT 1");
                }
                return db;
            }
        }

        /// <summary>
        /// Datenbank mit den Sprachen
        /// </summary>
        private static IDatabase languageDb = null;
        public static IDatabase LanguageDb
        {
            get
            {
                // Same lazy pattern over admin.db; this database backs AdminDataManager, which
                // holds the languages.
                if (languageDb == null)
                {
                    var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "admin.db");
                    languageDb = new SQLiteDb(file);
                    languageDb.Query("SELECT 1");
                }
                return languageDb;
            }
        }


        /// <summary>
        /// Die Datenbank des Programs
        /// </summary>
        public static DataManager DataManager { get; set; }
        public static DataManager AdminDataManager { get; set; }

        /// <summary>
        /// Die Module die in dem Hauptprogramm angezeigt werden sollen 
        /// </summary>
        public static List<Module> Modules = new List<Module>();

        /// <summary>
        /// Die geneigene Sprache
        /// </summary>
        private static Language _SystemLanguage = null;
        public static Language SystemLanguage
        {
            get
            {
                // Placeholder language with Id -1 that is never loaded from the database; a stored
                // languageKey equal to "-1" means "follow the operating system culture".
                if (_SystemLanguage == default(Language))
                {
                    _SystemLanguage = new Language()
                    {
                        Name = "System language",
                        Id = -1
                    };
                }
                return _SystemLanguage;
            }
        }

        /// <summary>
        /// Die Standardsprache der Software
        /// </summary>
        private static Language _DefaultLanguage = null;
        public static Language DefaultLanguage
        {
            get
            {
                if (_DefaultLanguage == default(Language))
                {
                    // Loads the language record with id 2 through AdminDataManager on first
                    // access, so AdminDataManager must already be set.
                    _DefaultLanguage = AdminDataManager.Get<Language>(2);
                }
                return _DefaultLanguage;
            }
        }

        /// <summary>
        /// Erstellt den Datenbank-Übersetzer
        /// </summary>
        public static Valtevel.Core.Language.ITranslator CreateTranslator()
        {
            // In-memory translator with the code "DE" and only two entries, so any other key is
            // left to DictionaryTranslator's own handling.
            var t = new DictionaryTranslator("DE");

            t.Translations["Yes"] = "Ja";
            t.Translations["No"] = "nein";
            
            return t;
        }


        /// <summary>
        /// Hauptfenster
        /// </summary>
        public static TMSStartupForm StartupForm
        {
            get
            {
                // The cast holds because Start sets Valtevel.Program.StartupFormType to
                // TMSStartupForm before starting the application.
                return (TMSStartupForm)Valtevel.Program.StartupForm;
            }
        }

        [STAThread]
        static void Main(string[] args)
        {
            Args = args;

            FileLogger fl = null;

            // The order of steps matters: the data managers need Db and LanguageDb, Configurator
            // needs DataManager before languageKey is read, and Config.OsVersion is stored before
            // Init reads it.
            try {
                fl = new FileLogger("log.txt");
                AdminDataManager = new DataManager("Language", LanguageDb, Globals.Logger);
                DataManager = new DataManager("TMS", Db, Globals.Logger);
                Configurator.Instance.DataManager = DataManager;

                Config.OsVersion = OsVersion;
                CheckDb();       

                Language l = null;
                try
                {
                    var languageKey = Configurator.Instance["languageKey"];
                    // With no stored key, or the SystemLanguage id, the OS culture's two-letter
                    // code is matched against iso2; for example, a de-DE culture looks up iso2 =
                    // 'de'. Any other key is parsed as a language id.
                    if (languageKey == null || languageKey == SystemLanguage.Id.ToString())
                    {
                        var culture = CultureInfo.CurrentCulture;
                        l = AdminDataManager.GetWhere<Language>("iso2 = '" + culture.TwoLetterISOLanguageName + "'").FirstOrDefault();
                    }
                    else
                    {
                        l = AdminDataManager.GetWhere<Language>("Id = " + int.Parse(languageKey, CultureInfo.InvariantCulture)).FirstOrDefault();
                    }

                    if (l != default(Language))
                    {
                        Globals.Translator = new DbTranslator(l);
                    }

                }
                catch (Exception)
                {
                    // Any failure while choosing the language, such as a key that is not numeric,
                    // only shows a warning; the finally block then applies the fallback.
                    WarnForm.Show("Language Settings set to Default");
                }
                finally
                {
                    // When no language was found, for whatever reason, the thread cultures are
                    // forced to en-US and the translator uses DefaultLanguage.
                    if (l == default(Language))
                    {
                        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                        Globals.Translator = new DbTranslator(DefaultLanguage);
                    }
                }
                

                Config.Translator = new CoreTranslator(Globals.Translator);
                Config.QuestionHandler = new QuestionHandler();
                // If the licence file cannot be read, a warning is shown and Main returns without
                // starting the UI.
                try { License.Instance.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "license"), true); } catch { Globals.Warn("Die Lizenz konnte nicht gelesen werden. Bitte wenden Sie sich an den Support."); return; }

                Start(fl);
                // Runs once Start returns and removes license.dat from the temp directory; any
                // failure here is ignored.
                try
                {
                    if (File.Exists(Globals.TempDir + @"\license.dat"))
                    {
                        File.Delete(Globals.TempDir + @"\license.dat");
                    }
                }
                catch { }
            }
            catch (Exception e)
            {
                // Last-resort handler for startup failures; the file log is written only if the
                // FileLogger was created before the exception.
                ErrorForm.ShowError(e);
                fl?.Error(e.ToString());
            }
        }


        /// <summary>
        /// What Main does behind the licence check: the modules the licence allows, then the main window.
        /// </summary>
        internal static void Start(FileLogger fl)
        {
                // Both handlers are attached before any UI exists, so exceptions on UI threads and
                // unhandled ones elsewhere are shown and written to the same log.
                System.Windows.Forms.Application.ThreadException += (o, e) =>
                {
                    ErrorForm.ShowError(e.Exception);
                    fl?.Error(e.Exception.ToString());
                };
                AppDomain.CurrentDomain.UnhandledException += (o, e) =>
                {
                    ErrorForm.ShowError((Exception)e.ExceptionObject);
                    fl?.Error(e.ExceptionObject.ToString());
                };

                // The list is rebuilt from the licence flags. The language management module is
                // bound to AdminDataManager, while all the others use the TMS DataManager.
                Modules = new List<Module>();
                if (License.Instance.HasBatcom) Modules.Add(CreateModule(License.Instance.BatcomName, typeof(BatcomModule), DataManager));
                if (License.Instance.HasBelatron) Modules.Add(CreateModule("BELATRON", typeof(BelatronModule), DataManager));
                if (License.Instance.IsDeveloper) Modules.Add(CreateModule("Packet Inspektor", typeof(PacketInspectionModule), DataManager));
                if (License.Instance.IsTranslator) Modules.Add(CreateModule("Sprachen", typeof(LanguageManagement), AdminDataManager));

                Valtevel.Gui.Controls.PanComboBox.DisableMouseWheel = true;
                Globals.Created += Created;
                Globals.AfterInit += Init;
                Globals.DataManager = DataManager;

                // If another instance is detected, an error is shown and the library start is
                // skipped, so this process ends when Main returns.
                if (!IsRunning())
                {
                    Valtevel.Program.StartupFormType = typeof(TMSStartupForm);
                    Valtevel.Program.StartSingleApplication(License.ApplicationName, Version, DataManager, Modules);
                }
                else
                {
                    ErrorForm.ShowError(Globals.Translator.Translate("Eine Instanz des Programmes ist schon geöffnet, die Aktuelle Instanz wird geschlossen."));
                }
        }

        public static void UpdateUserDatabase()
        {
            try
            {
                // Each table is created only when sqlite_master has no entry for it, so this can
                // run on every start.
                var table = db.GetValueByQuery("SELECT name FROM sqlite_master WHERE type='table' AND name='BluetoothAdapter'");
                if (table == null)
                    db.ExecuteStatement("CREATE TABLE `BluetoothAdapter` ( `id` INTEGER PRIMARY KEY AUTOINCREMENT, `Name` TEXT , IsAvailable BOOLEAN, IsSelected BOOLEAN)");

                try
                {
                    // Runs on every start; when the table does not exist, the resulting error is
                    // swallowed.
                    db.ExecuteStatement("DROP TABLE `SchedulerAppointments`");
                }
                catch
                {
                }

                table = db.GetValueByQuery("SELECT name FROM sqlite_master WHERE type='table' AND name='SchedulerAppointmentEntries'");
                if (table == null)
                    db.ExecuteStatement("CREATE TABLE `SchedulerAppointmentEntries` ( `id` INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT, `schedulerId` INTEGER NOT NULL, `programName` TEXT, `startTime` DateTime, `endTime` DateTime, `isLocked` bool, `chargingCharacteristicId` int NOT NULL )");

                table = db.GetValueByQuery("SELECT name FROM sqlite_master WHERE type='table' AND name='Scheduler'");
                if (table == null)
                    db.ExecuteStatement("CREATE TABLE `Scheduler` ( `id` INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT, `name` TEXT NOT NULL, `description` TEXT, `level` int )");
            }
            catch (Exception e)
            {
                ErrorForm.ShowError(e);
            }
        }

        public static Module CreateModule(string name,Type t, DataManager dataManager)
        {
            var module = new Module();
            module.Name = name;
            module.DefaultFolder = null;
            // The module form is recorded as an assembly full name and a type full name, both
            // strings. The data manager is stored both by name and as an instance.
            module.Assembly = t.Assembly.FullName;
            module.ModuleForm = t.FullName;
            module.DataManagerName = dataManager.Name;
            module.ModuleDataManager = dataManager;
            module.IsEnabled = true;
            return module;
        }

        public static void Created()
        {
            var form = (MainForm)Globals.ValtevelForm;
            Globals.User = User.GetByUsername(WindowsIdentity.GetCurrent().Name, true);

            
            try
            {
                // If the licence check throws, the Batcom view level is dropped to 0 and developer
                // rights are removed; the exception is not shown.
                License.Instance.Check();
            }
            catch
            {
                License.Instance.BatcomViewLevel = 0;
                License.Instance.IsDeveloper = false;
            }
            form.ShowFooter = true;
            form.Icon = new Icon(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TMS.ico"));
            form.Invalidate();
        }


        public static void Init()
        {
            string ext= null;
            var form = (MainForm)Globals.ValtevelForm;

            // Only the first argument counts. Path.GetExtension returns "" for a path without an
            // extension, so such an argument takes the else branch and selects node 0.
            if(Args.Any())
            {
                ext = Path.GetExtension(Args.FirstOrDefault());
            }
            if (ext == null)
            {
                // With no arguments, the user's stored StartModule decides: "BELATRON" selects
                // node 1, and any other value, including null, selects node 0.
                var startModule = Globals.User.GetOrCreateProperty("User", "Behaviour", "StartModule", null, true).Value;
                if (startModule == "BELATRON")
                {
                    form.ModuleTree.SelectedNode = form.ModuleTree.Nodes[1];
                }
                else
                {
                    form.ModuleTree.SelectedNode = form.ModuleTree.Nodes[0];
                }
            }
            else
            {
                // Node 1 is selected with BELATRON export files and node 0 with Batcom export
                // files; in both cases the file is then imported through the module instance.
                if(ext != null &&  ext == "."+ Constants.BelatronExportExtension)
                {
                    form.ModuleTree.SelectedNode = form.ModuleTree.Nodes[1];
                    BelatronModule.Instance.Import(Args.FirstOrDefault(), false);
                }
                else if (ext != null && ext == "." + Constants.ExportExtension)
                {
                    form.ModuleTree.SelectedNode = form.ModuleTree.Nodes[0];
                    BatcomModule.Instance.Import(Args.FirstOrDefault(), false);
                }
                else
                {
                    form.ModuleTree.SelectedNode = form.ModuleTree.Nodes[0];
                }
            }
            if (BluetoothAdapter.All.Count() == 0)
            {
                WarnForm.Show(Globals.Translator.Translate("Es wurde keine Hardware gefunden."));
            }
            else
            {
                // Removing the dots turns a version string into one number, so "6.1.7601" becomes
                // 617601. long.Parse throws if any non-digit remains.
                var osVersionNumber = long.Parse(Config.OsVersion.Replace(".", ""));
                foreach (var adapter in BluetoothAdapter.All)
                {
                    // Every detected adapter is wrapped through Adapter.Create before any of them
                    // is selected.
                    Adapter.Create(adapter);
                }
                //Autokonfiguration
                if (Config.BluetoothAdapter == null)
                {
                    // Auto-configuration runs only when no adapter is configured yet. On major
                    // version 10, above the build threshold, the selected adapter is used;
                    // otherwise the first BlueGigaAdapter is used, or a warning is shown if there
                    // is none.
                    if (osVersionNumber >= 10017134 && Environment.OSVersion.Version.Major == 10)
                    {
                        Config.BluetoothAdapter = Adapter.SelectedAdapter;
                    }
                    else
                    {
                        var adapter = BluetoothAdapter.All.Where(a => a is BlueGigaAdapter).FirstOrDefault();
                        if (adapter == null)
                        {
                            WarnForm.Show(Globals.Translator.Translate("Es wurde kein BlueGigaAdapter gefunden."));
                        }
                        else
                        {
                            Config.BluetoothAdapter = Adapter.Create(adapter);
                        }
                    }
                }

                // Appends rather than replaces, so every call to Init adds all detected adapters
                // to Config.Adapters again.
                Config.Adapters.AddRange(BluetoothAdapter.All);
            }
            BatcomModule.Instance.RefreshButtons();
            PanDataGridView.ResetSortOnRefresh = true;
        }

        public static void Update()
        {
            if(Updater.IsUpdateNeeded)
            {
                // Only the alert's click callback runs the update: it shows a wait form and queues
                // the update as a MultiTasker job in the "general" group.
                DesktopAlert.Show(Globals.Translator.Translate("Es ist eine neue Version der Traction Monitoring Software vorhanden. Klicken Sie, um die neueste Version zu installieren"), 1, new Action<long>((l) =>
                {
                    WaitForm waiter = new WaitForm(Globals.Translator.Translate("Update wird durchgeführt"));
                    waiter.SetProgress(null, Globals.Translator.Translate("Update wird durchgeführt. Bitte haben Sie einen Moment Geduld."));
                    waiter.Show();

                    MultiTasker.AddJob((job) =>
                    {
                        try
                        {
                            Updater.Update();
                        }
                        catch (Exception ee)
                        {
                            // Update errors are shown rather than thrown, so the job always
                            // reaches the finally block.
                            ErrorForm.ShowError(Config.Translator.Translate("Fehler beim Durchführen des Updates"), Config.Translator.Translate("Beim Durchführen des Updates ist ein Fehler aufgetreten. Ggf. muss eine neue Version manuell gedownloadet werden."), ee);
                        }
                        finally
                        {
                            // Invoke runs Close on the wait form's UI thread, whatever thread the
                            // job is running on.
                            waiter.Invoke(new Action(() => waiter.Close()));
                        }
                    }, Globals.Translator.Translate("Update des TMS"), "general");


                }));
            }
        }

        /// <summary>
        /// Gibt zurück ob das Programm schon geöffnet ist
        /// </summary>
        static bool IsRunning()
        {
            bool isRunning = false;
            Process proc = Process.GetCurrentProcess();
            // For each other process with the same name, the flag is set when this assembly's
            // location, with forward slashes turned into backslashes, equals the main module path
            // of the current process.
            Process[] processes = Process.GetProcessesByName(proc.ProcessName);
            foreach (Process p in processes)
            {
                if (p.Id != proc.Id)
                {
                    if (System.Reflection.Assembly.GetExecutingAssembly().Location.Replace("/", "\\") == proc.MainModule.FileName)
                    {
                        isRunning = true;
                    }
                }
            }
            return isRunning;
        }

        /// <summary>
        /// Behaviour of checking if the selected environment is available
        /// </summary>
        /// <param name="name">name of the environment</param>
        /// <returns>bool</returns>
        public static bool IsInstalled(string name)
        {
            var installedProducts = new List<string>();
            // Reads the ProductName of every Windows Installer product key under HKLM and collects
            // it.
            Microsoft.Win32.RegistryKey products = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\Installer\Products");
            foreach (string sub in products.GetSubKeyNames())
            {
                var productKey = products.OpenSubKey(sub);
                foreach (string value in productKey.GetValueNames())
                {
                    if (value == "ProductName")
                    {
                        var t = productKey.GetValue("ProductName").ToString();
                        if (t != null)
                        {
                            installedProducts.Add(t);
                        }
                    }
                }
            }
            var isInstalled = false;
            // Substring match using string.Contains, which is case-sensitive, so the name "Tool"
            // matches "Tool Suite" but not "toolkit".
            foreach (var product in installedProducts)
            {
                if (product.Contains(name))
                {
                    isInstalled = true;
                }
            }
            return isInstalled;
        }


        /// <summary>
        /// gibt die os version des PCs aus
        /// </summary>
        public static string OsVersion
        {
            get
            {
                // Queries WMI on every access. The last returned Version wins; where WMI fails (Mono
                // has no WMI) the runtime's OS version stands in.
                System.Management.ManagementObjectSearcher mos = new System.Management.ManagementObjectSearcher("SELECT Version FROM Win32_OperatingSystem");

                string version = null;

                try
                {
                    foreach (System.Management.ManagementObject wmi_OperatingSystem in mos.Get())
                    {
                        version = wmi_OperatingSystem["Version"].ToString();
                    }
                }
                catch { }
                // Environment.OSVersion.Version.ToString() gives four parts, such as "6.2.9200.0",
                // which Init also turns into a single number by removing the dots.
                return version ?? Environment.OSVersion.Version.ToString();
            }
        }

        public static void CheckDb()
        {
            // Called from Main after Db and DataManager exist, which UpdateUserDatabase's direct
            // use of the db field requires.
            UpdateUserDatabase();
        }
    }
}
