/*
 * A code editor control built on a ScrollControl's rich text box. It colors the text from
 * IHighlighter ranges and shows parse errors in a text box at the bottom. Ctrl+Space offers
 * completions from ISense. Through IDataMapper it binds the text to a property of an IPersistent
 * object: Init loads the value, IsDirty and DiffString compare it with the loaded text, and Apply
 * writes it back. Every text change runs Colorize, raises CodeChanged, then analyzes again and
 * hands the ranges to scrollControl.CheckText.
 */
using Valtevel.Extensions;
using Valtevel.Gui.Controls.ScrollControls;
using Valtevel.Tools;
using Valtevel.Tools.Syntax;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Valtevel.Gui.Forms;
using Valtevel.Core.Data;
using Valtevel.Gui.Forms.Input;

namespace Valtevel.Gui.Controls
{
	public class PanEditorControl : UserControl, IDataMapper
	{
		#region Private

		private bool _Crtl = false;

		/// <summary>
		/// Holds one font per FontStyle value 0 to 31, so Format can look up any combination of
		/// style flags a range carries.
		/// </summary>
		private Dictionary<FontStyle, Font> _CachedFonts { get; set; } = new Dictionary<FontStyle, Font>();
		/// <summary>
		/// The ranges from the last Colorize pass, with their hashes, used to decide which ranges
		/// need formatting again.
		/// </summary>
		private List<TextRange> _LastTSR = new List<TextRange>();
		private Exception _lastEx = null;
		#endregion
		#region Public
		/// <summary>
		/// Setting Code first empties _LastTSR, so the colorizing that follows the text change has
		/// no earlier pass to compare against.
		/// </summary>
		[Browsable(false)]
		public string Code { get { return scrollControl.richTextBox.Text; } set { _LastTSR = new List<TextRange>(); scrollControl.richTextBox.Text = value; } }
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IHighlighter Highlighter { get; set; }
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ISense Senser { get; set; }
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TextRange DefaultStyle { get; set; }
		#endregion
		#region DataMapper
		[System.ComponentModel.Category("Data Mapping")]
		public String PropertyLabel { get; set; }
		[System.ComponentModel.Category("Data Mapping")]
		public String PropertyName { get; set; }
		[System.ComponentModel.Category("Data Mapping")]
		public String PropertyDescription { get; set; }
		[System.ComponentModel.Category("Data Mapping")]
		public bool NullIfEmpty { get; set; }

		public bool ReadOnly { get; set; }

		string IDataMapper.Name { get { return this.Name; } set { this.Name = value; } }

		private String InitialText { get; set; }

		/// <summary>
		/// With NullIfEmpty set, an empty string and null count as equal. For example, a loaded
		/// value of null and Code "" is not dirty.
		/// </summary>
		[Browsable(false)]
		public bool IsDirty
		{
			get
			{
				string curVal = NullIfEmpty ? ((Code == "" ? null : Code)) : Code;
				string lastVal = NullIfEmpty ? (InitialText == "" ? null : InitialText) : InitialText;
				return curVal != lastVal;
			}
		}

		/// <summary>
		/// Builds an HTML table row: the label (or PropertyName when there is no label), then the
		/// loaded value, then the current value. With NullIfEmpty set, empty values show as an
		/// italic NULL.
		/// </summary>
		[Browsable(false)]
		public string DiffString
		{
			get
			{
				string curVal = NullIfEmpty ? ((Code == "" ? "<i>NULL</i>" : Code)) : Code;
				string lastVal = NullIfEmpty ? (InitialText == "" ? "<i>NULL</i>" : InitialText) : InitialText;
				return "<tr><th>" + (!string.IsNullOrEmpty(PropertyLabel) ? PropertyLabel : PropertyName) + "</th><td>" + lastVal + "</td><td>" + curVal + "</td></tr>";
			}
		}

