/*
 * Shows a modal dialog that asks the user for one line of text and returns it. Each static factory
 * method creates a form and presets its text box with an initial text, a password character, an
 * autocomplete list or a position. It then calls GetStringValue and disposes the form afterwards.
 * GetStringValue sets the prompt, shows the dialog and turns its outcome into the return value,
 * while the button and key handlers decide how the dialog closes and empty the text box on cancel.
 * When a validation pattern is given and the entered text fails it, a warning appears and the same
 * form is shown again until the text passes or the user cancels.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Valtevel.Extensions;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace Valtevel.Gui.Forms.Input
{
    public class StringInputForm : Office2007Form
    {
        #region constructors

        /// <summary>
        /// Erstellt neues Eingabefenster.
        /// </summary>
        public StringInputForm() {
            InitializeComponent();
        }

        #endregion constructors

        #region static methods

        /// <summary>
        /// Gibt ein Eingabefenster zurück.
        /// </summary>
        /// <param name="info">Beschreibung des erwarteten Ergebnisses.</param>
        /// <param name="nullOnCancel">Abbruch geschehen?</param>
        /// <param name="showPasswordChars">Passwortzeichen.</param>
        /// <param name="validationRegex">Validierungsregex.</param>
        /// <param name="autoTrim">Führende und letzte Leerzeichen abschneiden.</param>
        public static string GetValue(string info, bool nullOnCancel = false, bool showPasswordChars = false, string validationRegex = null, string validationWarning = null, bool autoTrim = false)
        {
            // The form is disposed only after GetStringValue has returned, because the value is
            // read from its text box after the dialog has closed.
            StringInputForm o = new StringInputForm();
            string s = o.GetStringValue(info, nullOnCancel, showPasswordChars, validationRegex, validationWarning, autoTrim);
            o.Dispose();
            return s;
        }

        /// <summary>
        /// Gibt ein Eingabefenster für ein Passwort zurück.
        /// </summary>
        /// <param name="info">Beschreibung des erwarteten Ergebnisses.</param>
        /// <param name="pwChar">Passwortzeichen.</param>
        /// <param name="nullOnCancel">Abbruch geschehen?</param>
        public static string GetPassword(string info, char pwChar, bool nullOnCancel = false)
        {
            StringInputForm o = new StringInputForm() {
                StartPosition = FormStartPosition.CenterParent
            };
            // GetStringValue is called with showPasswordChars left false, so this fixed character,
            // not the system mask, hides the input.
            o.inputTextBoxX.PasswordChar = pwChar;
            string s = o.GetStringValue(info, nullOnCancel);
            o.Dispose();
            return s;
        }

        /// <summary>
        /// Gibt ein Eingabefenster zurück.
        /// </summary>
        /// <param name="info">Beschreibung des erwarteten Ergebnisses.</param>
        /// <param name="activeValue">Der aktuell im Textfeld zuersehende Wert.</param>
        /// <param name="textblocks">Liste der vorherigen eingaben.</param>
        /// <param name="location">Position des Fensters.</param>
        public static string GetValue(string info, string activeValue, List<string> textblocks, Point? location = null)
        {
            StringInputForm o = new StringInputForm();
            o.inputTextBoxX.Text = activeValue;
            if(location != null)
            {
                o.StartPosition = FormStartPosition.Manual;
                // Moves the given point left and up by half the form's width and height, so the
                // window is centred on it; integer division truncates, so a width of 529 gives an
                // offset of -264.
                o.Location = location.Value.Add(-o.Width / 2, -o.Height / 2);
            }
            if (textblocks != null)
            {
                // Suggestions come only from the given list; an empty list turns autocomplete on
                // with nothing to suggest, while null leaves it off.
                o.inputTextBoxX.AutoCompleteMode = AutoCompleteMode.Suggest;
                o.inputTextBoxX.AutoCompleteSource = AutoCompleteSource.CustomSource;
                o.inputTextBoxX.AutoCompleteCustomSource = new AutoCompleteStringCollection();
                o.inputTextBoxX.AutoCompleteCustomSource.AddRange(textblocks.ToArray());
            }
            // This overload always passes nullOnCancel as true, so a cancelled dialog yields null
            // here.
            string s = o.GetStringValue(info, true);
            o.Dispose();
            return s;
        }

        /// <summary>
        /// Gibt ein Eingabefenster zurück.
        /// </summary>
        /// <param name="info">Beschreibung des erwarteten Ergebnisses.</param>
        /// <param name="activeValue">Der aktuell im Textfeld zuersehende Wert.</param>
        /// <param name="nullOnCancel">Abbruch geschehen?</param>
        /// <param name="location">Position des Fensters.</param>
        public static string GetValue(string info, string activeValue, bool nullOnCancel = false, Point? location = null)
        {
            StringInputForm o = new StringInputForm();
            o.inputTextBoxX.Text = activeValue;
            if (location != null)
            {
                o.StartPosition = FormStartPosition.Manual;
                o.Location = location.Value.Add(-o.Width / 2, -o.Height / 2);
            }
            string s = o.GetStringValue(info, nullOnCancel);
            o.Dispose();
            return s;
        }

        #endregion;

        #region members

        /// <summary>
        /// Gibt den Wert des Eingabefensters.
        /// </summary>
        public string Value
        {
            // Reads the text box directly, so it returns whatever the handlers left there,
            // including the empty string after a cancel.
            get
            {
                return inputTextBoxX.Text;
            }
            set
            {
                inputTextBoxX.Text = value;
            }
        }

        /// <summary>
        /// Ändert die Beschreibung des Eingabefensters.
        /// </summary>
        public string InfoText
        {
            set {
                infoLabelX.Text = value;
            }
        }

        #endregion members

        #region events

        /// <summary>
        /// OK-Button angeklickt.
        /// </summary>
        private void okButtonX_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close makes ShowDialog return OK; pressing Enter in the
            // text box does the same.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Abbruch-Button angeklickt.
        /// </summary>
        private void cancelButtonX_Click(object sender, EventArgs e)
        {
            // Emptying the box means a cancel without nullOnCancel returns an empty string instead
            // of the typed text; the designer's Cancel DialogResult on this button makes
            // ShowDialog report Cancel.
            inputTextBoxX.Text = "";
            Close();
        }

        /// <summary>
        /// Tastenereignis im Eingabefeld.
        /// </summary>
        private void inputTextBoxX_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter and Escape mirror the OK and Cancel buttons; any other key is left to the text
            // box.
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    DialogResult = DialogResult.OK;
                    Close();
                    break;

                // Closing a modal dialog whose DialogResult is still unset makes ShowDialog return
                // Cancel, which GetStringValue checks.
                case Keys.Escape:
                    inputTextBoxX.Text = "";
                    Close();
                    break;
            }
        }

        #endregion events

        #region private methods

        /// <summary>
        /// Zeigt das Eingabefenster an und gibt den eingegebenen Wert zurück.
        /// </summary>
        public string GetStringValue(string info, bool nullOnCancel = false, bool showPasswordChars = false, string validationRegex = null, string regexWarning = null, bool autoTrim = false)
        {
            InfoText = info;
            string ret = "";
            inputTextBoxX.UseSystemPasswordChar = showPasswordChars;
            // With nullOnCancel false, a cancelled dialog still reaches the else branch and
            // returns the emptied text.
            if(ShowDialog() == DialogResult.Cancel && nullOnCancel)
            {
                ret = null;
            }
            else
            {
                ret = autoTrim ? Value?.Trim() : Value;
                // Validation is skipped on cancel, when no pattern is given, and for empty or
                // whitespace-only text, so a blank entry always passes; with the pattern ^[0-9]+$
                // the input 12a fails and 42 passes.
                if (DialogResult != DialogResult.Cancel && validationRegex != null && !string.IsNullOrWhiteSpace(ret) && !Regex.IsMatch(ret, validationRegex))
                {
                    Globals.Warn(regexWarning ?? "Ihr Text beinhaltet nicht erlaubte Zeichen.", false);
                    // Shows the same form again with the rejected text still in the box; each
                    // rejection adds one nested call, and the inner call's result becomes this
                    // call's result.
                    ret = GetStringValue(info, nullOnCancel, showPasswordChars, validationRegex, regexWarning, autoTrim);
                }
            }
            return ret;
        }

        #endregion private methods

        #region dispose/designer code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // In the designer code components is never assigned, so only base.Dispose, which also
            // disposes the child controls, does work here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StringInputForm));
            this.panelEx = new DevComponents.DotNetBar.PanelEx();
            this.cancelButtonX = new DevComponents.DotNetBar.ButtonX();
            this.okButtonX = new DevComponents.DotNetBar.ButtonX();
            this.inputTextBoxX = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.infoLabelX = new DevComponents.DotNetBar.LabelX();
            this.panelEx.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx
            // 
            this.panelEx.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx.Controls.Add(this.cancelButtonX);
            this.panelEx.Controls.Add(this.okButtonX);
            this.panelEx.Controls.Add(this.inputTextBoxX);
            this.panelEx.Controls.Add(this.infoLabelX);
            this.panelEx.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx.Location = new System.Drawing.Point(0, 0);
            this.panelEx.Name = "panelEx";
            this.panelEx.Size = new System.Drawing.Size(513, 126);
            this.panelEx.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelEx.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx.Style.GradientAngle = 90;
            this.panelEx.TabIndex = 0;
            // 
            // cancelButtonX
            // 
            this.cancelButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.cancelButtonX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButtonX.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.cancelButtonX.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButtonX.Image = global::Valtevel.Properties.Resources.Clear_16x16;
            this.cancelButtonX.Location = new System.Drawing.Point(419, 91);
            this.cancelButtonX.Name = "cancelButtonX";
            this.cancelButtonX.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.cancelButtonX.Size = new System.Drawing.Size(82, 26);
            this.cancelButtonX.TabIndex = 3;
            this.cancelButtonX.Text = "Abbruch";
            this.cancelButtonX.Click += new System.EventHandler(this.cancelButtonX_Click);
            // 
            // okButtonX
            // 
            this.okButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.okButtonX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButtonX.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButtonX.HoverImage = global::Valtevel.Properties.Resources.Check_16x16;
            this.okButtonX.Image = global::Valtevel.Properties.Resources.Check_White_16x16;
            this.okButtonX.Location = new System.Drawing.Point(325, 91);
            this.okButtonX.Name = "okButtonX";
            this.okButtonX.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.okButtonX.Size = new System.Drawing.Size(88, 26);
            this.okButtonX.TabIndex = 2;
            this.okButtonX.Text = "OK";
            this.okButtonX.Click += new System.EventHandler(this.okButtonX_Click);
            // 
            // inputTextBoxX
            // 
            this.inputTextBoxX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.inputTextBoxX.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.inputTextBoxX.Border.Class = "TextBoxBorder";
            this.inputTextBoxX.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inputTextBoxX.DisabledBackColor = System.Drawing.Color.White;
            this.inputTextBoxX.ForeColor = System.Drawing.Color.Black;
            this.inputTextBoxX.Location = new System.Drawing.Point(10, 65);
            this.inputTextBoxX.Name = "inputTextBoxX";
            this.inputTextBoxX.Size = new System.Drawing.Size(491, 20);
            this.inputTextBoxX.TabIndex = 1;
            this.inputTextBoxX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.inputTextBoxX_KeyDown);
            // 
            // infoLabelX
            // 
            this.infoLabelX.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.infoLabelX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.infoLabelX.Location = new System.Drawing.Point(12, 12);
            this.infoLabelX.Name = "infoLabelX";
            this.infoLabelX.Size = new System.Drawing.Size(489, 47);
            this.infoLabelX.TabIndex = 0;
            this.infoLabelX.Text = "Eingabe:";
            this.infoLabelX.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.infoLabelX.WordWrap = true;
            // 
            // StringInputForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 126);
            this.Controls.Add(this.panelEx);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "StringInputForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Texteingabe";
            this.panelEx.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code

        /// <summary>
        /// Controls created in InitializeComponent; the static factory methods write to
        /// inputTextBoxX directly before the dialog is shown.
        /// </summary>
        private PanelEx panelEx;
        private LabelX infoLabelX;
        private ButtonX okButtonX;
        private DevComponents.DotNetBar.Controls.TextBoxX inputTextBoxX;
        private ButtonX cancelButtonX;

        #endregion dispose/designer code
    }
}
