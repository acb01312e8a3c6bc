using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using Valtevel.Core.Data;
using Valtevel.Core.Language;
using Valtevel.Core.Logging;
using Valtevel.Core.Model;
using Valtevel.Core.Tools;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Forms;
using Valtevel.Gui.Forms.Input;
using Valtevel.Web;

namespace Valtevel
{
    /// <summary>
    /// The framework's shared state (data manager, user, translator, logger, main window) and the
    /// small dialogs every screen uses.
    /// </summary>
    public static class Globals
    {
        #region State
        public static ITranslator Translator { get; set; } = DefaultTranslator.Instance;
        public static DataManager DataManager { get; set; }
        public static User User { get; set; }
        /// <summary>The user whose views and settings new users start from (none by default).</summary>
        public static User TemplateUser { get; set; }
        public static ILogger Logger { get; set; } = new ConsoleLogger("Valtevel", LogLevel.Info);
        public static Core.Model.Application Application { get; set; }
        public static Organisation Organisation { get; set; }
        public static string ApplicationName { get; set; }
        public static Form ValtevelForm { get; set; }
        public static PanModule ActiveModule { get; set; }
        public static List<PanModule> Modules { get; } = new List<PanModule>();
        public static EmailClient EmailClient { get; set; }
        public static GlobalConfig Config { get; } = new GlobalConfig();
        public static AccessibilitySettings Accessibility { get; } = new AccessibilitySettings();
        public static Dictionary<string, Dictionary<string, Dictionary<string, CfgProperty>>> Properties { get; private set; } = new Dictionary<string, Dictionary<string, Dictionary<string, CfgProperty>>>();
        /// <summary>Host name translations (public to private address) applied to database hosts.</summary>
        public static Dictionary<string, string> NAT { get; } = new Dictionary<string, string>();
        public static string WorkingDirectory { get; set; } = AppDomain.CurrentDomain.BaseDirectory;
        public static string TempDir { get; set; } = Path.GetTempPath().TrimEnd(Path.DirectorySeparatorChar);
        public static string FSDirectory { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fs");
        public static Font Font { get; set; } = Control.DefaultFont;
        public static bool TestMode { get; set; }
        public static bool IsInitialized { get; private set; }
        public static bool EnableAppListener { get; set; }
        public static bool LogQueryStats { get; set; }
        public static int PanServerPort { get; set; } = 7700;
        public static int PanClientPort { get; set; } = 7701;
        public static bool IsDevelop => Debugger.IsAttached;
        public static string Username => Environment.UserName;

        public static event Action Created;
        public static event Action AfterInit;

        private static bool _Loading;
        /// <summary>Shows the wait cursor while a long operation runs.</summary>
        public static bool Loading {
            get => _Loading;
            set {
                _Loading = value;
                Cursor.Current = value ? Cursors.WaitCursor : Cursors.Default;
            }
        }

        public static CultureInfo CultureInfo {
            get => Thread.CurrentThread.CurrentCulture;
            set {
                if (value == null) return;
                Thread.CurrentThread.CurrentCulture = value;
                Thread.CurrentThread.CurrentUICulture = value;
            }
        }

        public static char DecimalSeparator => CultureInfo.NumberFormat.NumberDecimalSeparator[0];

        public static string OrganisationId => Organisation?.Id.ToString() ?? "-1";
        public static string OrganisationIds => Organisation?.Ids ?? "-1";
        public static string OrganisationAndParentIds => Organisation == null ? "-1" : Organisation.Ids + ", " + Organisation.ParentIds;

        public static string DefaultPrinter {
            get {
                try { return new System.Drawing.Printing.PrinterSettings().PrinterName; }
                catch { return null; }
            }
        }

        public static bool IsWindowsAdmin {
            get {
                try { return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator); }
                catch { return false; }
            }
        }
        #endregion

        #region Start and session
        internal static void TriggerCreated() => Created?.Invoke();

        public static void TriggerInitialized() {
            IsInitialized = true;
            AfterInit?.Invoke();
        }

        /// <summary>Registers a running server or application instance and keeps it as Application.</summary>
        public static void Login(Version version, string type, string name) {
            Application = Core.Model.Application.Start(version, type, name);
        }

        public static void Logout() {
            if (Application != null) Core.Model.Application.Stop();
        }

        /// <summary>Loads the global settings (user 0) as type → category → ident.</summary>
        public static void LoadProperties() {
            var properties = new Dictionary<string, Dictionary<string, Dictionary<string, CfgProperty>>>();
            foreach (var p in DataManager.GetWhere<CfgProperty>("userId = 0")) {
                if (!properties.TryGetValue(p.Type, out var categories)) properties[p.Type] = categories = new Dictionary<string, Dictionary<string, CfgProperty>>();
                if (!categories.TryGetValue(p.Category, out var idents)) categories[p.Category] = idents = new Dictionary<string, CfgProperty>();
                idents[p.Ident] = p;
            }
            Properties = properties;
        }

        public static void AdoptStyle() {
            if (ValtevelForm != null && Font != null) ValtevelForm.Font = Font;
        }

        public static void Restart() => System.Windows.Forms.Application.Restart();

        /// <summary>Asks for a user name and switches to that user; false when none is found.</summary>
        public static bool ChangeUser() {
            string name = GetString("Benutzername", User?.Username ?? "", true);
            if (string.IsNullOrEmpty(name)) return false;
            var user = DataManager.GetEntityWhere<User>("username = " + DataManager.ToSql(name));
            if (user == null) {
                Warn("Der Benutzer '" + name + "' wurde nicht gefunden.", false);
                return false;
            }
            User = user;
            return true;
        }