		/// <summary>
		/// Without an object or a property name, the box is cleared and disabled. Otherwise, even
		/// when reading the value fails, it is enabled unless ReadOnly.
		/// </summary>
		public void Init(PanDataPanel owner, IPersistent obj)
		{
			if (obj != null && PropertyName != "" && PropertyName != null)
			{
				try
				{
					Code = (ClassTools.Resolve(obj, PropertyName))?.ToString();
					// The baseline is read back from the box, so IsDirty compares like with like.
					InitialText = Code;
				}
				catch (Exception eptb)
				{
					ErrorForm.ShowError("Unable to init PanTextBox property " + PropertyName, eptb);
				}
				Enabled = !ReadOnly;
				}
				else
				{
					Code = "";
					Enabled = false;
				}
		}

		/// <summary>
		/// Does nothing without an object or a property name.
		/// </summary>
		public void Apply(IPersistent obj)
		{
			string curVal = NullIfEmpty ? ((Code == "" ? null : Code)) : Code;

			if (obj != null && PropertyName != "" && PropertyName != null)
				ClassTools.SetProperty(obj, PropertyName, curVal);
		}

		#endregion

		#region Serializing

		#endregion

		public PanEditorControl()
		{
			InitializeComponent();

			scrollControl.richTextBox.KeyDown += richTextBox_KeyDown;
			scrollControl.richTextBox.KeyPress += richTextBox_KeyPress;
			scrollControl.richTextBox.TextChanged += richTextBox_TextChanged;

			scrollControl.richTextBox.SetDoubleBuffered(true);
			scrollControl.richTextBox.SetStyles(ControlStyles.OptimizedDoubleBuffer,true);

			DefaultStyle = new TextRange(-1,-1);
			NullIfEmpty = false;

			// The fonts are derived from the box's selection font at construction time.
			for (int x = 0; x < 32; x++)
			{
				_CachedFonts[(FontStyle)x] = new Font(scrollControl.richTextBox.SelectionFont, (FontStyle)x);
			}
		}
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x02000000;
				return cp;
			}
		}
		public List<TextRange> Analyze(string text)
		{
			return Highlighter?.Analyze(text);
		}

		/// <summary>
		/// Each property is assigned only when it differs, which keeps the rich text box from being
		/// changed when nothing is new.
		/// </summary>
		public void Format(TextRange tr)
		{
			scrollControl.SelectNormal(tr.Index, tr.Length);
			if (scrollControl.richTextBox.SelectionColor != tr.Color)
				scrollControl.richTextBox.SelectionColor = tr.Color;
			if (scrollControl.richTextBox.SelectionBackColor != tr.BackColor)
				scrollControl.richTextBox.SelectionBackColor = tr.BackColor;
			Font font = _CachedFonts[tr.Style];
			if (scrollControl.richTextBox.SelectionFont != font)
				scrollControl.richTextBox.SelectionFont = font;
		}

        public bool IsValid { get { return _lastEx == null; } }

        /// <summary>
        /// Shows or hides the error box and splitter only when the state switches between error and
        /// no error.
        /// </summary>
        public void ShowError(Exception ex)
		{
			if (_lastEx == null && ex != null)
			{
				errorTextBoxX.Visible = true;
				splitter.Visible = true;
			}
			else if (_lastEx != null && ex == null)
			{
				errorTextBoxX.Visible = false;
				splitter.Visible = false;
			}

			ParseException pe;
			if (ex != null && (pe = ex as ParseException) != null)
			{
				// Underlines two characters starting one before the reported position, clamped at
				// 0. This is the same span the error-box click selects.
				TextRange tr = new TextRange((int)Math.Max(pe.Position - 1, 0), (int)2) { Style = FontStyle.Underline, Color = TextRange.Error };
				Format(tr);
				List<TextRange> newList = new List<TextRange>();
				foreach (TextRange last in _LastTSR)
				{
					// Keeps only ranges entirely clear of the underlined span. A range that ends
					// exactly at its start is dropped too.
					if (last.Index + last.Length < tr.Index || tr.Index + tr.Length < last.Index)
					{
						newList.Add(last);
					}
				}
				_LastTSR = newList;
			}
			errorTextBoxX.Text = ex != null ? ex.Message : null;
			var old = _lastEx;
			_lastEx = ex;
			// Fires on any change of the stored exception, including one error replacing another.
			if (old != ex) _ValidChanged?.Invoke(this, EventArgs.Empty);
		}
		private void errorTextBoxX_Click(object sender, EventArgs e)
		{
			if (_lastEx != null && _lastEx is ParseException)
			{
				var ex = (ParseException)_lastEx;
				scrollControl.richTextBox.Focus();
				scrollControl.richTextBox.SelectionStart = Math.Max((int)ex.Position - 1, 0);
				scrollControl.richTextBox.SelectionLength = 2;
			}
		}

		private bool _coloring = false;
		/// <summary>
		/// The window size for the rolling hashes in Colorize. It grows or shrinks by one after
		/// each pass.
		/// </summary>
		private int _AdaptiveTextBoxRange = 50;
		private bool _AdaptiveTextBoxRangeChanged = false;
		/// <summary>
		/// Fills the gaps between highlighter ranges with copies of DefaultStyle, gives each range
		/// a rolling hash and reformats only what FreshExceptWith keeps against the previous pass.
		/// _coloring blocks nested calls while a pass is running. Selection, scroll position and
		/// focus are saved first and restored at the end.
		/// </summary>
		public void Colorize()
		{
			if (_coloring)
				return;

			string text = scrollControl.richTextBox.Text;
			int startIndex = scrollControl.richTextBox.SelectionStart;
			int selectionLength = scrollControl.richTextBox.SelectionLength;

			List<TextRange> newList = null;
			try
			{
				newList = Analyze(text);
				ShowError(null);
			}
			catch (Exception ex)
			{
				ShowError(ex);
				// ShowError may have moved the selection by underlining, so the caret is put back.
				scrollControl.richTextBox.SelectionStart = startIndex;
				scrollControl.richTextBox.SelectionLength = selectionLength;
			}

			// When the highlighter is absent or analysis threw, formatting is left unchanged.
			if (newList == null)
				return;
			bool focused = scrollControl.richTextBox.Focused;
			_coloring = true;
			Point scrollPoint = scrollControl.richTextBox.GetScrollPoint();
			scrollControl.richTextBox.SuspendDrawing();
			// Takes focus away while formatting and gives it back at the end.
			if (focused)
				FindForm().ActiveControl = null;
			int lastIndex = 0;

			List<TextRange> allRanges = new List<TextRange>();
			Queue<int> lastQueue = new Queue<int>();

			// Ranges are expected in ascending, non-overlapping order. For example, text of length
			// 10 with one range at index 2, length 3 gives default (0,2), the range, then default
			// (5,5).
			foreach (TextRange tr in newList)
			{
				if (lastIndex != tr.Index)
				{
					allRanges.Add(DefaultStyle.Copy(lastIndex, tr.Index - lastIndex));
				}
				allRanges.Add(tr);
				lastIndex = tr.Index + tr.Length;
			}
			if (text.Length != lastIndex)
			{
				allRanges.Add(DefaultStyle.Copy(lastIndex, text.Length - lastIndex));
			}
			int hash = 0;
			// After a window change, the previous pass's hashes are recomputed with the new size,
			// so both lists are hashed the same way before comparing.
			if (_AdaptiveTextBoxRangeChanged)
			{
				foreach (TextRange tr in _LastTSR)
				{
					hash ^= tr.OwnHash;
					if (lastQueue.Count > _AdaptiveTextBoxRange)
						hash ^= lastQueue.Dequeue();
					tr.CalcedHash = hash;
					lastQueue.Enqueue(tr.OwnHash);
				}
				hash = 0;
				lastQueue.Clear();
				_AdaptiveTextBoxRangeChanged = false;
			}
			// OwnHash mixes the range's own hash with its text. CalcedHash XORs it with the
			// OwnHash of up to _AdaptiveTextBoxRange earlier ranges. For example, with a window of
			// 1, the third range gets o1^o2 once o0 is dequeued.
			foreach (TextRange all in allRanges)
			{
				all.RIndex = text.Length - (all.Index + all.Length);
				all.OwnHash = (all.OwnHashCode ^ text.Substring(all.Index, all.Length).GetHashCode());
				hash ^= all.OwnHash;
				if (lastQueue.Count > _AdaptiveTextBoxRange)
					hash ^= lastQueue.Dequeue();
				all.CalcedHash = hash;
				lastQueue.Enqueue(all.OwnHash);
			}
			List<TextRange> validList = allRanges.FreshExceptWith(_LastTSR).ToList();
			if (_LastTSR.Any())
			{
				// With a window of 50, 100 or more ranges to reformat raise it to 51, and 75 or
				// fewer lower it to 49.
				if (validList.Count >= _AdaptiveTextBoxRange * 2)
				{
					_AdaptiveTextBoxRange++;
					_AdaptiveTextBoxRangeChanged = true;
				}
				else if (validList.Count <= _AdaptiveTextBoxRange + _AdaptiveTextBoxRange/2)
				{
					_AdaptiveTextBoxRange--;
					_AdaptiveTextBoxRangeChanged = true;
				}
			}
			_LastTSR = allRanges;

			scrollControl.richTextBox.Visible = false;
			foreach (TextRange tr in validList)
			{
				Format(tr);
			}
			scrollControl.richTextBox.Visible = true;
			scrollControl.richTextBox.SelectionStart = startIndex;
			scrollControl.richTextBox.SelectionLength = selectionLength;
			scrollControl.richTextBox.SetScrollPoint(scrollPoint);
			scrollControl.richTextBox.ResumeDrawing(false);
			if (focused)
				scrollControl.richTextBox.Focus();
			_coloring = false;
		}

		public void Sense()
		{
			Point pos = scrollControl.richTextBox.GetPositionFromCharIndex(scrollControl.richTextBox.SelectionStart + scrollControl.richTextBox.SelectionLength);
			// Places the selection list 23 px below the screen point of the selection end.
			pos = scrollControl.richTextBox.PointToScreen(pos).Add(0,23);

			// A missing Senser yields an empty list, and then no list is shown. A chosen item
			// replaces the selection with the Senser's text for it.
			List<object> sense = (List<object>)Senser?.Sense(Code, scrollControl.richTextBox.SelectionStart) ?? new List<object>();
			if (sense.Count > 0)
				FastSelectForm.Select(sense, delegate(object obj) 
				{
					if (obj != null)
						scrollControl.richTextBox.SelectedText = Senser?.Transform(obj);
				}, pos, null);
		}

		#region Events

		private void richTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Remembers whether Ctrl was held, since KeyPress does not report modifiers.
			_Crtl = e.Control;
		}

		private void richTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (_Crtl && e.KeyChar == ' ')
			{
				Sense();
				e.Handled = true;
			}
			if (e.KeyChar == '\t')
			{
				e.Handled = true;
				// Pads with spaces to the next column that is a multiple of 4. Column 6 gets 2
				// spaces, and column 8 gets 4.
				int toAdd = 4 - (scrollControl.richTextBox.SelectionStart - scrollControl.richTextBox.GetFirstCharIndexOfCurrentLine()) % 4;
				scrollControl.richTextBox.SelectedText = new string(' ', toAdd);
			}
		}
		/// <summary>
		/// The text is analyzed twice: once inside Colorize and again here for CheckText.
		/// </summary>
		private void richTextBox_TextChanged(object sender, EventArgs e)
		{
			Colorize();

			_CodeChanged?.Invoke(this, EventArgs.Empty);

			int startIndex = scrollControl.richTextBox.SelectionStart;
			int selectionLength = scrollControl.richTextBox.SelectionLength;

			List<TextRange> newList = null;
			try
			{
				newList = Analyze(Code);
				ShowError(null);
			}
			catch (Exception ex)
			{
				ShowError(ex);
				scrollControl.richTextBox.SelectionStart = startIndex;
				scrollControl.richTextBox.SelectionLength = selectionLength;
			}
			if (newList != null)
				scrollControl.CheckText(newList);
		}
		#endregion

		#region Public Events
		private EventHandler _CodeChanged { get; set; }		
		/// <summary>
		/// Handlers are kept in private delegate properties that the add and remove accessors
		/// combine and remove.
		/// </summary>
		public event EventHandler CodeChanged
		{
			add { _CodeChanged = (EventHandler)Delegate.Combine(_CodeChanged, value); }
			remove { _CodeChanged = (EventHandler)Delegate.Remove(_CodeChanged, value); }
		}

		private EventHandler _ValidChanged { get; set; }
		public event EventHandler ValidChanged
		{
			add { _ValidChanged = (EventHandler)Delegate.Combine(_ValidChanged, value); }
			remove { _ValidChanged = (EventHandler)Delegate.Remove(_ValidChanged, value); }
		}
		#endregion

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.splitter = new DevComponents.DotNetBar.ExpandableSplitter();
			this.errorTextBoxX = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.scrollControl = new Valtevel.Gui.Controls.ScrollControls.ScrollControl();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.scrollControl);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(405, 276);
			this.panel1.TabIndex = 1;
			// 
			// splitter
			// 
			this.splitter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.splitter.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.splitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.splitter.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.splitter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.splitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.splitter.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.splitter.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.splitter.ForeColor = System.Drawing.Color.Black;
			this.splitter.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.splitter.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.splitter.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.splitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
			this.splitter.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(151)))), ((int)(((byte)(61)))));
			this.splitter.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(184)))), ((int)(((byte)(94)))));
			this.splitter.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
			this.splitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
			this.splitter.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.splitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.splitter.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.splitter.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.splitter.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.splitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.splitter.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.splitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
			this.splitter.Location = new System.Drawing.Point(0, 276);
			this.splitter.Name = "splitter";
			this.splitter.Size = new System.Drawing.Size(405, 6);
			this.splitter.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
			this.splitter.TabIndex = 1;
			this.splitter.TabStop = false;
			this.splitter.Visible = false;
			// 
			// errorTextBoxX
			// 
			this.errorTextBoxX.BackColor = System.Drawing.Color.White;
			this.errorTextBoxX.Border.Class = "TextBoxBorder";
			this.errorTextBoxX.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.errorTextBoxX.DisabledBackColor = System.Drawing.Color.White;
			this.errorTextBoxX.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.errorTextBoxX.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.errorTextBoxX.ForeColor = System.Drawing.Color.Black;
			this.errorTextBoxX.Location = new System.Drawing.Point(0, 282);
			this.errorTextBoxX.Multiline = true;
			this.errorTextBoxX.Name = "errorTextBoxX";
			this.errorTextBoxX.PreventEnterBeep = true;
			this.errorTextBoxX.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.errorTextBoxX.Size = new System.Drawing.Size(405, 114);
			this.errorTextBoxX.TabIndex = 2;
			this.errorTextBoxX.Visible = false;
			this.errorTextBoxX.WordWrap = false;
			this.errorTextBoxX.Click += new System.EventHandler(this.errorTextBoxX_Click);
			// 
			// scrollControl
			// 
			this.scrollControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scrollControl.Location = new System.Drawing.Point(0, 0);
			this.scrollControl.Name = "scrollControl";
			this.scrollControl.Size = new System.Drawing.Size(405, 276);
			this.scrollControl.TabIndex = 0;
			// 
			// PanEditorControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.splitter);
			this.Controls.Add(this.errorTextBoxX);
			this.Name = "PanEditorControl";
			this.Size = new System.Drawing.Size(405, 396);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.Panel panel1;
		private DevComponents.DotNetBar.ExpandableSplitter splitter;
		private DevComponents.DotNetBar.Controls.TextBoxX errorTextBoxX;
		public Valtevel.Gui.Controls.ScrollControls.ScrollControl scrollControl;
	}
}
