/*
 * Records a keyboard shortcut as text in a read-only box. The button starts sampling, and each
 * KeyDown appends key names until a non-modifier key follows at least one of Alt, Shift or
 * Control. The IsSampling setter drives the mode changes: on entry it clears the shared key lists
 * and shows a prompt, and on exit it restores or blanks incomplete input before calling Save. Init
 * and Save load and store the text through a user property named by Type, Category and Identifier,
 * with DefaultShortcut as the fallback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Valtevel.Properties;
using System.Linq;

namespace Valtevel.Gui.Controls.Input
{
    public partial class ShortcutTextBox : UserControl
    {
        /// <summary>
        /// Gibt den Shortcut zurück oder legt diesen fest
        /// </summary>
        public string Shortcut { get => this.panTextBox.Text; set => this.panTextBox.Text = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<Keys> PressedKeys { get => PressedModifierKeys.Union(PressedVirtualKeys).ToList(); }

        [Category("UserProperties")]
        public string Type { get; set; }

        [Category("UserProperties")]
        public string Category { get; set; }

        [Category("UserProperties")]
        public string Identifier { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasUserProperties { get => !(string.IsNullOrWhiteSpace(this.Type) && string.IsNullOrWhiteSpace(this.Category)) || !(string.IsNullOrWhiteSpace(this.Identifier)); }
        public string DefaultShortcut { get; set; }
        private bool _IsSampling { get; set; }
        /// <summary>
        /// Text from before sampling began, restored when sampling ends with no key pressed.
        /// </summary>
        private string _LastShortcut { get; set; }
        /// <summary>
        /// Acts only when the value actually changes, so setting false twice does not save twice.
        /// </summary>
        private bool IsSampling
        {
            get
            {
                return this._IsSampling;
            }
            set
            {
                if (_IsSampling != value)
                {
                    this._IsSampling = value;
                    if (value)
                    {
                        this.panTextBox.BackColor = Color.White;
                        _LastShortcut = this.Shortcut;
                        this.PressedModifierKeys.Clear();
                        this.PressedVirtualKeys.Clear();
                        this.Shortcut = "Drücken Sie Ihren Shortcut";
                        this.panTextBox.SelectionStart = 0;
                        this.panTextBox.SelectionLength = 0;
                    }
                    else
                    {
                        this.panTextBox.BackColor = SystemColors.Control;
                        // If the prompt is still shown, no modifier was pressed, so the previous
                        // shortcut comes back.
                        if (Shortcut == "Drücken Sie Ihren Shortcut")
                        {
                            Shortcut = _LastShortcut;
                        }
                        else if (Shortcut.EndsWith("+"))
                        {
                            Shortcut = "";
                        }
                        // Runs on every exit from sampling, including the case where the old
                        // shortcut was restored.
                        Save();
                    }
                }
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<Keys> PressedModifierKeys { get; set; } = new List<Keys>();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<Keys> PressedVirtualKeys { get; set; } = new List<Keys>();

        /// <summary>
        /// The user32 HideCaret function hides the caret of the given window handle.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool HideCaret(IntPtr hWnd);


        public ShortcutTextBox()
        {
            InitializeComponent();
            // The focus handlers are attached here rather than in InitializeComponent.
            this.panTextBox.GotFocus += this.PanTextBox_GotFocus;
            this.panTextBox.LostFocus += this.PanTextBox_LostFocus;
        }

        private void PanTextBox_GotFocus(object sender, EventArgs e)
        {
            // Hides the caret each time the box gains focus, so no caret shows in the read-only
            // text.
            HideCaret(this.panTextBox.Handle);
        }

        private void PanTextBox_LostFocus(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Erstellt den Inhalt nach dem Laden
        /// </summary>
        public void Init()
        {
            if (this.HasUserProperties)
            {
                this.panTextBox.Text = Globals.User.GetOrCreateProperty(this.Type, this.Category, this.Identifier, null, false)?.Value ?? DefaultShortcut;
            }
        }

        /// <summary>
        /// Speichert die Eingabe
        /// </summary>
        public void Save()
        {
            if (this.HasUserProperties)
            {
                Globals.User.SetProperty(this.Type, this.Category, this.Identifier, this.panTextBox.Text);
            }
        }

        private void startShortcutSamplingButton_Click(object sender, EventArgs e)
        {
            if (IsSampling == false)
            {
                // Focus moves to the box before sampling starts, so its KeyDown events receive the
                // keys.
                this.panTextBox.Focus();
                this.IsSampling = true;
            }
            else
            {
                // A second click ends sampling through the same restore-or-clear rules.
                this.IsSampling = false;
            }
        }

        private void panTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.IsSampling)
            {
                var kc = new KeysConverter();

                // The first modifier of a sample clears the prompt text before any key names are
                // appended.
                if (!this.PressedKeys.Any() && (e.KeyCode == Keys.Menu || e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.ControlKey))
                {
                    this.Shortcut = "";
                }

                // The Contains check stops the repeated KeyDown events of a held modifier from
                // appending its name again.
                if ((e.KeyCode == Keys.Menu || e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.ControlKey) && !this.PressedKeys.Contains(e.KeyCode))
                {
                    this.Shortcut += kc.ConvertToString(e.KeyCode) + "+";
                    this.PressedModifierKeys.Add(e.KeyCode);
                }
                else if (PressedModifierKeys.Any() && !this.PressedKeys.Contains(e.KeyCode))
                {
                    this.Shortcut += kc.ConvertToString(e.KeyCode);
                    this.PressedVirtualKeys.Add(e.KeyCode);
                }
                // The first accepted non-modifier key ends the sample, which saves the text; the
                // lists are then cleared for the next sample.
                if (this.PressedVirtualKeys.Any())
                {
                    this.IsSampling = false;
                    this.PressedModifierKeys.Clear();
                    this.PressedVirtualKeys.Clear();
                }
            }
            // Every key is marked handled and suppressed, even outside sampling, so no keystroke
            // reaches the text box as input.
            e.Handled = true;
            e.SuppressKeyPress = true;
        }
    }
}