        public static void ChooseOrganisation(Organisation current) {
            var organisations = User?.Organisations;
            if (organisations == null || organisations.Count == 0) return;
            var chosen = SelectObject(DataManager, organisations, (Organisation o) => new Dictionary<object, PanColumnInfo>() { { o.Name, "Name" } }, "Organisation wählen");
            Organisation = chosen ?? current;
            if (ValtevelForm != null) ValtevelForm.Text = "[" + Organisation + "] " + ApplicationName;
        }

        public static void CheckForUpdates() {
            try {
                var library = Updater.Pending;
                if (library != null && Ask("Update", "Eine neue Version von " + library.Title + " ist verfügbar. Jetzt aktualisieren?"))
                    library.Update();
            } catch (Exception ex) {
                Logger.LogException(ex);
            }
        }
        #endregion

        #region Errors and logging
        public static void ShowError(Exception ex) => ErrorForm.ShowError(ex);

        public static void HandleException(string message, Exception e, string details) {
            Logger.Error(message + " " + details);
            Logger.LogException(e);
        }

        public static void HandleWebException(Exception ex, TemplatePage page) {
            Logger.Error("Web", "Error in template " + page?.GetType().Name);
            Logger.LogException("Web", ex);
        }

        public static void LogPerformance(string category, string name, string step, long milliseconds) {
            Logger.Debug(category, name + " " + step + ": " + milliseconds + " ms");
        }
        #endregion

        #region Dialogs
        public static bool Ask(string title, string question) => Ask(title, question, "Yes", "No");

        public static bool Ask(string title, string question, string yesText, string noText, bool translate = true) {
            return ShowDialog(title, question, translate, yesText, noText) == 0;
        }

        public static void Warn(string text, bool translate = true) => ShowDialog("Warnung", text, translate, "OK");

        public static void Info(string text) => ShowDialog("Information", text, true, "OK");

        public static void Success(string text) => ShowDialog("Erfolg", text, true, "OK");

        public static void Explain(Control control, string text) => ExplanationForm.Explain(control, text);

        public static string GetString(string info, string value = "", bool nullOnCancel = false) => StringInputForm.GetValue(info, value, nullOnCancel);

        public static string GetText(string title) => TextInputForm.GetValue(title);

        public static string GetNote(string title, string value) => TextInputForm.GetValue(title, value);

        public static T SelectObject<T>(DataManager dm, List<T> objects, Expression<Func<T, Dictionary<object, PanColumnInfo>>> mapping, string title) where T : PersistentObject {
            return PanSearchForm.Search(dm, mapping, box => objects);
        }

        /// <summary>Returns the chosen file or null.</summary>
        public static string PickFile(string path, string extension, string filter = null, string title = null) {
            using (var dialog = new OpenFileDialog()) {
                dialog.Title = title;
                dialog.DefaultExt = extension;
                dialog.Filter = filter ?? (extension == null ? "*.*|*.*" : "*." + extension + "|*." + extension);
                if (path != null) dialog.InitialDirectory = Path.GetDirectoryName(path);
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        public static string PickPath(string path = null, string title = null) => ChooseDirectory(path, title);

        public static string ChooseDirectory(string path, string title) {
            using (var dialog = new FolderBrowserDialog()) {
                dialog.Description = title;
                if (path != null) dialog.SelectedPath = path;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPath : null;
            }
        }

        public static string SaveFileDialog(string fileName, string filter) {
            using (var dialog = new SaveFileDialog()) {
                dialog.FileName = fileName;
                dialog.Filter = filter;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        public static string SelectPrinter() {
            using (var dialog = new PrintDialog()) {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.PrinterSettings.PrinterName : null;
            }
        }

        /// <summary>A message box whose buttons carry the given texts; returns the index of the button pressed, -1 when closed.</summary>
        private static int ShowDialog(string title, string text, bool translate, params string[] buttons) {
            Func<string, string> t = s => translate && s != null ? Translator.Translate(s) : s;
            using (var form = new Form { Text = t(title), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen, MinimizeBox = false, MaximizeBox = false, Width = 420, Height = 180 }) {
                var buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40 };
                int result = -1;
                for (int i = buttons.Length - 1; i >= 0; i--) {
                    int index = i;
                    var button = new Button { Text = t(buttons[i]), AutoSize = true };
                    button.Click += (s, e) => { result = index; form.Close(); };
                    buttonPanel.Controls.Add(button);
                }
                form.Controls.Add(new Label { Text = t(text), Dock = DockStyle.Fill, Padding = new Padding(10) });
                form.Controls.Add(buttonPanel);
                form.ShowDialog();
                return result;
            }
        }
        #endregion

        #region Nested settings
        public class GlobalConfig
        {
            public bool UserPropertiesEnabled { get; set; } = true;
            /// <summary>How many grid rows are kept in the row cache (0: none).</summary>
            public int CacheSize { get; set; }
            public bool AutoCreateTranslations { get; set; }
            public DataGridViewConfig DataGridViews { get; } = new DataGridViewConfig();
        }

        public class DataGridViewConfig
        {
            /// <summary>Separates alternatives in a grid filter cell.</summary>
            public char OrChar { get; set; } = '|';
        }

        public class AccessibilitySettings
        {
            public bool ColorBlind { get; set; }
            public bool AuxiliaryVLines { get; set; }
            public bool AuxiliaryHLines { get; set; }
            public Color AuxiliaryLinesColor { get; set; } = Color.LightGray;
        }
        #endregion
    }
}
