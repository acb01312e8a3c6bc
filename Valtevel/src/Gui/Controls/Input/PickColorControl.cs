/*
 * Holds one nullable color and shows it at once as RGB, HSV, HSL, CMYK, hex and CSS text, over a
 * checkered preview, next to a grid of clickable swatches. Every input path ends by assigning
 * SelectedColor, whose setter redraws the boxes and then raises SelectedColorChanged. Those paths
 * are typing in a row, the system color dialog, the screen eyedropper through
 * ColorPickerForm.Pick, and a swatch click. Keyboard focus keeps the two directions apart: a row's
 * TextChanged handler converts only while one of its boxes is focused, and the refresh leaves a
 * focused HSV, HSL or CMYK row untouched. Invalid text turns its row red instead of changing the
 * color, and the constructor must create the controls before it moves the preview and builds the
 * swatches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Valtevel.Extensions;
using Valtevel.Gui.Forms.Input;
using Valtevel.Tools;
using Color = System.Drawing.Color;
using Panel = System.Windows.Forms.Panel;
using PictureBox = System.Windows.Forms.PictureBox;
using System.Text.RegularExpressions;

namespace Valtevel.Gui.Controls.Input
{
    /// <summary>
    /// Color editor with RGB, HSV, HSL, CMYK and hex text boxes, CSS strings, a preview over a
    /// checkered background and a grid of swatches. SelectedColor is the one source of truth: every
    /// change sets it, and its setter rewrites the boxes from it.
    /// </summary>
    public class PickColorControl : UserControl
    {
        #region Variables
        /// <summary>
        /// Color currently selected
        /// </summary>
        private Color? _SelectedColor;
        /// <summary>
        /// SelectedColorChanged Event passing on the event
        /// </summary>
        /// <param name="sender">UserControl</param>
        /// <param name="e">EventArgs</param>
        private EventHandler _SelectedColorChanged;

        /// <summary>
        /// Eyedropper button; its Click handler assigns the result of ColorPickerForm.Pick to
        /// SelectedColor, the same call PickColorFromScreen makes.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX pickColorButton;
        /// <summary>
        /// Opens a ColorDialog seeded with the preview's current BackColor.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX chooseColorButton;
        private Label label27;
        /// <summary>
        /// Read-only; written only by RefreshColorTextBoxes and HslColorTextBoxChanged with an
        /// hsl() or hsla() string, and copied by copyHslCssButton.
        /// </summary>
        private TextBox cssHslTextBox;
        /// <summary>
        /// Read-only; holds the rgb() or rgba() string written by RefreshColorTextBoxes and copied
        /// by copyRgbCssButton.
        /// </summary>
        private TextBox cssRgbTextBox;
        private Label label26;
        /// <summary>
        /// The four CMYK boxes share cmykColorTextBox_TextChanged and take whole percentages
        /// 0..100; the CMYK row has no alpha box of its own.
        /// </summary>
        private TextBox cmykKeyTextBox;
        private TextBox cmykYellowTextBox;
        private TextBox cmykMagentaTextBox;
        /// <summary>
        /// The three HSL boxes share hslTextBox_TextChanged; hue is in whole degrees, saturation
        /// and lightness in whole percent.
        /// </summary>
        private TextBox hslLightnessTextBox;
        private TextBox hslSaturationTextBox;
        private TextBox hslHueTextBox;
        private Label label25;
        /// <summary>
        /// The three RGB boxes share rgbColorTextBox_TextChanged and take whole channel values
        /// 0..255.
        /// </summary>
        private TextBox rgbBColorTextBox;
        private TextBox rgbGColorTextBox;
        private TextBox rgbRColorTextBox;
        private Label label24;
        /// <summary>
        /// The three HSV boxes share hsvTextBox_TextChanged; hue is in whole degrees, saturation
        /// and value in whole percent.
        /// </summary>
        private TextBox hsvValueTextBox;
        private TextBox hsvSaturationTextBox;
        private Label label23;
        private Label label22;
        private Label label21;
        private TextBox cmykCyanTextBox;
        private TextBox hsvHueTextBox;
        /// <summary>
        /// Shows '#', the ToHex digits and, for a transparent color, two more alpha digits; typed
        /// input is also accepted without the '#'.
        /// </summary>
        private TextBox hexColorTextBox;
        /// <summary>
        /// Its BackColor is the visible color sample; after the constructor it is a child of the
        /// checkered box, not of colorPreviewPanel.
        /// </summary>
        private PictureBox colorDisplayPictureBox;
        /// <summary>
        /// Carries the checkered BackgroundImage loaded from the resources, which shows through a
        /// sample whose alpha is below 255.
        /// </summary>
        private PictureBox transparentBackgroundPictureBox;
        /// <summary>
        /// Alpha as a raw channel value 0..255, the same scale Color.A uses.
        /// </summary>
        private TextBox rgbTransparencyTextBox;
        /// <summary>
        /// Alpha in whole percent 0..100, converted to and from 0..255 with rounding away from
        /// zero.
        /// </summary>
        private TextBox hsvTransparencyTextBox;
        /// <summary>
        /// Same percentage scale and conversion as the HSV transparency box.
        /// </summary>
        private TextBox hslTransparencyTextBox;
        /// <summary>
        /// Disabled box placed in the alpha column of the CMYK row, which has no alpha input.
        /// </summary>
        private TextBox textBox1;
        private DevComponents.DotNetBar.ButtonX copyRgbCssButton;
        private DevComponents.DotNetBar.ButtonX copyHslCssButton;
        /// <summary>
        /// Docked Fill; holds the checkered box and is toggled by ShowColorPreview.
        /// </summary>
        private Panel colorPreviewPanel;
        /// <summary>
        /// Docked Left and 308 px wide; holds every value box, both CSS boxes and all buttons, and
        /// is toggled by ShowColorValues.
        /// </summary>
        private Panel colorValuePanel;
        /// <summary>
        /// Docked Right with AutoScroll; receives the swatch panels from GeneratePredefinedColors,
        /// which also sets its width.
        /// </summary>
        private Panel predefinedColorsPanel;
        private DevComponents.DotNetBar.ButtonX copyHexButton;
        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
        #region Constructor        

        /// <summary>
        /// Order matters: the panels and picture boxes exist only after InitializeComponent, and
        /// the swatches are added to predefinedColorsPanel created there.
        /// </summary>
        public PickColorControl()
        {
            // Creates, places and wires every child control; all control fields stay null until it
            // returns.
            InitializeComponent();
            // The preview box is moved into the checkered picture box. Windows Forms paints a
            // transparent or semi-transparent BackColor by drawing the parent's background first,
            // so the color now blends over the checkered image. Left in colorPreviewPanel, it
            // would blend over the plain panel instead.
            transparentBackgroundPictureBox.Controls.Add(this.colorDisplayPictureBox);
            // After the move, Location is relative to the checkered box. The box is also docked
            // Fill, so it covers the whole checkered area.
            colorDisplayPictureBox.Location = new Point(0, 0);
            // Only the swatches are built here; SelectedColor stays null, so the value boxes and
            // the preview keep their designer state until the first assignment.
            GeneratePredefinedColors();
        }
        #endregion
        #region Properties
        /// <summary>
        /// Null means no selection; the text boxes follow only non-null values.
        /// </summary>
        public Color? SelectedColor
        {
            // Returns null until the first assignment, since the control sets no initial color.
            get => _SelectedColor;
            set
            {
                // Stored first because RefreshColorTextBoxes reads the color back through this
                // property.
                _SelectedColor = value;
                // The refresh runs before the event, so subscribers already find the boxes
                // updated.
                RefreshColorTextBoxes();
                // The event is raised on every assignment, even when the value is unchanged or
                // null. Assigning null leaves every box showing the previous color, because the
                // refresh does nothing for null.
                _SelectedColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Event triggered when SelectedColor changed
        /// </summary>
        public event EventHandler SelectedColorChanged
        {
            // Handlers are kept in the private delegate, which the SelectedColor setter invokes in
            // the order they were added.
            add => _SelectedColorChanged += value;
            // Removing a handler that was never added leaves the delegate unchanged.
            remove => _SelectedColorChanged -= value;
        }

        /// <summary>
        /// Shows or hides the whole value panel, including the palette and eyedropper buttons.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowColorValues
        {
            // Control.Visible reports effective visibility, so this getter returns false while the
            // control or one of its parents is hidden, even right after setting true.
            get => colorValuePanel.Visible;
            set => colorValuePanel.Visible = value;
        }

        /// <summary>
        /// DefaultValue only tells the designer which value needs no serialization; the panel is
        /// already visible after InitializeComponent.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowColorPreview
        {
            // The preview's BackColor keeps updating while the panel is hidden, so showing it
            // again shows the current color.
            get => colorPreviewPanel.Visible;
            set => colorPreviewPanel.Visible = value;
        }

        /// <summary>
        /// When the swatch panel is hidden, the preview, docked Fill, takes its space.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowPredefinedColors
        {
            // Hiding the swatches leaves the panels and their Click handlers in place; they only
            // stop being reachable by the user.
            get => predefinedColorsPanel.Visible;
            set => predefinedColorsPanel.Visible = value;
        }
        #endregion
        #region Methods
        #region Validation

        /// <summary>
        /// Validates if entry can be used in Hsv
        /// </summary>
        /// <param name="hue"></param>
        /// <param name="saturation"></param>
        /// <param name="value"></param>
        private bool ValidateHsv(string hue, string saturation, string value)
        {
            // Also used for HSL. Hue is 0..360 degrees, the other two are percentages 0..100.
            // int.TryParse rejects empty text and decimals, so "12.5" is invalid.
            return int.TryParse(hue, out int h) &&
                   int.TryParse(saturation, out int s) &&
                   int.TryParse(value, out int v) &&
                   h >= 0 && h <= 360 &&
                   s >= 0 && s <= 100 &&
                   v >= 0 && v <= 100;
        }
        /// <summary>
        /// Validates if entry can be used as HexColor
        /// </summary>
        /// <param name="hexColor"></param>
        private bool ValidateHexColor(string hexColor)
        {
            // Accepts an optional '#' followed by exactly 6 or 8 hex digits. Both patterns are
            // anchored, so three-digit shorthand, spaces and any other length are rejected.
            return new Regex(@"^#?([a-fA-F0-9]{6})$").IsMatch(hexColor) ||
                   new Regex(@"^#?([a-fA-F0-9]{8})$").IsMatch(hexColor);
        }
        /// <summary>
        /// Validates if entry can be used for Rgb
        /// </summary>
        /// <param name="red"></param>
        /// <param name="green"></param>
        /// <param name="blue"></param>
        private bool ValidateRgb(string red, string green, string blue)
        {
            // Channels must be 0..255. Checking this first means the int.Parse and Color.FromArgb
            // calls in RgbColorTextBoxChanged cannot throw.
            return int.TryParse(red, out int r) &&
                   int.TryParse(green, out int g) &&
                   int.TryParse(blue, out int b) &&
                   r >= 0 && r <= 255 &&
                   g >= 0 && g <= 255 &&
                   b >= 0 && b <= 255;
        }
        /// <summary>
        /// Validates if entry can be used as Cmyk Color
        /// </summary>
        /// <param name="cyan"></param>
        /// <param name="magenta"></param>
        /// <param name="yellow"></param>
        /// <param name="key"></param>
        private bool ValidateCmyk(string cyan, string magenta, string yellow, string key)
        {
            // Each CMYK channel must be a whole percent 0..100; empty text or decimals fail, so
            // the int.Parse calls in CmykColorTextBoxChanged cannot throw.
            return int.TryParse(cyan, out int c) &&
                   int.TryParse(magenta, out int m) &&
                   int.TryParse(yellow, out int y) &&
                   int.TryParse(key, out int k) &&
                   c >= 0 && c <= 100 &&
                   m >= 0 && m <= 100 &&
                   y >= 0 && y <= 100 &&
                   k >= 0 && k <= 100;
        }
        /// <summary>
        /// Validates if entry can be used as Alpha value
        /// </summary>
        /// <param name="alpha"></param>
        private bool ValidateRgbAlpha(string alpha)
        {
            // In the RGB row, alpha is the raw channel value 0..255.
            return int.TryParse(alpha, out int a) &&
                   a >= 0 && a <= 255;
        }
        /// <summary>
        /// Validates if entry can be used as Alpha value
        /// </summary>
        /// <param name="alpha"></param>
        private bool ValidateHsvAlpha(string alpha)
        {
            // Used for the HSV and HSL rows, where alpha is entered as a percentage 0..100.
            return int.TryParse(alpha, out int a) && 
                   a >= 0 && a <= 100;
        }

        #endregion
        #region TextBox Changed
        /// <summary>
        /// Refreshes color textboxes according to current color
        /// </summary>
        private void RefreshColorTextBoxes()
        {
            // For null, nothing is touched: the preview, value boxes, CSS strings and red markings
            // all keep their previous state.
            if (this.SelectedColor != null)
            {
                // Decides between the alpha branch, which also fills the transparency boxes and
                // writes hex with alpha, rgba() and hsla(), and the opaque branch.
                var hasAlpha = false;
                // The null case was excluded just above, so Value cannot throw here.
                var color = this.SelectedColor.Value;

                // Clears any red marking on the transparency boxes, since they are about to show
                // values taken from a valid color.
                this.rgbTransparencyTextBox.ForeColor = SystemColors.WindowText;
                this.hsvTransparencyTextBox.ForeColor = SystemColors.WindowText;
                this.hslTransparencyTextBox.ForeColor = SystemColors.WindowText;
                // A color counts as transparent only when A is below 255. For an opaque color, the
                // transparency boxes stay empty while all three are empty. Once any of them holds
                // text, they are reset to full opacity.
                if (color.A != 255)
                {
                    // A = 128, or even A = 0 for a fully transparent color, takes the alpha
                    // branch.
                    hasAlpha = true;
                }
                else if (this.rgbTransparencyTextBox.Text != "" || this.hsvTransparencyTextBox.Text != "" || this.hslTransparencyTextBox.Text != "")
                {
                    // Example: alpha set to 128, then an RGB entry builds Color.FromArgb(r, g, b),
                    // which is opaque, so these boxes jump back to 255, 100 and 100.
                    this.rgbTransparencyTextBox.Text = "255";
                    this.hsvTransparencyTextBox.Text = "100";
                    this.hslTransparencyTextBox.Text = "100";
                }

                // Alpha branch: every row is refreshed and the transparency boxes show A.
                if (hasAlpha)
                {
                    // A BackColor with A below 255 is drawn over the checkered parent, so the
                    // sample looks partly see-through.
                    this.colorDisplayPictureBox.BackColor = color;
                    // The RGB row and its alpha box are written without any focus check, even
                    // while the user is typing in them.
                    this.rgbRColorTextBox.Text = color.R.ToString();
                    this.rgbGColorTextBox.Text = color.G.ToString();
                    this.rgbBColorTextBox.Text = color.B.ToString();
                    // Raw 0..255 value, the same range ValidateRgbAlpha accepts.
                    this.rgbTransparencyTextBox.Text = color.A.ToString();
                    // Boxes of the group the user is typing in are not rewritten. Otherwise the
                    // entry would be replaced mid-edit by values recomputed from the rounded RGB
                    // color.
                    if (!this.hsvHueTextBox.Focused && !this.hsvSaturationTextBox.Focused && !this.hsvValueTextBox.Focused &&
                        !this.hsvTransparencyTextBox.Focused)
                    {
                        // GetHue returns degrees from 0 up to 360, so rounding can give 360 (e.g.
                        // from 359.6), which ValidateHsv still accepts.
                        this.hsvHueTextBox.Text = Math.Round(color.GetHue(), MidpointRounding.AwayFromZero).ToString();
                        // Extension methods supply HSV saturation and value; their ToString output
                        // goes in unchanged, while hue is rounded here.
                        this.hsvSaturationTextBox.Text = color.GetHsvSaturation().ToString();
                        this.hsvValueTextBox.Text = color.GetHsvValue().ToString();
                        // Alpha as a percentage: A = 128 gives 128 / 255 * 100 = 50.2, shown as
                        // 50. The handlers convert back with 50 * 255 / 100 = 127.5, rounded away
                        // from zero to 128.
                        this.hsvTransparencyTextBox.Text = Math.Round((float) color.A / 255 * 100, MidpointRounding.AwayFromZero).ToString();
                    }
                    // This guard leaves out the HSL transparency box, so typing there still
                    // rewrites it: 50 gives A = 128, and 128 / 255 * 100 = 50.2 rounds back to 50.
                    if (!this.hslHueTextBox.Focused && !this.hslSaturationTextBox.Focused && !this.hslLightnessTextBox.Focused)
                    {
                        // HSV and HSL share the same hue from GetHue, so both rows show the same
                        // degrees.
                        this.hslHueTextBox.Text = Math.Round(color.GetHue(), MidpointRounding.AwayFromZero).ToString();
                        // GetSaturation and GetBrightness of System.Drawing.Color are HSL
                        // saturation and lightness in 0..1, scaled here to percent. Pure red (255,
                        // 0, 0) gives hue 0, 100 % and 50 %.
                        this.hslSaturationTextBox.Text = Math.Round(color.GetSaturation() * 100, MidpointRounding.AwayFromZero).ToString();
                        // Pure white (255, 255, 255) gives lightness 100 and saturation 0.
                        this.hslLightnessTextBox.Text = Math.Round(color.GetBrightness() * 100, MidpointRounding.AwayFromZero).ToString();
                        // Same percentage formula as the HSV transparency box, so both rows always
                        // show the same alpha.
                        this.hslTransparencyTextBox.Text = Math.Round((float) color.A / 255 * 100, MidpointRounding.AwayFromZero).ToString();
                        // CSS alpha is A / 255 to two decimal places: A = 128 gives 0.50196,
                        // written as 0.5.
                        this.cssHslTextBox.Text =
                            $"hsla({Math.Round(color.GetHue(), MidpointRounding.AwayFromZero)}, {Math.Round(color.GetSaturation() * 100, MidpointRounding.AwayFromZero)}%, {Math.Round(color.GetBrightness() * 100, MidpointRounding.AwayFromZero)}%, {Math.Round((float) color.A / 255, 2, MidpointRounding.AwayFromZero).ToString(CultureInfo.InvariantCulture)});";
                    }
                    // CMYK ignores alpha; the same four values are written in both branches.
                    if (!this.cmykCyanTextBox.Focused && !this.cmykMagentaTextBox.Focused && !this.cmykYellowTextBox.Focused && !this.cmykKeyTextBox.Focused)
                    {
                        // Extension methods compute the CMYK percentages; no rounding is applied
                        // here.
                        this.cmykCyanTextBox.Text = color.GetCmykCyan().ToString();
                        this.cmykMagentaTextBox.Text = color.GetCmykMagenta().ToString();
                        this.cmykYellowTextBox.Text = color.GetCmykYellow().ToString();
                        this.cmykKeyTextBox.Text = color.GetCmykKey().ToString();
                    }

                    // Alpha is appended after the ToHex output as two uppercase hex digits, e.g. A
                    // = 128 adds "80".
                    this.hexColorTextBox.Text = "#" + color.ToHex() + color.A.ToString("X2");
                    // InvariantCulture keeps the decimal point as '.', so the CSS alpha reads e.g.
                    // 0.25 for A = 64 under any system culture.
                    cssRgbTextBox.Text =
                        $"rgba({color.R}, {color.G}, {color.B}, {Math.Round((float) color.A / 255, 2, MidpointRounding.AwayFromZero).ToString(CultureInfo.InvariantCulture)});";
                }
                else
                {
                    // Opaque branch: the same steps minus the transparency boxes, which either
                    // stayed empty or were set to full opacity above.
                    this.colorDisplayPictureBox.BackColor = color;
                    this.rgbRColorTextBox.Text = color.R.ToString();
                    this.rgbGColorTextBox.Text = color.G.ToString();
                    this.rgbBColorTextBox.Text = color.B.ToString();
                    // This guard has no transparency box; in this branch that box is either empty
                    // or already shows 100.
                    if (!hsvHueTextBox.Focused && !this.hsvSaturationTextBox.Focused && !this.hsvValueTextBox.Focused)
                    {
                        this.hsvHueTextBox.Text = Math.Round(color.GetHue(), MidpointRounding.AwayFromZero).ToString();
                        this.hsvSaturationTextBox.Text = color.GetHsvSaturation().ToString();
                        this.hsvValueTextBox.Text = color.GetHsvValue().ToString();
                    }
                    if (!this.hslHueTextBox.Focused && !this.hslSaturationTextBox.Focused && !this.hslLightnessTextBox.Focused)
                    {
                        this.hslHueTextBox.Text = Math.Round(color.GetHue(), MidpointRounding.AwayFromZero).ToString();
                        this.hslSaturationTextBox.Text = Math.Round(color.GetSaturation() * 100, MidpointRounding.AwayFromZero).ToString();
                        this.hslLightnessTextBox.Text = Math.Round(color.GetBrightness() * 100, MidpointRounding.AwayFromZero).ToString();
                        // The hsl() form is used only for opaque colors; the alpha branch writes
                        // hsla() instead.
                        this.cssHslTextBox.Text =
                            $"hsl({(int) Math.Round(color.GetHue(), MidpointRounding.AwayFromZero)}, {(int) Math.Round(color.GetSaturation() * 100, MidpointRounding.AwayFromZero)}%, {(int) Math.Round(color.GetBrightness() * 100, MidpointRounding.AwayFromZero)}%);";
                    }
                    // Same four values as in the alpha branch, under the same focus rule.
                    if (!this.cmykCyanTextBox.Focused && !this.cmykMagentaTextBox.Focused && !this.cmykYellowTextBox.Focused && !this.cmykKeyTextBox.Focused)
                    {
                        this.cmykCyanTextBox.Text = color.GetCmykCyan().ToString();
                        this.cmykMagentaTextBox.Text = color.GetCmykMagenta().ToString();
                        this.cmykYellowTextBox.Text = color.GetCmykYellow().ToString();
                        this.cmykKeyTextBox.Text = color.GetCmykKey().ToString();
                    }
                    // Opaque colors get no alpha digits, so the box holds only "#" and the ToHex
                    // output.
                    this.hexColorTextBox.Text = "#" + color.ToHex();
                    // Example: pure red gives rgb(255, 0, 0); a transparent color gets rgba() from
                    // the branch above instead.
                    cssRgbTextBox.Text = $"rgb({color.R}, {color.G}, {color.B});";
                }
            }
        }
        /// <summary>
        /// Changes the FontColor of all TextBoxes containing Color Values
        /// </summary>
        /// <param name="color"></param>
        private void SetTextBoxFontColor(Color color)
        {
            // Covers the fourteen value boxes of RGB, HSV, HSL, CMYK and hex; the three
            // transparency boxes are reset in RefreshColorTextBoxes, and the CSS boxes are not
            // touched.
            this.rgbRColorTextBox.ForeColor = color;
            this.rgbGColorTextBox.ForeColor = color;
            this.rgbBColorTextBox.ForeColor = color;
            this.hsvHueTextBox.ForeColor = color;
            this.hsvSaturationTextBox.ForeColor = color;
            this.hsvValueTextBox.ForeColor = color;
            this.hslHueTextBox.ForeColor = color;
            this.hslSaturationTextBox.ForeColor = color;
            this.hslLightnessTextBox.ForeColor = color;
            this.cmykCyanTextBox.ForeColor = color;
            this.cmykMagentaTextBox.ForeColor = color;
            this.cmykYellowTextBox.ForeColor = color;
            this.cmykKeyTextBox.ForeColor = color;
            this.hexColorTextBox.ForeColor = color;
        }
        /// <summary>
        /// Validation for RgbColorTextboxes
        /// </summary>
        private void RgbColorTextBoxChanged()
        {
            // Validation
            if (this.ValidateRgb(this.rgbRColorTextBox.Text, rgbGColorTextBox.Text, rgbBColorTextBox.Text))
            {
                // A valid entry clears the red marking of every value box, since the refresh then
                // fills them all from the same color.
                this.SetTextBoxFontColor(SystemColors.WindowText);
                // Set color
                this.SelectedColor = Color.FromArgb(int.Parse(this.rgbRColorTextBox.Text), int.Parse(this.rgbGColorTextBox.Text),
                    int.Parse(this.rgbBColorTextBox.Text));
            }
            else
            {
                // Red marking waits until all three boxes are non-empty, so a box cleared while
                // typing is not flagged. A marking already set stays until a valid entry.
                if (this.rgbRColorTextBox.Text != "" && this.rgbGColorTextBox.Text != "" && this.rgbBColorTextBox.Text != "")
                {
                    // Only this row turns red; the other rows and SelectedColor keep the last
                    // valid color, e.g. after typing 300 into R.
                    this.rgbRColorTextBox.ForeColor = Color.Red;
                    this.rgbGColorTextBox.ForeColor = Color.Red;
                    this.rgbBColorTextBox.ForeColor = Color.Red;
                }
            }
        }
        /// <summary>
        /// Validation for HsvColortextboxes
        /// </summary>
        private void HsvColorTextBoxChanged()
        {
            // Validation
            if (this.ValidateHsv(this.hsvHueTextBox.Text, this.hsvSaturationTextBox.Text, this.hsvValueTextBox.Text))
            {
                // The validated hue may be anywhere in 0..360, so HsvToRgb receives 360 as well as
                // 0; saturation and value arrive as whole percent.
                this.SetTextBoxFontColor(SystemColors.WindowText);
                // Set color
                this.SelectedColor = ExtendedColor.HsvToRgb(int.Parse(this.hsvHueTextBox.Text), int.Parse(this.hsvSaturationTextBox.Text),
                    int.Parse(this.hsvValueTextBox.Text));
            }
            else
            {
                // Same rule as RGB: all three boxes must be non-empty before they are marked.
                if (this.hsvHueTextBox.Text != "" && this.hsvSaturationTextBox.Text != "" && this.hsvValueTextBox.Text != "")
                {
                    // Example: a hue of 400 with saturation and value filled marks the row;
                    // clearing the hue afterwards leaves the marking until a valid entry.
                    this.hsvHueTextBox.ForeColor = Color.Red;
                    this.hsvSaturationTextBox.ForeColor = Color.Red;
                    this.hsvValueTextBox.ForeColor = Color.Red;
                }
            }
        }
        /// <summary>
        /// Validation for HslColorTextboxes
        /// </summary>
        private void HslColorTextBoxChanged()
        {
            // Validation
            if (this.ValidateHsv(this.hslHueTextBox.Text, this.hslSaturationTextBox.Text, this.hslLightnessTextBox.Text))
            {
                // After the assignment below, the refresh skips the focused HSL row, so the typed
                // numbers stay as typed rather than being recomputed.
                this.SetTextBoxFontColor(SystemColors.WindowText);
                // Set color
                this.SelectedColor = ExtendedColor.HslToRgb(int.Parse(this.hslHueTextBox.Text), int.Parse(this.hslSaturationTextBox.Text),
                    int.Parse(this.hslLightnessTextBox.Text));
                // While an HSL box has focus, RefreshColorTextBoxes skips the whole HSL block,
                // including the CSS string. So the string is rebuilt here from the typed values.
                this.cssHslTextBox.Text =
                    $"hsl({int.Parse(this.hslHueTextBox.Text)}, {int.Parse(this.hslSaturationTextBox.Text)}%, {int.Parse(this.hslLightnessTextBox.Text)}%);";
            }
            else
            {
                // An empty box, such as one just cleared, keeps the row unmarked.
                if (this.hslHueTextBox.Text != "" && this.hslSaturationTextBox.Text != "" && this.hslLightnessTextBox.Text != "")
                {
                    this.hslHueTextBox.ForeColor = Color.Red;
                    this.hslSaturationTextBox.ForeColor = Color.Red;
                    this.hslLightnessTextBox.ForeColor = Color.Red;
                }
            }
        }
        /// <summary>
        /// Validation for CmykColorTextboxes
        /// </summary>
        private void CmykColorTextBoxChanged()
        {
            // Validation
            if (this.ValidateCmyk(this.cmykCyanTextBox.Text, this.cmykMagentaTextBox.Text, this.cmykYellowTextBox.Text,
                this.cmykKeyTextBox.Text))
            {
                // CmykToRgb receives whole percentages, each already checked to lie in 0..100.
                this.SetTextBoxFontColor(SystemColors.WindowText);
                // Set color
                this.SelectedColor = ExtendedColor.CmykToRgb(int.Parse(this.cmykCyanTextBox.Text), int.Parse(this.cmykMagentaTextBox.Text),
                    int.Parse(this.cmykYellowTextBox.Text), int.Parse(this.cmykKeyTextBox.Text));
            }
            else
            {
                // All four boxes must be non-empty before they are marked.
                if (this.cmykCyanTextBox.Text != "" && this.cmykMagentaTextBox.Text != "" && this.cmykYellowTextBox.Text != "" && this.cmykKeyTextBox.Text != "")
                {
                    // Example: a key of 120 with the other three boxes filled marks all four.
                    this.cmykCyanTextBox.ForeColor = Color.Red;
                    this.cmykMagentaTextBox.ForeColor = Color.Red;
                    this.cmykYellowTextBox.ForeColor = Color.Red;
                    this.cmykKeyTextBox.ForeColor = Color.Red;
                }
            }
        }
        /// <summary>
        /// Handles TextChanged for the RgbTextboxes
        /// </summary>
        /// <param name="sender">Textbox</param>
        /// <param name="e">EventArgs</param>
        private void rgbColorTextBox_TextChanged(object sender, EventArgs e)
        {
            // Final value refresh -> else unter focus events
            if (this.rgbRColorTextBox.Focused || this.rgbGColorTextBox.Focused ||
                this.rgbBColorTextBox.Focused)
            {
                // Only edits typed into this row reach the conversion; values the refresh writes
                // while another row has focus are ignored here.
                this.RgbColorTextBoxChanged();
            }
        }
        /// <summary>
        /// Handles TextChanged for the HsvTextboxes
        /// </summary>
        /// <param name="sender">Textbox</param>
        /// <param name="e">EventArgs</param>
        private void hsvTextBox_TextChanged(object sender, EventArgs e)
        {
            // Only text typed into a focused box of this group is converted. Text that
            // RefreshColorTextBoxes writes into unfocused boxes therefore does not feed back into
            // SelectedColor.
            if (this.hsvHueTextBox.Focused || this.hsvSaturationTextBox.Focused ||
                this.hsvValueTextBox.Focused)
            {
                // The HSV transparency box is not part of this check; it has its own handler.
                this.HsvColorTextBoxChanged();
            }
        }
        /// <summary>
        /// Handles TextChanged for the HslTextboxes
        /// </summary>
        /// <param name="sender">Textbox</param>
        /// <param name="e">EventArgs</param>
        private void hslTextBox_TextChanged(object sender, EventArgs e)
        {
            // The HSL transparency box has its own handler and is not checked here.
            if (this.hslHueTextBox.Focused || this.hslSaturationTextBox.Focused ||
                this.hslLightnessTextBox.Focused)
            {
                // Converts and also rebuilds the hsl() string, which the refresh skips while this
                // row has focus.
                this.HslColorTextBoxChanged();
            }
        }
        /// <summary>
        /// Handles TextChanged for the CmykTextboxes
        /// </summary>
        /// <param name="sender">Textbox</param>
        /// <param name="e">EventArgs</param>
        private void cmykColorTextBox_TextChanged(object sender, EventArgs e)
        {
            // Final value refresh -> else unter focus events
            if (this.cmykCyanTextBox.Focused || this.cmykMagentaTextBox.Focused ||
                this.cmykYellowTextBox.Focused || this.cmykKeyTextBox.Focused)
            {
                // Focus on any of the four CMYK boxes lets the entry convert.
                this.CmykColorTextBoxChanged();
            }
        }
        /// <summary>
        /// Handles TextChanged for HexColorTextbox
        /// </summary>
        /// <param name="sender">Textbox</param>
        /// <param name="e">EventArgs</param>
        private void hexColorTextBox_TextChanged(object sender, EventArgs e)
        {
            // Converts only while the hex box has focus, so the text the refresh writes here is
            // not parsed again.
            if (this.hexColorTextBox.Focused)
            {
                // Validation
                if (this.ValidateHexColor(this.hexColorTextBox.Text))
                {
                    // HexToRgb receives the text as typed: with or without '#', six or eight
                    // digits.
                    this.SetTextBoxFontColor(SystemColors.WindowText);
                    // Set color
                    this.SelectedColor = ExtendedColor.HexToRgb(this.hexColorTextBox.Text);
                }
                else
                {
                    // Only the hex box is marked; a later valid entry in any group clears it
                    // through SetTextBoxFontColor.
                    this.hexColorTextBox.ForeColor = Color.Red;
                }
            }
        }
        /// <summary>
        /// Applies a typed raw alpha to the current color through ChangeA; the setter then redraws
        /// every row in its alpha or opaque form.
        /// </summary>
        private void rgbTransparencyTextBox_TextChanged(object sender, EventArgs e)
        {
            // Without focus the change came from RefreshColorTextBoxes, and converting it here
            // would feed the refresh back into SelectedColor.
            if (this.rgbTransparencyTextBox.Focused)
            {
                // Range 0..255; unlike the color rows, empty text also fails and marks this box
                // red at once.
                if (ValidateRgbAlpha(this.rgbTransparencyTextBox.Text))
                {
                    // With no color selected yet, a valid alpha entry is ignored.
                    if (this.SelectedColor.HasValue)
                    {
                        // The text just passed ValidateRgbAlpha, so int.Parse cannot throw; 128
                        // turns an opaque color half transparent and sends the refresh into its
                        // alpha branch.
                        this.SelectedColor = this.SelectedColor.Value.ChangeA(int.Parse(rgbTransparencyTextBox.Text));
                    }
                }
                else
                {
                    // Only this box is marked; the next refresh resets its color.
                    this.rgbTransparencyTextBox.ForeColor = Color.Red;
                }
            }
        }
        /// <summary>
        /// Percent alpha for the HSV row; the value is scaled to 0..255 before ChangeA.
        /// </summary>
        private void hsvTransparencyTextBox_TextChanged(object sender, EventArgs e)
        {
            // Same focus guard as the RGB alpha handler, for the same reason.
            if (this.hsvTransparencyTextBox.Focused)
            {
                // Accepts a whole percent 0..100; an empty box fails and turns red.
                if (ValidateHsvAlpha(this.hsvTransparencyTextBox.Text))
                {
                    // With no color selected, even valid text changes nothing.
                    if (this.SelectedColor.HasValue)
                    {
                        // The text passed ValidateHsvAlpha, so it is an integer 0..100, scaled to
                        // 0..255: 100 gives 255, 50 gives 127.5, rounded to 128.
                        this.SelectedColor = this.SelectedColor.Value.ChangeA((int)Math.Round(float.Parse(hsvTransparencyTextBox.Text) * 255 / 100, MidpointRounding.AwayFromZero));
                    }
                }
                else
                {
                    // The red marking is cleared by the next refresh of a non-null color.
                    this.hsvTransparencyTextBox.ForeColor = Color.Red;
                }
            }
        }
        /// <summary>
        /// Percent alpha for the HSL row, with the same rules and scaling as the HSV one.
        /// </summary>
        private void hslTransparencyTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.hslTransparencyTextBox.Focused)
            {
                if (ValidateHsvAlpha(this.hslTransparencyTextBox.Text))
                {
                    if (this.SelectedColor.HasValue)
                    {
                        // Same scaling as the HSV row: 0..100 percent becomes 0..255.
                        this.SelectedColor = this.SelectedColor.Value.ChangeA((int)Math.Round(float.Parse(hslTransparencyTextBox.Text) * 255 / 100, MidpointRounding.AwayFromZero));
                    }
                }
                else
                {
                    // Cleared by the next refresh, like the other transparency boxes.
                    this.hslTransparencyTextBox.ForeColor = Color.Red;
                }
            }
        }
        #endregion
        #region Button Interactions
        /// <summary>
        /// Opens a color choosing dialog
        /// </summary>
        /// <param name="sender">ButtonX</param>
        /// <param name="e">EventArgs</param>
        private void chooseColorButton_Click(object sender, EventArgs e)
        {
            // ColorDialog returns opaque colors, so choosing from it drops any transparency of the
            // current color.
            using (var colorChooser = new ColorDialog())
            {
                // Lets the user open the custom-color section of the dialog.
                colorChooser.AllowFullOpen = true;
                // Adds a Help button to the dialog.
                colorChooser.ShowHelp = true;
                // Sets the inital color as the current color
                colorChooser.Color = this.colorDisplayPictureBox.BackColor;
                // Check for confirmation of new color
                if (colorChooser.ShowDialog() == DialogResult.OK)
                {
                    // Changes the preview
                    this.colorDisplayPictureBox.BackColor = colorChooser.Color;
                    // Changes the SelectedColor
                    this.SelectedColor = colorChooser.Color;
                }
            }
        }

        /// <summary>
        /// Copies the rgb() or rgba() string exactly as shown in the read-only box.
        /// </summary>
        private void copyRgbCssButton_Click(object sender, EventArgs e)
        {
            var cssColor = cssRgbTextBox.Text;
            // Clipboard.SetText throws on an empty string, so nothing is copied while the CSS box
            // is still empty.
            if (string.IsNullOrEmpty(cssColor))
            {
                return;
            }
            // Clipboard access needs an STA thread, which a Windows Forms UI thread normally is.
            Clipboard.SetText(cssColor);
        }

        /// <summary>
        /// Click handler shared by every swatch; the sender is the clicked Panel.
        /// </summary>
        private void ChoosePredefinedColor(object sender, EventArgs e)
        { 
            // Only swatches built by CreateColorPanel are wired here; the swatch's BackColor
            // becomes the selection.
            if (sender is Panel panel)
            {
                // All built-in swatches are opaque, so a swatch click drops any alpha and the
                // transparency boxes reset to full.
                SelectedColor = panel.BackColor;
            }
        }

        /// <summary>
        /// Builds one clickable swatch; clicking it makes its BackColor the SelectedColor.
        /// </summary>
        public Panel CreateColorPanel(int width, int height, int x, int y, Color color)
        {
            // The position is relative to the container the caller adds the panel to; the border
            // sits inside the given size.
            var panel = new Panel
            {
                Size = new Size(width, height),
                BackColor = color,
                Location = new Point(x, y),
                BorderStyle = BorderStyle.FixedSingle
            };
            // The handler reads the color back from BackColor at click time, so changing a
            // swatch's BackColor later changes what a click selects.
            panel.Click += ChoosePredefinedColor;
            panel.Cursor = Cursors.Hand;
            // The caller must add the panel to a container; this method does not.
            return panel;
        }
        /// <summary>
        /// Adds panels without removing earlier ones; the constructor calls it once.
        /// </summary>
        private void GeneratePredefinedColors()
        {
            // Row 1 at y = 0, 14 opaque swatches in left-to-right order.
            var redColorList = new List<Color>
            {
                Color.FromArgb(255, 235, 238), Color.FromArgb(255, 205, 210), Color.FromArgb(239, 154, 154),
                Color.FromArgb(229, 115, 115), Color.FromArgb(239, 83, 80), Color.FromArgb(244, 67, 54),
                Color.FromArgb(229, 57, 53), Color.FromArgb(211, 47, 47), Color.FromArgb(198, 40, 40),
                Color.FromArgb(183, 28, 28), Color.FromArgb(255, 138, 128), Color.FromArgb(255, 82, 82),
                Color.FromArgb(255, 23, 68), Color.FromArgb(213, 0, 0)
            };
            // Row 2 at y = 20, 14 swatches.
            var pinkColorList = new List<Color>
            {
                Color.FromArgb(252, 228, 236), Color.FromArgb(248, 187, 208), Color.FromArgb(244, 143, 177),
                Color.FromArgb(240, 98, 146), Color.FromArgb(236, 64, 122), Color.FromArgb(233, 30, 99),
                Color.FromArgb(216, 27, 96), Color.FromArgb(194, 24, 91), Color.FromArgb(173, 20, 87),
                Color.FromArgb(136, 14, 79), Color.FromArgb(255, 128, 171), Color.FromArgb(255, 64, 129),
                Color.FromArgb(245, 0, 87), Color.FromArgb(197, 17, 98)
            };
            // Row 3 at y = 40, 14 swatches.
            var purpleColorList = new List<Color>
            {
                Color.FromArgb(243, 229, 245), Color.FromArgb(225, 190, 231), Color.FromArgb(206, 147, 216),
                Color.FromArgb(186, 104, 200), Color.FromArgb(171, 71, 188), Color.FromArgb(156, 39, 176),
                Color.FromArgb(142, 36, 170), Color.FromArgb(123, 31, 162), Color.FromArgb(106, 27, 154),
                Color.FromArgb(74, 20, 140), Color.FromArgb(234, 128, 252), Color.FromArgb(224, 64, 251),
                Color.FromArgb(213, 0, 249), Color.FromArgb(170, 0, 255)
            };
            // Row 4 at y = 60, 14 swatches.
            var deepPurpleColorList = new List<Color>
            {
                Color.FromArgb(237, 231, 246), Color.FromArgb(209, 196, 233), Color.FromArgb(179, 157, 219),
                Color.FromArgb(149, 117, 205), Color.FromArgb(126, 87, 194), Color.FromArgb(103, 58, 183),
                Color.FromArgb(94, 53, 177), Color.FromArgb(81, 45, 168), Color.FromArgb(69, 39, 160),
                Color.FromArgb(49, 27, 146), Color.FromArgb(179, 136, 255), Color.FromArgb(124, 77, 255),
                Color.FromArgb(101, 31, 255), Color.FromArgb(98, 0, 234)
            };
            // Row 5 at y = 80, 14 swatches.
            var indigoColorList = new List<Color>
            {
                Color.FromArgb(232, 234, 246), Color.FromArgb(197, 202, 233), Color.FromArgb(159, 168, 218),
                Color.FromArgb(121, 134, 203), Color.FromArgb(92, 107, 192), Color.FromArgb(63, 81, 181),
                Color.FromArgb(57, 73, 171), Color.FromArgb(48, 63, 159), Color.FromArgb(40, 53, 147),
                Color.FromArgb(26, 35, 126), Color.FromArgb(140, 158, 255), Color.FromArgb(83, 109, 254),
                Color.FromArgb(61, 90, 254), Color.FromArgb(48, 79, 254)
            };
            // Row 6 at y = 100, 14 swatches.
            var blueColorList = new List<Color>
            {
                Color.FromArgb(227, 242, 253), Color.FromArgb(187, 222, 251), Color.FromArgb(144, 202, 249),
                Color.FromArgb(100, 181, 246), Color.FromArgb(66, 165, 245), Color.FromArgb(33, 150, 243),
                Color.FromArgb(30, 136, 229), Color.FromArgb(25, 118, 210), Color.FromArgb(21, 101, 192),
                Color.FromArgb(13, 71, 161), Color.FromArgb(130, 177, 255), Color.FromArgb(68, 138, 255),
                Color.FromArgb(41, 121, 255), Color.FromArgb(41, 98, 255)
            };
            // Row 7 at y = 120, 14 swatches.
            var lightBlueColorList = new List<Color>
            {
                Color.FromArgb(225, 245, 254), Color.FromArgb(179, 229, 252), Color.FromArgb(129, 212, 250),
                Color.FromArgb(79, 195, 247), Color.FromArgb(41, 182, 246), Color.FromArgb(3, 169, 244),
                Color.FromArgb(3, 155, 229), Color.FromArgb(2, 136, 209), Color.FromArgb(2, 119, 189),
                Color.FromArgb(1, 87, 155), Color.FromArgb(128, 216, 255), Color.FromArgb(64, 196, 255),
                Color.FromArgb(0, 176, 255), Color.FromArgb(0, 145, 234)
            };
            // Row 8 at y = 140, 14 swatches.
            var cyanColorList = new List<Color>
            {
                Color.FromArgb(224, 247, 250), Color.FromArgb(178, 235, 242), Color.FromArgb(128, 222, 234),
                Color.FromArgb(77, 208, 225), Color.FromArgb(38, 198, 218), Color.FromArgb(0, 188, 212),
                Color.FromArgb(0, 172, 193), Color.FromArgb(0, 151, 167), Color.FromArgb(0, 131, 143),
                Color.FromArgb(0, 96, 100), Color.FromArgb(132, 255, 255), Color.FromArgb(24, 255, 255),
                Color.FromArgb(0, 229, 255), Color.FromArgb(0, 184, 212)
            };
            // Row 9 at y = 160, 14 swatches.
            var tealColorList = new List<Color>
            {
                Color.FromArgb(224, 242, 241), Color.FromArgb(178, 223, 219), Color.FromArgb(128, 203, 196),
                Color.FromArgb(77, 182, 172), Color.FromArgb(38, 166, 154), Color.FromArgb(0, 150, 136),
                Color.FromArgb(0, 137, 123), Color.FromArgb(0, 121, 107), Color.FromArgb(0, 105, 92),
                Color.FromArgb(0, 77, 64), Color.FromArgb(167, 255, 235), Color.FromArgb(100, 255, 218),
                Color.FromArgb(29, 233, 182), Color.FromArgb(0, 191, 165)
            };
            // Row 10 at y = 180, 14 swatches.
            var greenColorList = new List<Color>
            {
                Color.FromArgb(232, 245, 233), Color.FromArgb(200, 230, 201), Color.FromArgb(165, 214, 167),
                Color.FromArgb(129, 199, 132), Color.FromArgb(102, 187, 106), Color.FromArgb(76, 175, 80),
                Color.FromArgb(67, 160, 71), Color.FromArgb(56, 142, 60), Color.FromArgb(46, 125, 50),
                Color.FromArgb(27, 94, 32), Color.FromArgb(185, 246, 202), Color.FromArgb(105, 240, 174),
                Color.FromArgb(0, 230, 118), Color.FromArgb(0, 200, 83)
            };
            // Row 11 at y = 200, 14 swatches.
            var lightGreenColorList = new List<Color>
            {
                Color.FromArgb(241, 248, 233), Color.FromArgb(220, 237, 200), Color.FromArgb(197, 225, 165),
                Color.FromArgb(174, 213, 129), Color.FromArgb(156, 204, 101), Color.FromArgb(139, 195, 74),
                Color.FromArgb(124, 179, 66), Color.FromArgb(104, 159, 56), Color.FromArgb(85, 139, 47),
                Color.FromArgb(51, 105, 30), Color.FromArgb(204, 255, 144), Color.FromArgb(178, 255, 89),
                Color.FromArgb(118, 255, 3), Color.FromArgb(100, 221, 23)
            };
            // Row 12 at y = 220, 14 swatches.
            var limeColorList = new List<Color>
            {
                Color.FromArgb(249, 251, 231), Color.FromArgb(240, 244, 195), Color.FromArgb(230, 238, 156),
                Color.FromArgb(220, 231, 117), Color.FromArgb(212, 225, 87), Color.FromArgb(205, 220, 57),
                Color.FromArgb(192, 202, 51), Color.FromArgb(175, 180, 43), Color.FromArgb(158, 157, 36),
                Color.FromArgb(130, 119, 23), Color.FromArgb(244, 255, 129), Color.FromArgb(238, 255, 65),
                Color.FromArgb(198, 255, 0), Color.FromArgb(174, 234, 0)
            };
            // Row 13 at y = 240, 14 swatches.
            var yellowColorList = new List<Color>
            {
                Color.FromArgb(255, 253, 231), Color.FromArgb(255, 249, 196), Color.FromArgb(255, 245, 157),
                Color.FromArgb(255, 241, 118), Color.FromArgb(255, 238, 88), Color.FromArgb(255, 235, 59),
                Color.FromArgb(253, 216, 53), Color.FromArgb(251, 192, 45), Color.FromArgb(249, 168, 37),
                Color.FromArgb(245, 127, 23), Color.FromArgb(255, 255, 141), Color.FromArgb(255, 255, 0),
                Color.FromArgb(255, 234, 0), Color.FromArgb(255, 214, 0)
            };
            // Row 14 at y = 260, 14 swatches.
            var amberColorList = new List<Color>
            {
                Color.FromArgb(255, 248, 225), Color.FromArgb(255, 236, 179), Color.FromArgb(255, 224, 130),
                Color.FromArgb(255, 213, 79), Color.FromArgb(255, 202, 40), Color.FromArgb(255, 193, 7),
                Color.FromArgb(255, 179, 0), Color.FromArgb(255, 160, 0), Color.FromArgb(255, 143, 0),
                Color.FromArgb(255, 111, 0), Color.FromArgb(255, 229, 127), Color.FromArgb(255, 215, 64),
                Color.FromArgb(255, 196, 0), Color.FromArgb(255, 171, 0)
            };
            // Row 15 at y = 280, 14 swatches.
            var orangeColorList = new List<Color>
            {
                Color.FromArgb(255, 243, 224), Color.FromArgb(255, 224, 178), Color.FromArgb(255, 204, 128),
                Color.FromArgb(255, 183, 77), Color.FromArgb(255, 167, 38), Color.FromArgb(255, 152, 0),
                Color.FromArgb(251, 140, 0), Color.FromArgb(245, 124, 0), Color.FromArgb(239, 108, 0),
                Color.FromArgb(230, 81, 0), Color.FromArgb(255, 209, 128), Color.FromArgb(255, 171, 64),
                Color.FromArgb(255, 145, 0), Color.FromArgb(255, 109, 0)
            };
            // Row 16 at y = 300, 14 swatches.
            var deepOrangeColorList = new List<Color>
            {
                Color.FromArgb(251, 233, 231), Color.FromArgb(255, 204, 188), Color.FromArgb(255, 171, 145),
                Color.FromArgb(255, 138, 101), Color.FromArgb(255, 112, 67), Color.FromArgb(255, 87, 34),
                Color.FromArgb(244, 81, 30), Color.FromArgb(230, 74, 25), Color.FromArgb(216, 67, 21),
                Color.FromArgb(191, 54, 12), Color.FromArgb(255, 158, 128), Color.FromArgb(255, 110, 64),
                Color.FromArgb(255, 61, 0), Color.FromArgb(221, 44, 0)
            };
            // Row 17 at y = 320 with only 10 swatches, leaving x = 200 to 280 free for the white
            // and black blocks.
            var brownColorList = new List<Color>
            {
                Color.FromArgb(239, 235, 233), Color.FromArgb(215, 204, 200), Color.FromArgb(188, 170, 164),
                Color.FromArgb(161, 136, 127), Color.FromArgb(141, 110, 99), Color.FromArgb(121, 85, 72),
                Color.FromArgb(109, 76, 65), Color.FromArgb(93, 64, 55), Color.FromArgb(78, 52, 46),
                Color.FromArgb(62, 39, 35)
            };
            // Row 18 at y = 340, 10 swatches.
            var greyColorList = new List<Color>
            {
                Color.FromArgb(250, 250, 250), Color.FromArgb(245, 245, 245), Color.FromArgb(238, 238, 238),
                Color.FromArgb(224, 224, 224), Color.FromArgb(189, 189, 189), Color.FromArgb(158, 158, 158),
                Color.FromArgb(117, 117, 117), Color.FromArgb(97, 97, 97), Color.FromArgb(66, 66, 66),
                Color.FromArgb(33, 33, 33)
            };
            // Row 19 at y = 360, 10 swatches; its length sets x after the loop and so decides
            // where the white and black blocks go.
            var blueGreyColorList = new List<Color>
            {
                Color.FromArgb(236, 239, 241), Color.FromArgb(207, 216, 220), Color.FromArgb(176, 190, 197),
                Color.FromArgb(144, 164, 174), Color.FromArgb(120, 144, 156), Color.FromArgb(96, 125, 139),
                Color.FromArgb(84, 110, 122), Color.FromArgb(69, 90, 100), Color.FromArgb(55, 71, 79),
                Color.FromArgb(38, 50, 56)
            };

            // The order of this list is the top-to-bottom row order; inserting a list shifts every
            // later row down by one swatch.
            List<List<Color>> lists = new List<List<Color>>
            {
                redColorList, pinkColorList, purpleColorList, deepPurpleColorList, indigoColorList, blueColorList,
                lightBlueColorList, cyanColorList, tealColorList, greenColorList, lightGreenColorList, limeColorList,
                yellowColorList, amberColorList, orangeColorList, deepOrangeColorList, brownColorList, greyColorList,
                blueGreyColorList
            };
            // Collected first so all 256 panels, 16 rows of 14, 3 rows of 10 and two blocks, go
            // into the panel in one AddRange call.
            var colorPanels = new List<Panel>();
            // Edge length of one swatch in pixels; every position and the final panel width scale
            // with it.
            var size = 20;
            var x = 0;
            // Top of the current row; it grows by one swatch per list.
            var y = 0;
            // Each list becomes one row of 20 px squares, and rows stack downward: 19 rows in all.
            foreach (var colorList in lists)
            {
                // x is reset per row, so after the loop it holds the width of the last row. Ten
                // swatches give x = 200, and y ends at 19 * 20 = 380.
                x = 0;
                // x advances one swatch per color, so the 14th swatch of a row sits at x = 260.
                foreach (var color in colorList)
                {
                    colorPanels.Add(CreateColorPanel(size, size, x, y, color));
                    x += size;
                }
                // After the last of the 19 rows, y is 380, the bottom of the grid.
                y += size;
            }

            // White and black blocks, 40 x 60 each, sit to the right of the last three rows
            // (brown, grey, blue grey, all 10 long), at x = 200 and 240 and y = 320. Changing the
            // lengths of those lists moves these blocks.
            colorPanels.Add(CreateColorPanel(size * 2, size * 3, x, y - size * 3, Color.White));
            // Black spans x = 240 to 280, which lines up with the right edge of the 14-swatch
            // rows.
            colorPanels.Add(CreateColorPanel(size * 2, size * 3, x + size*2, y - size*3, Color.Black));
            // Panels keep the absolute Locations set above; AutoScroll on the parent scrolls them
            // as one grid.
            this.predefinedColorsPanel.Controls.AddRange(colorPanels.ToArray());
            // 200 + 80 = 280 matches the width of the 14-swatch rows, plus 3. The grid is 380 px
            // high, more than the 350 px panel, so AutoScroll adds a scrollbar.
            predefinedColorsPanel.Width = x + size * 4 + 3;
        }
        /// <summary>
        /// Picks a color on the screen and changes SelectedColor to the confirmed color
        /// </summary>
        /// <param name="sender">ButtonX</param>
        /// <param name="e">EventArgs</param>
        private void pickColorButton_Click(object sender, EventArgs e)
        {
            // Changes SelectedColor property to the confirmed color
            this.SelectedColor = ColorPickerForm.Pick();
        }
        /// <summary>
        /// Opens a color picker mode
        /// </summary>
        public void PickColorFromScreen()
        {
            // Changes SelectedColor property to the confirmed color
            this.SelectedColor = ColorPickerForm.Pick();
        }

        /// <summary>
        /// Copies the hsl() or hsla() string exactly as shown.
        /// </summary>
        private void copyHslCssButton_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on an empty string, so nothing is copied while the CSS box
            // is still empty.
            if (string.IsNullOrEmpty(this.cssHslTextBox.Text))
            {
                return;
            }
            Clipboard.SetText(this.cssHslTextBox.Text);
        }

        /// <summary>
        /// Copies the hex text as shown, with '#' and, for a transparent color, the two alpha
        /// digits.
        /// </summary>
        private void copyHexButton_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on an empty string, so nothing is copied while the hex box
            // is still empty.
            if (string.IsNullOrEmpty(this.hexColorTextBox.Text))
            {
                return;
            }
            Clipboard.SetText(this.hexColorTextBox.Text);
        }

        #endregion
        #endregion
        /// <summary>
        /// Standard pattern: disposing is true from Dispose() and false from a finalizer, where
        /// managed members must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, never from the finalizer path.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The base Control disposes its child controls, which includes the reparented preview
            // and every swatch panel.
            base.Dispose(disposing);
        }

        #region Windows Form Designer

        /// <summary>
        /// The preview box is first placed in colorPreviewPanel here; the constructor then moves it
        /// into the checkered box.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PickColorControl));
            this.chooseColorButton = new DevComponents.DotNetBar.ButtonX();
            this.label27 = new System.Windows.Forms.Label();
            this.cssHslTextBox = new System.Windows.Forms.TextBox();
            this.cssRgbTextBox = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cmykKeyTextBox = new System.Windows.Forms.TextBox();
            this.cmykYellowTextBox = new System.Windows.Forms.TextBox();
            this.cmykMagentaTextBox = new System.Windows.Forms.TextBox();
            this.hslLightnessTextBox = new System.Windows.Forms.TextBox();
            this.hslSaturationTextBox = new System.Windows.Forms.TextBox();
            this.hslHueTextBox = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.rgbBColorTextBox = new System.Windows.Forms.TextBox();
            this.rgbGColorTextBox = new System.Windows.Forms.TextBox();
            this.rgbRColorTextBox = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.hsvValueTextBox = new System.Windows.Forms.TextBox();
            this.hsvSaturationTextBox = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.cmykCyanTextBox = new System.Windows.Forms.TextBox();
            this.hsvHueTextBox = new System.Windows.Forms.TextBox();
            this.hexColorTextBox = new System.Windows.Forms.TextBox();
            this.pickColorButton = new DevComponents.DotNetBar.ButtonX();
            this.colorDisplayPictureBox = new System.Windows.Forms.PictureBox();
            this.transparentBackgroundPictureBox = new System.Windows.Forms.PictureBox();
            this.rgbTransparencyTextBox = new System.Windows.Forms.TextBox();
            this.hsvTransparencyTextBox = new System.Windows.Forms.TextBox();
            this.hslTransparencyTextBox = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.copyRgbCssButton = new DevComponents.DotNetBar.ButtonX();
            this.copyHslCssButton = new DevComponents.DotNetBar.ButtonX();
            this.colorPreviewPanel = new System.Windows.Forms.Panel();
            this.colorValuePanel = new System.Windows.Forms.Panel();
            this.copyHexButton = new DevComponents.DotNetBar.ButtonX();
            this.predefinedColorsPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.colorDisplayPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.transparentBackgroundPictureBox)).BeginInit();
            this.colorPreviewPanel.SuspendLayout();
            this.colorValuePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // chooseColorButton
            // 
            this.chooseColorButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.chooseColorButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.chooseColorButton.Image = global::Valtevel.Properties.Resources.Palette_32x32;
            this.chooseColorButton.Location = new System.Drawing.Point(4, 261);
            this.chooseColorButton.Name = "chooseColorButton";
            this.chooseColorButton.Size = new System.Drawing.Size(140, 34);
            this.chooseColorButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.chooseColorButton.TabIndex = 210;
            this.chooseColorButton.Text = "Farbpalette";
            this.chooseColorButton.Click += new System.EventHandler(this.chooseColorButton_Click);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(1, 220);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(28, 13);
            this.label27.TabIndex = 172;
            this.label27.Text = "CSS";
            // 
            // cssHslTextBox
            // 
            this.cssHslTextBox.BackColor = System.Drawing.Color.White;
            this.cssHslTextBox.ForeColor = System.Drawing.Color.Black;
            this.cssHslTextBox.Location = new System.Drawing.Point(71, 217);
            this.cssHslTextBox.Name = "cssHslTextBox";
            this.cssHslTextBox.ReadOnly = true;
            this.cssHslTextBox.Size = new System.Drawing.Size(192, 20);
            this.cssHslTextBox.TabIndex = 200;
            // 
            // cssRgbTextBox
            // 
            this.cssRgbTextBox.BackColor = System.Drawing.Color.White;
            this.cssRgbTextBox.ForeColor = System.Drawing.Color.Black;
            this.cssRgbTextBox.Location = new System.Drawing.Point(71, 180);
            this.cssRgbTextBox.Name = "cssRgbTextBox";
            this.cssRgbTextBox.ReadOnly = true;
            this.cssRgbTextBox.Size = new System.Drawing.Size(192, 20);
            this.cssRgbTextBox.TabIndex = 190;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(1, 183);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(28, 13);
            this.label26.TabIndex = 171;
            this.label26.Text = "CSS";
            // 
            // cmykKeyTextBox
            // 
            this.cmykKeyTextBox.BackColor = System.Drawing.Color.White;
            this.cmykKeyTextBox.ForeColor = System.Drawing.Color.Black;
            this.cmykKeyTextBox.Location = new System.Drawing.Point(197, 108);
            this.cmykKeyTextBox.Name = "cmykKeyTextBox";
            this.cmykKeyTextBox.Size = new System.Drawing.Size(36, 20);
            this.cmykKeyTextBox.TabIndex = 160;
            this.cmykKeyTextBox.TextChanged += new System.EventHandler(this.cmykColorTextBox_TextChanged);
            // 
            // cmykYellowTextBox
            // 
            this.cmykYellowTextBox.BackColor = System.Drawing.Color.White;
            this.cmykYellowTextBox.ForeColor = System.Drawing.Color.Black;
            this.cmykYellowTextBox.Location = new System.Drawing.Point(155, 108);
            this.cmykYellowTextBox.Name = "cmykYellowTextBox";
            this.cmykYellowTextBox.Size = new System.Drawing.Size(36, 20);
            this.cmykYellowTextBox.TabIndex = 150;
            this.cmykYellowTextBox.TextChanged += new System.EventHandler(this.cmykColorTextBox_TextChanged);
            // 
            // cmykMagentaTextBox
            // 
            this.cmykMagentaTextBox.BackColor = System.Drawing.Color.White;
            this.cmykMagentaTextBox.ForeColor = System.Drawing.Color.Black;
            this.cmykMagentaTextBox.Location = new System.Drawing.Point(113, 108);
            this.cmykMagentaTextBox.Name = "cmykMagentaTextBox";
            this.cmykMagentaTextBox.Size = new System.Drawing.Size(36, 20);
            this.cmykMagentaTextBox.TabIndex = 140;
            this.cmykMagentaTextBox.TextChanged += new System.EventHandler(this.cmykColorTextBox_TextChanged);
            // 
            // hslLightnessTextBox
            // 
            this.hslLightnessTextBox.BackColor = System.Drawing.Color.White;
            this.hslLightnessTextBox.ForeColor = System.Drawing.Color.Black;
            this.hslLightnessTextBox.Location = new System.Drawing.Point(183, 73);
            this.hslLightnessTextBox.Name = "hslLightnessTextBox";
            this.hslLightnessTextBox.Size = new System.Drawing.Size(50, 20);
            this.hslLightnessTextBox.TabIndex = 110;
            this.hslLightnessTextBox.TextChanged += new System.EventHandler(this.hslTextBox_TextChanged);
            // 
            // hslSaturationTextBox
            // 
            this.hslSaturationTextBox.BackColor = System.Drawing.Color.White;
            this.hslSaturationTextBox.ForeColor = System.Drawing.Color.Black;
            this.hslSaturationTextBox.Location = new System.Drawing.Point(127, 73);
            this.hslSaturationTextBox.Name = "hslSaturationTextBox";
            this.hslSaturationTextBox.Size = new System.Drawing.Size(50, 20);
            this.hslSaturationTextBox.TabIndex = 100;
            this.hslSaturationTextBox.TextChanged += new System.EventHandler(this.hslTextBox_TextChanged);
            // 
            // hslHueTextBox
            // 
            this.hslHueTextBox.BackColor = System.Drawing.Color.White;
            this.hslHueTextBox.ForeColor = System.Drawing.Color.Black;
            this.hslHueTextBox.Location = new System.Drawing.Point(71, 73);
            this.hslHueTextBox.Name = "hslHueTextBox";
            this.hslHueTextBox.Size = new System.Drawing.Size(50, 20);
            this.hslHueTextBox.TabIndex = 90;
            this.hslHueTextBox.TextChanged += new System.EventHandler(this.hslTextBox_TextChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.ForeColor = System.Drawing.Color.Black;
            this.label25.Location = new System.Drawing.Point(1, 76);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(41, 13);
            this.label25.TabIndex = 169;
            this.label25.Text = "HSL(A)";
            // 
            // rgbBColorTextBox
            // 
            this.rgbBColorTextBox.BackColor = System.Drawing.Color.White;
            this.rgbBColorTextBox.ForeColor = System.Drawing.Color.Black;
            this.rgbBColorTextBox.Location = new System.Drawing.Point(183, 1);
            this.rgbBColorTextBox.Name = "rgbBColorTextBox";
            this.rgbBColorTextBox.Size = new System.Drawing.Size(50, 20);
            this.rgbBColorTextBox.TabIndex = 30;
            this.rgbBColorTextBox.TextChanged += new System.EventHandler(this.rgbColorTextBox_TextChanged);
            // 
            // rgbGColorTextBox
            // 
            this.rgbGColorTextBox.BackColor = System.Drawing.Color.White;
            this.rgbGColorTextBox.ForeColor = System.Drawing.Color.Black;
            this.rgbGColorTextBox.Location = new System.Drawing.Point(127, 1);
            this.rgbGColorTextBox.Name = "rgbGColorTextBox";
            this.rgbGColorTextBox.Size = new System.Drawing.Size(50, 20);
            this.rgbGColorTextBox.TabIndex = 20;
            this.rgbGColorTextBox.TextChanged += new System.EventHandler(this.rgbColorTextBox_TextChanged);
            // 
            // rgbRColorTextBox
            // 
            this.rgbRColorTextBox.BackColor = System.Drawing.Color.White;
            this.rgbRColorTextBox.ForeColor = System.Drawing.Color.Black;
            this.rgbRColorTextBox.Location = new System.Drawing.Point(71, 1);
            this.rgbRColorTextBox.Name = "rgbRColorTextBox";
            this.rgbRColorTextBox.Size = new System.Drawing.Size(50, 20);
            this.rgbRColorTextBox.TabIndex = 10;
            this.rgbRColorTextBox.TextChanged += new System.EventHandler(this.rgbColorTextBox_TextChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(1, 147);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(26, 13);
            this.label24.TabIndex = 168;
            this.label24.Text = "Hex";
            // 
            // hsvValueTextBox
            // 
            this.hsvValueTextBox.BackColor = System.Drawing.Color.White;
            this.hsvValueTextBox.ForeColor = System.Drawing.Color.Black;
            this.hsvValueTextBox.Location = new System.Drawing.Point(183, 37);
            this.hsvValueTextBox.Name = "hsvValueTextBox";
            this.hsvValueTextBox.Size = new System.Drawing.Size(50, 20);
            this.hsvValueTextBox.TabIndex = 70;
            this.hsvValueTextBox.TextChanged += new System.EventHandler(this.hsvTextBox_TextChanged);
            // 
            // hsvSaturationTextBox
            // 
            this.hsvSaturationTextBox.BackColor = System.Drawing.Color.White;
            this.hsvSaturationTextBox.ForeColor = System.Drawing.Color.Black;
            this.hsvSaturationTextBox.Location = new System.Drawing.Point(127, 37);
            this.hsvSaturationTextBox.Name = "hsvSaturationTextBox";
            this.hsvSaturationTextBox.Size = new System.Drawing.Size(50, 20);
            this.hsvSaturationTextBox.TabIndex = 60;
            this.hsvSaturationTextBox.TextChanged += new System.EventHandler(this.hsvTextBox_TextChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(1, 111);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(37, 13);
            this.label23.TabIndex = 165;
            this.label23.Text = "CMYK";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(1, 40);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(42, 13);
            this.label22.TabIndex = 164;
            this.label22.Text = "HSV(A)";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(1, 4);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(43, 13);
            this.label21.TabIndex = 163;
            this.label21.Text = "RGB(A)";
            // 
            // cmykCyanTextBox
            // 
            this.cmykCyanTextBox.BackColor = System.Drawing.Color.White;
            this.cmykCyanTextBox.ForeColor = System.Drawing.Color.Black;
            this.cmykCyanTextBox.Location = new System.Drawing.Point(71, 108);
            this.cmykCyanTextBox.Name = "cmykCyanTextBox";
            this.cmykCyanTextBox.Size = new System.Drawing.Size(36, 20);
            this.cmykCyanTextBox.TabIndex = 130;
            this.cmykCyanTextBox.TextChanged += new System.EventHandler(this.cmykColorTextBox_TextChanged);
            // 
            // hsvHueTextBox
            // 
            this.hsvHueTextBox.BackColor = System.Drawing.Color.White;
            this.hsvHueTextBox.ForeColor = System.Drawing.Color.Black;
            this.hsvHueTextBox.Location = new System.Drawing.Point(71, 37);
            this.hsvHueTextBox.Name = "hsvHueTextBox";
            this.hsvHueTextBox.Size = new System.Drawing.Size(50, 20);
            this.hsvHueTextBox.TabIndex = 50;
            this.hsvHueTextBox.TextChanged += new System.EventHandler(this.hsvTextBox_TextChanged);
            // 
            // hexColorTextBox
            // 
            this.hexColorTextBox.BackColor = System.Drawing.Color.White;
            this.hexColorTextBox.ForeColor = System.Drawing.Color.Black;
            this.hexColorTextBox.Location = new System.Drawing.Point(71, 144);
            this.hexColorTextBox.Name = "hexColorTextBox";
            this.hexColorTextBox.Size = new System.Drawing.Size(192, 20);
            this.hexColorTextBox.TabIndex = 180;
            this.hexColorTextBox.TextChanged += new System.EventHandler(this.hexColorTextBox_TextChanged);
            // 
            // pickColorButton
            // 
            this.pickColorButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.pickColorButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.pickColorButton.Image = global::Valtevel.Properties.Resources.Colorize_32x32;
            this.pickColorButton.Location = new System.Drawing.Point(150, 261);
            this.pickColorButton.Name = "pickColorButton";
            this.pickColorButton.Size = new System.Drawing.Size(141, 34);
            this.pickColorButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.pickColorButton.TabIndex = 220;
            this.pickColorButton.Text = "Farbpipette";
            this.pickColorButton.Click += new System.EventHandler(this.pickColorButton_Click);
            // 
            // colorDisplayPictureBox
            // 
            this.colorDisplayPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.colorDisplayPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorDisplayPictureBox.Location = new System.Drawing.Point(0, 0);
            this.colorDisplayPictureBox.Name = "colorDisplayPictureBox";
            this.colorDisplayPictureBox.Size = new System.Drawing.Size(253, 350);
            this.colorDisplayPictureBox.TabIndex = 189;
            this.colorDisplayPictureBox.TabStop = false;
            // 
            // transparentBackgroundPictureBox
            // 
            this.transparentBackgroundPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.transparentBackgroundPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("transparentBackgroundPictureBox.BackgroundImage")));
            this.transparentBackgroundPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.transparentBackgroundPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.transparentBackgroundPictureBox.Location = new System.Drawing.Point(0, 0);
            this.transparentBackgroundPictureBox.Name = "transparentBackgroundPictureBox";
            this.transparentBackgroundPictureBox.Size = new System.Drawing.Size(253, 350);
            this.transparentBackgroundPictureBox.TabIndex = 190;
            this.transparentBackgroundPictureBox.TabStop = false;
            // 
            // rgbTransparencyTextBox
            // 
            this.rgbTransparencyTextBox.Location = new System.Drawing.Point(239, 1);
            this.rgbTransparencyTextBox.Name = "rgbTransparencyTextBox";
            this.rgbTransparencyTextBox.Size = new System.Drawing.Size(52, 20);
            this.rgbTransparencyTextBox.TabIndex = 40;
            this.rgbTransparencyTextBox.TextChanged += new System.EventHandler(this.rgbTransparencyTextBox_TextChanged);
            // 
            // hsvTransparencyTextBox
            // 
            this.hsvTransparencyTextBox.Location = new System.Drawing.Point(239, 37);
            this.hsvTransparencyTextBox.Name = "hsvTransparencyTextBox";
            this.hsvTransparencyTextBox.Size = new System.Drawing.Size(52, 20);
            this.hsvTransparencyTextBox.TabIndex = 80;
            this.hsvTransparencyTextBox.TextChanged += new System.EventHandler(this.hsvTransparencyTextBox_TextChanged);
            // 
            // hslTransparencyTextBox
            // 
            this.hslTransparencyTextBox.Location = new System.Drawing.Point(239, 73);
            this.hslTransparencyTextBox.Name = "hslTransparencyTextBox";
            this.hslTransparencyTextBox.Size = new System.Drawing.Size(52, 20);
            this.hslTransparencyTextBox.TabIndex = 120;
            this.hslTransparencyTextBox.TextChanged += new System.EventHandler(this.hslTransparencyTextBox_TextChanged);
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(239, 108);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(52, 20);
            this.textBox1.TabIndex = 170;
            // 
            // copyRgbCssButton
            // 
            this.copyRgbCssButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.copyRgbCssButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.copyRgbCssButton.Image = global::Valtevel.Properties.Resources.ContentCopy_16x16;
            this.copyRgbCssButton.Location = new System.Drawing.Point(271, 180);
            this.copyRgbCssButton.Name = "copyRgbCssButton";
            this.copyRgbCssButton.Size = new System.Drawing.Size(20, 20);
            this.copyRgbCssButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.copyRgbCssButton.TabIndex = 221;
            this.copyRgbCssButton.Click += new System.EventHandler(this.copyRgbCssButton_Click);
            // 
            // copyHslCssButton
            // 
            this.copyHslCssButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.copyHslCssButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.copyHslCssButton.Image = global::Valtevel.Properties.Resources.ContentCopy_16x16;
            this.copyHslCssButton.Location = new System.Drawing.Point(271, 217);
            this.copyHslCssButton.Name = "copyHslCssButton";
            this.copyHslCssButton.Size = new System.Drawing.Size(20, 20);
            this.copyHslCssButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.copyHslCssButton.TabIndex = 222;
            this.copyHslCssButton.Click += new System.EventHandler(this.copyHslCssButton_Click);
            // 
            // colorPreviewPanel
            // 
            this.colorPreviewPanel.Controls.Add(this.colorDisplayPictureBox);
            this.colorPreviewPanel.Controls.Add(this.transparentBackgroundPictureBox);
            this.colorPreviewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorPreviewPanel.Location = new System.Drawing.Point(308, 0);
            this.colorPreviewPanel.Name = "colorPreviewPanel";
            this.colorPreviewPanel.Size = new System.Drawing.Size(253, 350);
            this.colorPreviewPanel.TabIndex = 223;
            // 
            // colorValuePanel
            // 
            this.colorValuePanel.Controls.Add(this.copyHexButton);
            this.colorValuePanel.Controls.Add(this.label21);
            this.colorValuePanel.Controls.Add(this.hexColorTextBox);
            this.colorValuePanel.Controls.Add(this.chooseColorButton);
            this.colorValuePanel.Controls.Add(this.copyHslCssButton);
            this.colorValuePanel.Controls.Add(this.pickColorButton);
            this.colorValuePanel.Controls.Add(this.hsvHueTextBox);
            this.colorValuePanel.Controls.Add(this.copyRgbCssButton);
            this.colorValuePanel.Controls.Add(this.cmykCyanTextBox);
            this.colorValuePanel.Controls.Add(this.textBox1);
            this.colorValuePanel.Controls.Add(this.label22);
            this.colorValuePanel.Controls.Add(this.hslTransparencyTextBox);
            this.colorValuePanel.Controls.Add(this.label23);
            this.colorValuePanel.Controls.Add(this.hsvTransparencyTextBox);
            this.colorValuePanel.Controls.Add(this.hsvSaturationTextBox);
            this.colorValuePanel.Controls.Add(this.rgbTransparencyTextBox);
            this.colorValuePanel.Controls.Add(this.hsvValueTextBox);
            this.colorValuePanel.Controls.Add(this.label27);
            this.colorValuePanel.Controls.Add(this.label24);
            this.colorValuePanel.Controls.Add(this.cssHslTextBox);
            this.colorValuePanel.Controls.Add(this.rgbRColorTextBox);
            this.colorValuePanel.Controls.Add(this.cssRgbTextBox);
            this.colorValuePanel.Controls.Add(this.rgbGColorTextBox);
            this.colorValuePanel.Controls.Add(this.label26);
            this.colorValuePanel.Controls.Add(this.rgbBColorTextBox);
            this.colorValuePanel.Controls.Add(this.cmykKeyTextBox);
            this.colorValuePanel.Controls.Add(this.label25);
            this.colorValuePanel.Controls.Add(this.cmykYellowTextBox);
            this.colorValuePanel.Controls.Add(this.hslHueTextBox);
            this.colorValuePanel.Controls.Add(this.cmykMagentaTextBox);
            this.colorValuePanel.Controls.Add(this.hslSaturationTextBox);
            this.colorValuePanel.Controls.Add(this.hslLightnessTextBox);
            this.colorValuePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.colorValuePanel.Location = new System.Drawing.Point(0, 0);
            this.colorValuePanel.Name = "colorValuePanel";
            this.colorValuePanel.Size = new System.Drawing.Size(308, 350);
            this.colorValuePanel.TabIndex = 224;
            // 
            // copyHexButton
            // 
            this.copyHexButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.copyHexButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.copyHexButton.Image = global::Valtevel.Properties.Resources.ContentCopy_16x16;
            this.copyHexButton.Location = new System.Drawing.Point(271, 144);
            this.copyHexButton.Name = "copyHexButton";
            this.copyHexButton.Size = new System.Drawing.Size(20, 20);
            this.copyHexButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.copyHexButton.TabIndex = 223;
            this.copyHexButton.Click += new System.EventHandler(this.copyHexButton_Click);
            // 
            // predefinedColorsPanel
            // 
            this.predefinedColorsPanel.AutoScroll = true;
            this.predefinedColorsPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.predefinedColorsPanel.Location = new System.Drawing.Point(561, 0);
            this.predefinedColorsPanel.Name = "predefinedColorsPanel";
            this.predefinedColorsPanel.Size = new System.Drawing.Size(322, 350);
            this.predefinedColorsPanel.TabIndex = 225;
            // 
            // PickColorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.colorPreviewPanel);
            this.Controls.Add(this.predefinedColorsPanel);
            this.Controls.Add(this.colorValuePanel);
            this.Name = "PickColorControl";
            this.Size = new System.Drawing.Size(883, 350);
            ((System.ComponentModel.ISupportInitialize)(this.colorDisplayPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.transparentBackgroundPictureBox)).EndInit();
            this.colorPreviewPanel.ResumeLayout(false);
            this.colorValuePanel.ResumeLayout(false);
            this.colorValuePanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
