/*
 * Shows errors to the user in a modal dialog, or writes them to the logger when the running
 * application is of type "Server". The static ShowError overloads first check two process-wide
 * suppression settings. They then build a dialog, fill its title, details text and exception, and
 * block in ShowDialog until it closes. Setting Exception composes the details text and then
 * searches the exception chain for a locked file or a fusion log to offer as an extra action.
 * Closing with a checkbox ticked writes the suppression settings that later ShowError calls read.
 * The support button tries an e-mail first and then the code report service.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Valtevel.Extensions;
using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Valtevel.Gui.Forms
{
    /// <summary>
    /// The form switches its height between a collapsed and an expanded value as the details panel
    /// toggles. It also holds the action behind the extra-info button for as long as the dialog
    /// lives.
    /// </summary>
    public class ErrorForm : PanForm
    {
        /// <summary>
        /// Both fields are static and shared by every dialog in the process.
        /// </summary>
        public static Dictionary<string, DateTime> IgnoredExceptions = new Dictionary<string, DateTime>();
        /// <summary>
        /// Null means no pause. okButtonX_Click sets it to a moment 60 seconds ahead, and ShowError
        /// drops every error until that moment has passed. After that the value stays set but no
        /// longer blocks anything.
        /// </summary>
        public static DateTime? IgnoreExceptionsUntil = null;

        // Fields
        private int defaultHeight = 0;
        /// <summary>
        /// Height to restore when the details expand. It starts at the designed full height and is
        /// overwritten with the current height at each collapse, so a resize made while expanded
        /// survives a collapse and re-expand.
        /// </summary>
        private int expandedHeight = 0;
        private IContainer components = null;
        public ErrorForm() {
            InitializeComponent();
            // The collapsed height is the full height minus the details panel. For example, a
            // 545-pixel form with a 290-pixel details panel collapses to 255 pixels.
            this.defaultHeight = base.Height - this.detailsPanelEx.Height;
            this.expandedHeight = base.Height;
            // Details start expanded only for admins; with no user they start collapsed.
            this.expandablePanel1.Expanded = Globals.User != null ? Globals.User.IsAdmin : false;
            // The support button is hidden unless an e-mail client is configured or an internet
            // connection is detected.
            this.mailSupportButtonX.Visible = Globals.EmailClient != null || Valtevel.Tools.NetTools.InternetConnectionAvailable;
            if (Globals.Application != null)
            {
                // The header shows the application name and version separated by a space. Without
                // application info it is blanked, replacing the designer's placeholder "Info...".
                this.infolabelX.Text = Globals.Application.Name + " " + Globals.Application.Version;
            }
            else
            {
                this.infolabelX.Text = "";
            }
        }
        /// <summary>
        /// Passes empty details and no exception, so on the dialog path the details area is hidden.
        /// </summary>
        public static void ShowError(string error) {
            ShowError(error, "", null);
        }

        /// <summary>
        /// ex must not be null; its message becomes the details text.
        /// </summary>
        public static void ShowError(Exception ex) {
            ShowError(Globals.Translator.Translate("Unhandled exception!"), ex.Message, ex);
        }

        /// <summary>
        /// ex must not be null here either, since its message is read before forwarding.
        /// </summary>
        public static void ShowError(string error, Exception ex) {
            ShowError(error, ex.Message, ex);
        }

        /// <summary>
        /// The title is the suppression key and the details fill the second label. When ex is
        /// given, it feeds the details text box and the extra-info search.
        /// </summary>
        public static void ShowError(string error, string details, Exception ex = null) {
            // Errors are matched by their title text, not by exception type. The stored time is
            // not read here, so a hidden title stays hidden as long as its entry exists.
            if (IgnoredExceptions.ContainsKey(error)) return;
            // This check runs before the server branch, so during the pause window errors are
            // neither shown nor logged.
            if (IgnoreExceptionsUntil != null && IgnoreExceptionsUntil >= DateTime.Now) return;
            // Server instances log instead of opening a modal dialog.
            if (Globals.Application != null && Globals.Application.Type == "Server")
            {
                // Title and details are joined with ": " in one error line, and the exception, if
                // any, is logged as a separate entry.
                Globals.Logger.Error(error + ": " + details);
                if (ex != null)
                {
                    Globals.Logger.LogException(ex);
                }
            }
            else
            {
                // ShowDialog blocks until the user closes the dialog, and the using block disposes
                // the form right after.
                using (ErrorForm errorDialog = new ErrorForm())
                {
                    // The Exception setter touches only the text box and the extra-info row, so
                    // the order of these three assignments does not change the result.
                    errorDialog.Error = error;
                    errorDialog.ErrorInfo = details;
                    // A synthetic exception keeps the details box visible and carries the details
                    // as its message. It was never thrown, so its StackTrace is null.
                    errorDialog.Exception = ex ?? new Exception(details);
                    // With no exception and blank details, the details area would stay empty, so
                    // it is hidden.
                    if (ex == null && string.IsNullOrWhiteSpace(details))
                    {
                        errorDialog.expandablePanel1.Visible = false;
                        errorDialog.expandableSplitter1.Visible = false;
                    }
                    errorDialog.ShowDialog();
                }
            }
        }

        /// <summary>
        /// The getter reads the label back, so after a long message is capped it returns the
        /// shortened text. That shortened text is what okButtonX_Click and the support report use.
        /// </summary>
        public string Error {
            get {
                return this.errorMessageLabel.Text;
            }
            set {
                // Capped at 4096 characters through MaxLength, so a huge message cannot blow up
                // the label.
                this.errorMessageLabel.Text = Valtevel.Tools.StringTools.MaxLength(value, 4096, "");
            }
        }

        public string ErrorInfo {
            get {
                return this.errorInfoLabelX.Text;
            }
            set {
                // Same 4096-character cap as Error. The getter likewise returns the label text,
                // which the support e-mail and the code report message read.
                this.errorInfoLabelX.Text = Valtevel.Tools.StringTools.MaxLength(value, 4096, "");
            }
        }

        /// <summary>
        /// Builds the cause text recursively, one level per inner exception. It returns an empty
        /// string when there is no inner exception, and otherwise every part starts with a new
        /// line. An AggregateException with two inner exceptions yields "[1/2] Caused by ..." and
        /// "[2/2] Caused by ...", each followed by its own causes.
        /// </summary>
        public static string CausedBy(Exception ex) {
            // ex must not be null, because InnerException is read on it. The recursion goes as
            // deep as the inner-exception chain, and each AggregateException expands into one
            // subtree per inner exception.
            string output = "";
            // An AggregateException skips the InnerException branch below. Its first inner
            // exception, which InnerException also returns, is therefore not listed twice.
            if (ex is AggregateException)
            {
                // Counting starts at 1, and the total is read from InnerExceptions on every pass,
                // giving labels from [1/n] to [n/n].
                int index = 1;
                foreach (Exception ex_n in (ex as AggregateException).InnerExceptions)
                {
                    // A null StackTrace, as for an exception that was never thrown, is formatted
                    // as an empty string, so only the line break remains after the message.
                    output += string.Format(
                        "{0}[{1}/{2}] Caused by {3}{4}{5}{6}",
                        Environment.NewLine,
                        index++,
                        (ex as AggregateException).InnerExceptions.Count,
                        ex_n.Message,
                        Environment.NewLine,
                        ex_n.StackTrace,
                        CausedBy(ex_n)
                        );
                }
            } else if (ex.InnerException != null)
            {
                // For A wrapping B wrapping C, calling with A yields a new line, "Caused by " with
                // B's message, a new line and B's stack trace. The same block then follows for C.
                // A's own message is not included.
                output = System.Environment.NewLine + "Caused by " + ex.InnerException.Message + System.Environment.NewLine + ex.InnerException.StackTrace + CausedBy(ex.InnerException);

            }
            // Debug info is appended after the cause chain. A failing DebugInfo getter is
            // swallowed so the rest of the text survives.
            if (ex is PanCompilerException)
            {
                try
                {
                    string info = (ex as PanCompilerException).DebugInfo;
                    if (!string.IsNullOrWhiteSpace(info))
                    {
                        output += Environment.NewLine + "Debuginfo:" + Environment.NewLine + info;
                    }
                }
                catch { }
            }
            // An exception with no inner exception and no debug info gives an empty string, so
            // callers can append the result without a check.
            return output;
        }

        /// <summary>
        /// Backing store for Exception; only the public setter writes it.
        /// </summary>
        private Exception _Exception { get; set; }
        /// <summary>
        /// Builds the details text in this order: message, stack trace, cause chain, code
        /// description, jump trace. A null value hides the text box.
        /// </summary>
        public Exception Exception {
            get => _Exception;
            set

            {
                _Exception = value;
                if (value == null)
                {
                    this.detailsTextBoxX.Visible = false;
                }
                else
                {
                    this.detailsTextBoxX.Visible = true;
                    // This assignment replaces whatever an earlier exception left, so the text is
                    // rebuilt from scratch on every set.
                    this.detailsTextBoxX.Text = value.Message;
                    var ex = value;

                    // For the synthetic exception from ShowError the stack trace is null, so this
                    // step adds only a line break.
                    this.detailsTextBoxX.Text += Environment.NewLine + ex.StackTrace;
                    // CausedBy output begins with its own line break, so it joins directly after
                    // the trace.
                    this.detailsTextBoxX.Text += ErrorForm.CausedBy(ex);
                    if (value != null)
                    {
                        string code = null;
                        try
                        {
                            code = value.CodeDescription();
                            // A failing code description is swallowed so the dialog still opens.
                            if (!string.IsNullOrWhiteSpace(code))
                            {
                                // The code description sits under the header "Code Beschreibung:"
                                // with a blank line before and after it.
                                this.detailsTextBoxX.Text += $"\r\n\r\n";
                                this.detailsTextBoxX.Text += $"Code Beschreibung:\r\n";
                                this.detailsTextBoxX.Text += code + $"\r\n";
                                this.detailsTextBoxX.Text += $"\r\n";
                            }
                        }
                        catch { }
                    }
                    // _Exception is assigned first, so Exception already equals value here. A
                    // TaskerException's own jump info wins; otherwise the global last jump is
                    // shown.
                    ThreadTools.ThreadJumpInfo jumpInfo = (Exception as Valtevel.Tools.Tasker.Tasker.TaskerException)?.JumpInfo ?? Valtevel.Tools.ThreadTools.LastJumpTo;
                    // Two line breaks separate the jump trace from the text before it. With no
                    // jump info nothing is added.
                    if (jumpInfo != null)
                    {
                        this.detailsTextBoxX.Text += $"\r\n\r\n" + jumpInfo.FullTraceFormatted;
                    }
                }
                // Runs on every assignment, after the text is complete, and changes only the
                // extra-info row.
                this.GenerateAddtionalInfo(value);
            }

        }

        /// <summary>
        /// Set by GenerateAddtionalInfo and run by addtionalInfoButton_Click. It stays null when no
        /// level of the chain matched, and then the button keeps its designer state of hidden.
        /// </summary>
        private Action AddtionalInfoAction { get; set; }

        /// <summary>
        /// Walks the inner-exception chain until one level produces extra info. Every failure is
        /// swallowed, because this only decorates the dialog.
        /// </summary>
        private void GenerateAddtionalInfo(Exception exception) {
            try
            {
                bool generatedAddtionalInfo = false;
                // FileNotFoundException and FileLoadException derive from IOException, so their
                // branches sit inside this one. They are tried only when the locking check does
                // not match.
                if (exception is IOException)
                {
                    IOException ioex = exception as IOException;
                    // user file locking

                    if (Marshal.GetHRForException(ioex) == -2147024864)
                    {
                        // The path is taken from between the first two double quotes of the
                        // message. For x "C:\a" y, the start is 2 and the end is 7, giving
                        // Substring(3, 4) = C:\a.
                        int filePathStart = ioex.Message.IndexOf('\"');
                        // Stays -1 when there is no opening quote or the quote is the last
                        // character, and the check below treats that as no path.
                        int filePathEnd = -1;
                        if (filePathStart != -1 && filePathStart + 1 < ioex.Message.Length)
                        {
                            // The search starts after the opening quote so that the same quote is
                            // not found again.
                            filePathEnd = ioex.Message.IndexOf('\"', filePathStart + 1);
                        }
                        // A message with fewer than two double quotes yields no path, so this
                        // level adds no extra info.
                        if (filePathStart != -1 && filePathEnd != -1)
                        {
                            filePathStart += 1;
                            string filePath = ioex.Message.Substring(filePathStart, filePathEnd - filePathStart);
                            // Only the first locking process is offered.
                            Process process = Valtevel.Tools.FileTools.LockingProcesses(filePath).FirstOrDefault();
                            if (process != null)
                            {
                                // Placeholder that both branches below overwrite.
                                string processName = "#UNKNOWN#";
                                try
                                {
                                    // MainModule can throw for processes this one may not inspect;
                                    // the plain process name is the fallback.
                                    processName = process.MainModule.ModuleName;
                                }
                                catch
                                {
                                    processName = process.ProcessName;
                                }
                                // For example, a process "app.exe" with ID 1234 produces "Locked
                                // by process 'app.exe' (ID: 1234)".
                                this.addtionalInfoLabel.Text = $"Locked by process '{processName}' (ID: {process.Id})";
                                // The button kills the captured process and then disables itself,
                                // so it acts once.
                                this.AddtionalInfoAction = (() => {
                                    process.Kill();
                                    this.addtionalInfoButton.Enabled = false;
                                });
                                // The button reads "Beenden". The panel and button become visible
                                // only after the action has been set.
                                this.addtionalInfoButton.Text = $"Beenden";
                                generatedAddtionalInfo = true;
                                this.addtionalInfoButton.Visible = true;
                                this.addtionalInfoPanel.Visible = true;
                                string owner = Valtevel.Tools.SystemTools.GetProcessOwner(process?.Id ?? -1);
                                // The owner is appended only when one is found, giving for example
                                // "... (ID: 1234) and user 'name'".
                                if (owner != null)
                                {
                                    this.addtionalInfoLabel.Text += $" and user '{owner}'";
                                }
                            }
                        }
                    }
                    else if (exception is FileNotFoundException fnfe && !string.IsNullOrWhiteSpace(fnfe.FusionLog))
                    {
                        // A missing file whose fusion log is not blank gets a label and a button.
                        // Clicking the button opens the log in a separate message form.
                        this.addtionalInfoLabel.Text = $"FusionLog";
                        this.AddtionalInfoAction = (() => {
                            MessageForm.Show(fnfe.FusionLog,"FusionLog");
                        });
                        this.addtionalInfoButton.Text = $"Anzeigen";
                        this.addtionalInfoPanel.Visible = true;
                        this.addtionalInfoButton.Visible = true;
                        generatedAddtionalInfo = true;
                    }
                    else if (exception is FileLoadException fle && !string.IsNullOrWhiteSpace(fle.FusionLog))
                    {
                        // Same handling as above for an assembly that was found but failed to
                        // load.
                        this.addtionalInfoLabel.Text = $"FusionLog";
                        this.AddtionalInfoAction = (() => {
                            MessageForm.Show(fle.FusionLog, "FusionLog");
                        });
                        this.addtionalInfoButton.Text = $"Anzeigen";
                        this.addtionalInfoPanel.Visible = true;
                        this.addtionalInfoButton.Visible = true;
                        generatedAddtionalInfo = true;
                    }
                }
                // The method recurses only when this level produced nothing, so the outermost
                // matching cause wins.
                if (exception.InnerException != null && !generatedAddtionalInfo)
                {
                    // Only InnerException is followed, so for an AggregateException just its first
                    // inner exception is searched.
                    this.GenerateAddtionalInfo(exception.InnerException);
                }
            }
            catch { }
        }

        private void buttonX1_Click(object sender, EventArgs e) {
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// Shows the text box only in the expanded state, undoing the hide done in
        /// ExpandedChanging.
        /// </summary>
        private void expandablePanel1_ExpandedChanged(object sender, ExpandedChangeEventArgs e) {
            this.detailsTextBoxX.Visible = this.expandablePanel1.Expanded;
        }

        /// <summary>
        /// Expanded still holds the old state here. Collapsing remembers the current height,
        /// including any user resize, and shrinks to defaultHeight. Expanding restores the
        /// remembered height.
        /// </summary>
        private void expandablePanel1_ExpandedChanging(object sender, ExpandedChangeEventArgs e) {
            this.detailsTextBoxX.Visible = false;
            if (this.expandablePanel1.Expanded)
            {
                this.expandedHeight = base.Height;
                base.Height = this.defaultHeight;
            }
            else
            {
                base.Height = this.expandedHeight;
            }
        }

        /// <summary>
        /// Failures from the action, such as killing a process that has already exited, become a
        /// warning instead of escaping the click handler.
        /// </summary>
        private void addtionalInfoButton_Click(object sender, EventArgs e) {
            try
            {
                this.AddtionalInfoAction?.Invoke();
            }
            catch (Exception ex)
            {
                Globals.Warn(ex.Message, false);
            }
        }

        private void okButtonX_Click(object sender, System.EventArgs e) {
            // The designer gives this button DialogResult.Cancel; the handler overrides it with
            // OK.
            base.DialogResult = DialogResult.OK;
            // The indexer stores a repeated title again with a new time instead of throwing, as
            // Add would.
            if (this.hideThisErrorCheckBoxX.Checked)
            {
                // The key is the label text, which the Error setter caps at 4096 characters; it
                // matches the string ShowError checks only while that string fits the cap.
                IgnoredExceptions[Error] = DateTime.Now;
            }
            // Both boxes can be ticked together, and each is applied on its own.
            if (this.ignoreErrorsFoxXSecsCheckBoxX.Checked)
            {
                // Must stay in step with the checkbox text, which promises 60 seconds.
                int ignoreSecs = 60;
                // With a zero or negative value no pause is set, and any earlier
                // IgnoreExceptionsUntil stays as it was.
                if (ignoreSecs > 0)
                {
                    IgnoreExceptionsUntil = DateTime.Now.AddSeconds(ignoreSecs);
                }
            }
            // Closing ends the ShowDialog call in ShowError with the OK result set above.
            base.Close();
        }
        private void mailSupportButtonX_Click(object sender, EventArgs e) {
            // Always true, so a sent e-mail alone is enough to count the report as done.
            bool fatalMessageSentToSupport = true;
            // Cleared so the windows opened next are not covered by this dialog.
            this.TopMost = false;
            // Disabled for the duration. Every path below either closes the dialog or enables the
            // button again.
            this.mailSupportButtonX.Enabled = false;
            bool success = false;
            Exception exception = this.Exception;
            Loading = true;
            string description = Globals.GetText("Fehlerbeschreibung. Helfen Sie uns den Fehler zu reproduzieren");
            // A null description ends the handler without reporting anything; the dialog stays
            // open and the button is enabled again.
            if(description != null)
            {
                if (Globals.EmailClient != null)
                {
                    IEnumerable<string> receivers;
                    try
                    {
                        // The recipients are the e-mail addresses of users flagged IsEmailAdmin.
                        // Blank addresses are dropped later, when the receiver string is built.
                        receivers = Globals.DataManager.GetAll<Valtevel.Core.Model.User>()
                            .Where((user) => user.IsEmailAdmin)
                            .Select((user) => user.Email);
                    }
                    catch (Exception)
                    {
                        // A fixed support list is used when the admin lookup throws.
                        receivers = new List<string>() {
                        "support1@helpdesk.example",
                        "support2@helpdesk.example",
                        "support3@helpdesk.example",
                        "support4@helpdesk.example",
                        "support5@helpdesk.example",
                    };
                    }
                    // The subject is plain text; every value in the HTML body is encoded.
                    string subject = $"[Fehler][{Globals.ApplicationName ?? "#UNKOWNAPPLICATION#"}] Nutzer {Globals.User?.Name ?? "#UNKNOWN#"} meldet den Fehler: {Error ?? "#NOT SET#"}";
                    // The body is an HTML table of application, version, user and description. It
                    // is followed by the details text, then one heading and one preformatted stack
                    // trace per exception level.
                    string body = $"";
                    body += $"<table>\n";
                    body += $"<tr><th style='text-align:left;'>Anwendung:</th><td><td>{(Globals.ApplicationName ?? "#UNKNOWNAPPLICATION#").HtmlEncode()}</td></tr>\n";
                    body += $"<tr><th style='text-align:left;'>Version:</th><td><td>{(Globals.Application?.Version ?? "#UNKNOWNVERSION#").HtmlEncode()}</td></tr>\n";
                    body += $"<tr><th style='text-align:left;'>Benutzer:</th><td><td>{(Globals.User?.Name ?? "<i>Gast</i>").HtmlEncode()}</td></tr>\n";
                    // A blank description becomes "Fehler nicht beschrieben" in the e-mail.
                    body += $"<tr><th style='text-align:left;'>Fehlerbeschreibung:</th><td><td>{((!string.IsNullOrWhiteSpace(description) ? description : "Fehler nicht beschrieben").HtmlEncode())}</td></tr>\n";
                    body += $"</table>\n";
                    body += "<br />";
                    body += $"<h4>Info: {(this.ErrorInfo ?? "#NOT SET#").HtmlEncode()}</h4>\n";
                    Exception ex = exception;
                    bool initial = true;
                    // This follows only the InnerException chain. For an AggregateException that
                    // means just its first inner exception, unlike CausedBy, which lists all of
                    // them.
                    while (ex != null)
                    {
                        // The first heading has no prefix and each later one starts with "Caused
                        // by ", for example "IOException: ..." followed by "Caused by
                        // Win32Exception: ...".
                        body += $"<h4>{(initial ? "" : "Caused by ").HtmlEncode()}{ex.GetType().Name.HtmlEncode()}: {(ex.Message).HtmlEncode()}</h4>\n";
                        initial = false;
                        body += $"<pre>{(ex.StackTrace).HtmlEncode()}</pre>\n";
                        ex = ex.InnerException;
                    }
                    string code = null;
                    if(Exception != null)
                    {
                        try
                        {
                            // A failure leaves code null, so the IL-Code attachment is skipped.
                            code = Exception.HtmlFileCodeDescription();
                        }
                        catch { }
                    }
                    string jumpinfo = null;
                    if(Exception != null)
                    {
                        try
                        {
                            // Uses the same choice as the Exception setter: a TaskerException's
                            // own jump info, else the global last jump. Here it is taken in HTML
                            // form.
                            ThreadTools.ThreadJumpInfo jumpInfo = (Exception as Valtevel.Tools.Tasker.Tasker.TaskerException)?.JumpInfo ?? Valtevel.Tools.ThreadTools.LastJumpTo;
                            jumpinfo = jumpInfo?.FullTraceHTML;
                        }
                        catch { }
                    }

                    // Addresses are joined with ";". Replies go to the current user's address, or
                    // to none when there is no user.
                    Valtevel.Core.Model.Email email = new Valtevel.Core.Model.Email()
                    {
                        Receiver = string.Join(";", receivers.Where((s) => !string.IsNullOrWhiteSpace(s))),
                        ReplyTo = Globals.User?.Email,
                        Subject = subject,
                        Body = body,
                        Cc = null,
                        Bcc = null
                    };
                    // Attachments are added only when their content is not blank.
                    if (!string.IsNullOrWhiteSpace(code))
                    {
                        email.AddStringAttachment(code, "IL-Code.htm");
                    }
                    if (!string.IsNullOrWhiteSpace(jumpinfo))
                    {
                        email.AddStringAttachment(jumpinfo, "JumpInfo.htm");
                    }
                    email.Send(Globals.EmailClient);
                    // Only a status of Sent counts as success. Any other status leaves success
                    // false, and the code report below is tried.
                    if (email.StatusId == Valtevel.Core.Model.EmailStatus.Sent)
                    {
                        success = success || fatalMessageSentToSupport;
                    }
                }
                // Plain-text summary for the code report. It holds the title, an Info line only
                // when the details are not blank, and the description, each on its own line.
                string msg = $"Nutzer meldet Fehler '{Error ?? "#NULL#"}'{(!string.IsNullOrWhiteSpace(this.ErrorInfo) ? $"{System.Environment.NewLine}Info: {this.ErrorInfo}" : "")}{System.Environment.NewLine}Beschreibung: {description ?? "Fehler nicht beschrieben"}";
                exception = this.Exception;
                if (exception != null)
                {
                    // Because of ||, the code report service is only called when the e-mail was
                    // not sent; once success is true the Report call is skipped.
                    success = success || Valtevel.Core.Tools.CodeReportTools.Report(exception, miscInfo: msg);
                }
                else
                {
                    // Without an exception only the summary text is reported.
                    success = success || Valtevel.Core.Tools.CodeReportTools.Report(miscInfo: msg);
                }
                // Cleared before the result message is shown, whatever the outcome.
                this.Loading = false;
                // On success the dialog closes before the confirmation appears. On failure the
                // button is re-enabled so the user can retry.
                if (success)
                {
                    this.Close();
                    Globals.Info("Der Fehler wurde gemeldet.");
                }
                else
                {
                    this.mailSupportButtonX.Enabled = true;
                    Globals.Warn("Der Fehler konnte nicht gemeldet werden.", false);
                }
            }
            else
            {
                // No description was returned, so nothing is sent and the button becomes usable
                // again.
                this.Loading = false;
                this.mailSupportButtonX.Enabled = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components is the designer's container for non-control components. Child controls
            // are disposed by the base form's Dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorForm));
            this.okButtonX = new DevComponents.DotNetBar.ButtonX();
            this.reflectionImage1 = new DevComponents.DotNetBar.Controls.ReflectionImage();
            this.mainPanelEx = new DevComponents.DotNetBar.PanelEx();
            this.expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.detailsPanelEx = new DevComponents.DotNetBar.PanelEx();
            this.detailsTextBoxX = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.addtionalInfoPanel = new System.Windows.Forms.Panel();
            this.addtionalInfoButton = new DevComponents.DotNetBar.ButtonX();
            this.addtionalInfoLabel = new DevComponents.DotNetBar.LabelX();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.bottomPanelEx = new DevComponents.DotNetBar.PanelEx();
            this.mailSupportButtonX = new DevComponents.DotNetBar.ButtonX();
            this.ignoreErrorsFoxXSecsCheckBoxX = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.hideThisErrorCheckBoxX = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.topPanelEx = new DevComponents.DotNetBar.PanelEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.errorInfoLabelX = new DevComponents.DotNetBar.LabelX();
            this.errorMessageLabel = new DevComponents.DotNetBar.LabelX();
            this.infolabelX = new DevComponents.DotNetBar.LabelX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mainPanelEx.SuspendLayout();
            this.expandablePanel1.SuspendLayout();
            this.detailsPanelEx.SuspendLayout();
            this.addtionalInfoPanel.SuspendLayout();
            this.bottomPanelEx.SuspendLayout();
            this.topPanelEx.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButtonX
            // 
            this.okButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.okButtonX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButtonX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.okButtonX.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.okButtonX.Image = global::Valtevel.Properties.Resources.MoodBad_32x32;
            this.okButtonX.Location = new System.Drawing.Point(819, 9);
            this.okButtonX.Name = "okButtonX";
            this.okButtonX.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.okButtonX.Size = new System.Drawing.Size(100, 42);
            this.okButtonX.TabIndex = 0;
            this.okButtonX.Text = "Schließen";
            this.okButtonX.Click += new System.EventHandler(this.okButtonX_Click);
            // 
            // reflectionImage1
            // 
            this.reflectionImage1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reflectionImage1.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.reflectionImage1.Dock = System.Windows.Forms.DockStyle.Top;
            this.reflectionImage1.Image = global::Valtevel.Properties.Resources.Cancel_32x32;
            this.reflectionImage1.Location = new System.Drawing.Point(0, 0);
            this.reflectionImage1.Name = "reflectionImage1";
            this.reflectionImage1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.reflectionImage1.Size = new System.Drawing.Size(59, 66);
            this.reflectionImage1.TabIndex = 1;
            // 
            // mainPanelEx
            // 
            this.mainPanelEx.CanvasColor = System.Drawing.SystemColors.Control;
            this.mainPanelEx.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.mainPanelEx.Controls.Add(this.expandablePanel1);
            this.mainPanelEx.Controls.Add(this.expandableSplitter1);
            this.mainPanelEx.Controls.Add(this.bottomPanelEx);
            this.mainPanelEx.Controls.Add(this.topPanelEx);
            this.mainPanelEx.DisabledBackColor = System.Drawing.Color.Empty;
            this.mainPanelEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanelEx.Location = new System.Drawing.Point( 0, 0 );
            this.mainPanelEx.Name = "mainPanelEx";
            this.mainPanelEx.Size = new System.Drawing.Size( 928, 506 );
            // 
            // 
            // 
            this.mainPanelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.mainPanelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.mainPanelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.mainPanelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.mainPanelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.mainPanelEx.Style.GradientAngle = 90;
            this.mainPanelEx.TabIndex = 6;
            // 
            // expandablePanel1
            // 
            this.expandablePanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.expandablePanel1.Controls.Add(this.detailsPanelEx);
            this.expandablePanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expandablePanel1.Location = new System.Drawing.Point( 0, 130 );
            this.expandablePanel1.Name = "expandablePanel1";
            this.expandablePanel1.Size = new System.Drawing.Size( 928, 316 );
            // 
            // 
            // 
            this.expandablePanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel1.Style.GradientAngle = 90;
            this.expandablePanel1.TabIndex = 6;
            this.expandablePanel1.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel1.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel1.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel1.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel1.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel1.TitleStyle.GradientAngle = 90;
            this.expandablePanel1.TitleText = "Details";
            this.expandablePanel1.ExpandedChanging += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.expandablePanel1_ExpandedChanging);
            this.expandablePanel1.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.expandablePanel1_ExpandedChanged);
            // 
            // detailsPanelEx
            // 
            this.detailsPanelEx.CanvasColor = System.Drawing.SystemColors.Control;
            this.detailsPanelEx.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.detailsPanelEx.Controls.Add(this.detailsTextBoxX);
            this.detailsPanelEx.Controls.Add(this.addtionalInfoPanel);
            this.detailsPanelEx.DisabledBackColor = System.Drawing.Color.Empty;
            this.detailsPanelEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsPanelEx.Location = new System.Drawing.Point( 0, 26 );
            this.detailsPanelEx.Name = "detailsPanelEx";
            this.detailsPanelEx.Size = new System.Drawing.Size( 928, 290 );
            // 
            // 
            // 
            this.detailsPanelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.detailsPanelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.detailsPanelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.detailsPanelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.detailsPanelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.detailsPanelEx.Style.GradientAngle = 90;
            this.detailsPanelEx.TabIndex = 6;
            this.detailsPanelEx.Text = "panelEx2";
            // 
            // detailsTextBoxX
            // 
            this.detailsTextBoxX.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.detailsTextBoxX.Border.Class = "TextBoxBorder";
            this.detailsTextBoxX.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.detailsTextBoxX.DisabledBackColor = System.Drawing.Color.White;
            this.detailsTextBoxX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsTextBoxX.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.detailsTextBoxX.ForeColor = System.Drawing.Color.Black;
            this.detailsTextBoxX.Location = new System.Drawing.Point(0, 29);
            this.detailsTextBoxX.Multiline = true;
            this.detailsTextBoxX.Name = "detailsTextBoxX";
            this.detailsTextBoxX.ReadOnly = true;
            this.detailsTextBoxX.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.detailsTextBoxX.Size = new System.Drawing.Size(928, 261);
            this.detailsTextBoxX.TabIndex = 0;
            // 
            // addtionalInfoPanel
            // 
            this.addtionalInfoPanel.Controls.Add(this.addtionalInfoButton);
            this.addtionalInfoPanel.Controls.Add(this.addtionalInfoLabel);
            this.addtionalInfoPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.addtionalInfoPanel.Location = new System.Drawing.Point(0, 0);
            this.addtionalInfoPanel.Name = "addtionalInfoPanel";
            this.addtionalInfoPanel.Size = new System.Drawing.Size(928, 29);
            this.addtionalInfoPanel.TabIndex = 1;
            this.addtionalInfoPanel.Visible = false;
            // 
            // addtionalInfoButton
            // 
            this.addtionalInfoButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.addtionalInfoButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.addtionalInfoButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.addtionalInfoButton.Location = new System.Drawing.Point(816, 3);
            this.addtionalInfoButton.Name = "addtionalInfoButton";
            this.addtionalInfoButton.Size = new System.Drawing.Size(100, 23);
            this.addtionalInfoButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.addtionalInfoButton.TabIndex = 1;
            this.addtionalInfoButton.Text = "buttonX2";
            this.addtionalInfoButton.Visible = false;
            this.addtionalInfoButton.Click += new System.EventHandler(this.addtionalInfoButton_Click);
            // 
            // addtionalInfoLabel
            // 
            this.addtionalInfoLabel.AutoSize = true;
            // 
            // 
            // 
            this.addtionalInfoLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.addtionalInfoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addtionalInfoLabel.Location = new System.Drawing.Point(6, 7);
            this.addtionalInfoLabel.Name = "addtionalInfoLabel";
            this.addtionalInfoLabel.Size = new System.Drawing.Size(41, 15);
            this.addtionalInfoLabel.TabIndex = 0;
            this.addtionalInfoLabel.Text = "labelX1";
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(170, 170, 170);
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.ForeColor = System.Drawing.Color.Black;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.Black;
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.White;
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.Empty;
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.White;
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point( 0, 120 );
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size( 928, 10 );
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 9;
            this.expandableSplitter1.TabStop = false;
            // 
            // bottomPanelEx
            // 
            this.bottomPanelEx.CanvasColor = System.Drawing.SystemColors.Control;
            this.bottomPanelEx.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bottomPanelEx.Controls.Add(this.mailSupportButtonX);
            this.bottomPanelEx.Controls.Add(this.ignoreErrorsFoxXSecsCheckBoxX);
            this.bottomPanelEx.Controls.Add(this.hideThisErrorCheckBoxX);
            this.bottomPanelEx.Controls.Add(this.okButtonX);
            this.bottomPanelEx.DisabledBackColor = System.Drawing.Color.Empty;
            this.bottomPanelEx.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanelEx.Location = new System.Drawing.Point( 0, 446 );
            this.bottomPanelEx.Name = "bottomPanelEx";
            this.bottomPanelEx.Size = new System.Drawing.Size( 928, 60 );
            // 
            // 
            // 
            this.bottomPanelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.bottomPanelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.bottomPanelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.bottomPanelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.bottomPanelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.bottomPanelEx.Style.GradientAngle = 90;
            this.bottomPanelEx.TabIndex = 8;
            // 
            // mailSupportButtonX
            // 
            this.mailSupportButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.mailSupportButtonX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mailSupportButtonX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.mailSupportButtonX.DialogResult = System.Windows.Forms.DialogResult.None;
            this.mailSupportButtonX.Image = global::Valtevel.Properties.Resources.Mail_32x32;
            this.mailSupportButtonX.Location = new System.Drawing.Point(713, 9);
            this.mailSupportButtonX.Name = "mailSupportButtonX";
            this.mailSupportButtonX.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.mailSupportButtonX.Size = new System.Drawing.Size(100, 42);
            this.mailSupportButtonX.TabIndex = 3;
            this.mailSupportButtonX.Text = "Support melden";
            this.mailSupportButtonX.Click += new System.EventHandler(this.mailSupportButtonX_Click);
            // 
            // ignoreErrorsFoxXSecsCheckBoxX
            // 
            // 
            // 
            // 
            this.ignoreErrorsFoxXSecsCheckBoxX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ignoreErrorsFoxXSecsCheckBoxX.Location = new System.Drawing.Point(7, 32);
            this.ignoreErrorsFoxXSecsCheckBoxX.Name = "ignoreErrorsFoxXSecsCheckBoxX";
            this.ignoreErrorsFoxXSecsCheckBoxX.Size = new System.Drawing.Size(292, 23);
            this.ignoreErrorsFoxXSecsCheckBoxX.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ignoreErrorsFoxXSecsCheckBoxX.TabIndex = 2;
            this.ignoreErrorsFoxXSecsCheckBoxX.Text = "Alle Fehler für die nächsten 60 Sekunden ignorieren";
            // 
            // hideThisErrorCheckBoxX
            // 
            // 
            // 
            // 
            this.hideThisErrorCheckBoxX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.hideThisErrorCheckBoxX.Location = new System.Drawing.Point(7, 7);
            this.hideThisErrorCheckBoxX.Name = "hideThisErrorCheckBoxX";
            this.hideThisErrorCheckBoxX.Size = new System.Drawing.Size(292, 23);
            this.hideThisErrorCheckBoxX.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.hideThisErrorCheckBoxX.TabIndex = 1;
            this.hideThisErrorCheckBoxX.Text = "Diesen Fehler nicht mehr anzeigen";
            // 
            // topPanelEx
            // 
            this.topPanelEx.CanvasColor = System.Drawing.SystemColors.Control;
            this.topPanelEx.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.topPanelEx.Controls.Add( this.panel2 );
            this.topPanelEx.Controls.Add( this.panel1 );
            this.topPanelEx.DisabledBackColor = System.Drawing.Color.Empty;
            this.topPanelEx.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanelEx.Location = new System.Drawing.Point( 0, 0 );
            this.topPanelEx.Name = "topPanelEx";
            this.topPanelEx.Size = new System.Drawing.Size( 928, 120 );
            // 
            // 
            // 
            this.topPanelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.topPanelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.topPanelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.topPanelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.topPanelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.topPanelEx.Style.GradientAngle = 90;
            this.topPanelEx.TabIndex = 7;
            // 
            // panel2
            // 
            this.panel2.Controls.Add( this.errorInfoLabelX );
            this.panel2.Controls.Add( this.errorMessageLabel );
            this.panel2.Controls.Add( this.infolabelX );
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point( 59, 0 );
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size( 869, 120 );
            this.panel2.TabIndex = 5;
            // 
            // errorInfoLabelX
            // 
            // 
            // 
            // 
            this.errorInfoLabelX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.errorInfoLabelX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorInfoLabelX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorInfoLabelX.Location = new System.Drawing.Point(0, 64);
            this.errorInfoLabelX.Name = "errorInfoLabelX";
            this.errorInfoLabelX.Size = new System.Drawing.Size( 869, 56 );
            this.errorInfoLabelX.TabIndex = 5;
            this.errorInfoLabelX.Text = "Error!";
            this.errorInfoLabelX.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.errorInfoLabelX.WordWrap = true;
            // 
            // errorMessageLabel
            // 
            // 
            // 
            // 
            this.errorMessageLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.errorMessageLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.errorMessageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorMessageLabel.Location = new System.Drawing.Point(0, 26);
            this.errorMessageLabel.Name = "errorMessageLabel";
            this.errorMessageLabel.PaddingTop = 5;
            this.errorMessageLabel.Size = new System.Drawing.Size( 869, 38 );
            this.errorMessageLabel.TabIndex = 4;
            this.errorMessageLabel.Text = "Error!";
            this.errorMessageLabel.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.errorMessageLabel.WordWrap = true;
            // 
            // infolabelX
            // 
            // 
            // 
            // 
            this.infolabelX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.infolabelX.Dock = System.Windows.Forms.DockStyle.Top;
            this.infolabelX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.infolabelX.Location = new System.Drawing.Point(0, 0);
            this.infolabelX.Name = "infolabelX";
            this.infolabelX.PaddingTop = 5;
            this.infolabelX.Size = new System.Drawing.Size( 869, 26 );
            this.infolabelX.TabIndex = 3;
            this.infolabelX.Text = "Info...";
            this.infolabelX.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.infolabelX.WordWrap = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add( this.reflectionImage1 );
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point( 0, 0 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 59, 120 );
            this.panel1.TabIndex = 4;
            // 
            // ErrorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 928, 506 );
            this.ControlBox = false;
            this.Controls.Add(this.mainPanelEx);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ErrorForm";
            this.Text = "Error";
            this.TopMost = true;
            this.mainPanelEx.ResumeLayout(false);
            this.expandablePanel1.ResumeLayout(false);
            this.detailsPanelEx.ResumeLayout(false);
            this.addtionalInfoPanel.ResumeLayout(false);
            this.addtionalInfoPanel.PerformLayout();
            this.bottomPanelEx.ResumeLayout(false);
            this.topPanelEx.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Closes the dialog through okButtonX_Click, which also applies both checkboxes.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX okButtonX;
        private DevComponents.DotNetBar.Controls.ReflectionImage reflectionImage1;
        private DevComponents.DotNetBar.PanelEx mainPanelEx;
        /// <summary>
        /// Its ExpandedChanging and ExpandedChanged handlers resize the form and toggle the text
        /// box. The constructor sets its initial state from the user's admin flag.
        /// </summary>
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel1;
        /// <summary>
        /// Its height is subtracted from the form height in the constructor to get the collapsed
        /// height.
        /// </summary>
        private DevComponents.DotNetBar.PanelEx detailsPanelEx;
        private DevComponents.DotNetBar.PanelEx topPanelEx;
        private DevComponents.DotNetBar.PanelEx bottomPanelEx;
        /// <summary>
        /// Read-only, multi-line, monospaced box that the Exception setter fills.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX detailsTextBoxX;
        /// <summary>
        /// Hidden together with expandablePanel1 when ShowError gets neither an exception nor
        /// details.
        /// </summary>
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Shows Error, and its text is the key stored in IgnoredExceptions.
        /// </summary>
        private DevComponents.DotNetBar.LabelX errorMessageLabel;
        private DevComponents.DotNetBar.LabelX infolabelX;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Shows ErrorInfo below the title.
        /// </summary>
        private DevComponents.DotNetBar.LabelX errorInfoLabelX;
        /// <summary>
        /// Row above the details text, hidden until GenerateAddtionalInfo finds something to offer.
        /// </summary>
        private System.Windows.Forms.Panel addtionalInfoPanel;
        private DevComponents.DotNetBar.ButtonX addtionalInfoButton;
        private DevComponents.DotNetBar.LabelX addtionalInfoLabel;
        /// <summary>
        /// Read in okButtonX_Click to add the title to IgnoredExceptions.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX hideThisErrorCheckBoxX;
        /// <summary>
        /// Read in okButtonX_Click to start the 60-second pause.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX ignoreErrorsFoxXSecsCheckBoxX;
        /// <summary>
        /// Runs mailSupportButtonX_Click. The constructor hides it when neither an e-mail client
        /// nor an internet connection is available.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX mailSupportButtonX;
    }
}
