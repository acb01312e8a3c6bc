/*
 * Replaces the RichTextBox's own scroll bars with custom pan scroll bars and keeps the two in step
 * in both directions. Movement of a pan bar is turned into standard Win32 WM_VSCROLL or WM_HSCROLL
 * messages sent to the text box. After the text box moves by wheel, page, selection or mark click,
 * AdjustScrollBar works out where the vertical block belongs from the first visible line. Text
 * changes resize the block and its step through Init, and CheckText draws coloured line marks. The
 * fields _ChangeDown and _ChangeUp keep fractional bar movement from one event to the next.
 */
using Valtevel.Tools.Syntax;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TextCoord = System.Tuple<int, int>;

namespace Valtevel.Gui.Controls.ScrollControls
{
    public partial class ScrollControl : UserControl
    {
        public ScrollControl()
        {
            InitializeComponent();

            // With the designer sizes (control 325x284, panel 20x20) this puts the hidden panel at
            // (305, 264), the corner where the two bars meet.
            fillSpacePanel.Location = new Point((this.Size.Width - fillSpacePanel.Width),(this.Size.Height - fillSpacePanel.Height));

            richTextBox.MouseWheel += RichTextBox_MouseWheel;
        }

        # region Unmanaged Code

        /// <summary>
        /// SendMessage drives the text box's own scrolling even though its native scroll bars are
        /// turned off in the designer.
        /// </summary>
        [DllImport("User32", EntryPoint = "SendMessage")]
        private static extern uint SendMessage(IntPtr hWnd, uint Msg, uint wParam, uint lParam);
        /// <summary>
        /// The LINE, PAGE and TOP/BOTTOM codes come in matching pairs because horizontal and
        /// vertical scroll messages share the same values.
        /// </summary>
        private const uint WM_HSCROLL = 0x114;
        private const uint WM_VSCROLL = 0x115;
        private const uint SB_LINEUP = 0;
        private const uint SB_LINELEFT = 0;
        private const uint SB_LINEDOWN = 1;
        private const uint SB_LINERIGHT = 1;
        private const uint SB_PAGEUP = 2;
        private const uint SB_PAGELEFT = 2;
        private const uint SB_PAGEDOWN = 3;
        private const uint SB_PAGERIGHT = 3;
        private const uint SB_TOP = 6;
        private const uint SB_LEFT = 6;
        private const uint SB_BOTTOM = 7;
        private const uint SB_RIGHT = 7;
        private const uint SB_ENDSCROLL = 8;

        #endregion

        /// <summary>
        /// Empty or whitespace-only text leaves the bar unchanged. For example, 100 lines at a font
        /// height of 13 give a content height of 1300, and a text box 264 high gives viewPart ≈
        /// 0.203, so 20 lines are visible.
        /// </summary>
        private void Init()
        {
            if (!string.IsNullOrWhiteSpace(richTextBox.Text))
            {
                var lineCount = richTextBox.Lines.Length;
                var contentHeight = lineCount * richTextBox.Font.Height;

                float viewPart = (1.0f * richTextBox.Height / contentHeight);
                int visibleLines = (int)(lineCount * viewPart);
                     

                // With a bar height of 284 the block is 244 * 0.203 ≈ 49. The Min cap keeps the
                // block within Height - 40 when the content is shorter than the view and viewPart
                // is above 1.
                panVerticalScrollBar.ScrollBarBlockHeight=Math.Min((int)((panVerticalScrollBar.Height-40)*viewPart), panVerticalScrollBar.Height - 40);
                panVerticalScrollBar.ScrollBarEnabled = (((lineCount - 1) * richTextBox.Font.Height) > richTextBox.Height) ||
                    (contentHeight > richTextBox.Height);
                // The free track length is spread over the lines that cannot be shown: (244 - 49)
                // / (100 - 20) ≈ 2.44 pixels per line.
                panVerticalScrollBar.ScrollStep = (float)(panVerticalScrollBar.Height - 40 - panVerticalScrollBar.ScrollBarBlockHeight) / (float)(lineCount - visibleLines);
            }
        }

        /// <summary>
        /// Each wheel event scrolls exactly one line, because only the sign of Delta is used and
        /// not its size.
        /// </summary>
        private void RichTextBox_MouseWheel(object sender, MouseEventArgs e)
        {
            // Scrolling
            if (e.Delta > 0)
            {
                SendMessage(richTextBox.Handle, WM_VSCROLL, SB_LINEUP, 0);
            }
            else
            {
                SendMessage(richTextBox.Handle, WM_VSCROLL, SB_LINEDOWN, 0);
            }

            AdjustScrollBar();
        }

        /// <summary>
        /// Bar changes are added up here across events, so small drags add up to whole lines
        /// instead of being lost; the down and up totals are kept separately.
        /// </summary>
        float _ChangeDown = 0;
        float _ChangeUp = 0;
        private void panScrollBar1_ScrollPositionChanged(object sender, PanScrollBar.ScrollEventArgs e)
        {
            float scrollBegin = panVerticalScrollBar.ScrollPosition - 20;        // Reales Top
            int realHeight = panVerticalScrollBar.Height - 40 - panVerticalScrollBar.ScrollBarBlockHeight; // Reale ScrollBar Höhe
            float difference = (float)richTextBox.Lines.Length / realHeight;           // Höhenunterschied zwischen RTB/Inhalt und ScrollBar

            if (e.Change > 0)
            {
                _ChangeDown += e.Change;
                // The 0.001 tolerance lets a float total of almost 1 count as a full line. Changes
                // of 0.4, 0.4 and 0.4 add up to 1.2, which sends one SB_LINEDOWN and resets the
                // total to 0; a total of 1.6 would send two.
                if (Math.Abs(_ChangeDown - 1f) < 0.001 || _ChangeDown > 1f)
                {
                    for (int i = 0; i < (int)Math.Round(_ChangeDown, MidpointRounding.AwayFromZero); i++)
                    {                        
                            SendMessage(richTextBox.Handle, WM_VSCROLL, SB_LINEDOWN, 0);                        
                    }
                    _ChangeDown = 0;
                }

                // When the block reaches its end position, the text box jumps to the bottom so
                // that rounding cannot leave the last lines hidden.
                if ((int)Math.Round(panVerticalScrollBar.ScrollPosition) == panVerticalScrollBar.ScrollMaxPosition)
                {
                    SendMessage(richTextBox.Handle, WM_VSCROLL, SB_BOTTOM, 0);
                }
            }
            else if (e.Change < 0)
            {
                _ChangeUp += e.Change;
                if (Math.Abs(_ChangeUp + 1f) < 0.001 || _ChangeUp < -1f)
                {
                    for (int i = 0; i < (int)Math.Round(Math.Abs(_ChangeUp), MidpointRounding.AwayFromZero); i++)
                    {                        
                            SendMessage(richTextBox.Handle, WM_VSCROLL, SB_LINEUP, 0);                        
                    }
                    _ChangeUp = 0;
                }
                // The same snap applies at the top, using SB_TOP.
                if ((int)Math.Round(panVerticalScrollBar.ScrollPosition) == panVerticalScrollBar.ScrollMinPosition)
                {
                    SendMessage(richTextBox.Handle, WM_VSCROLL, SB_TOP, 0);
                }
            }
        }

        /// <summary>
        /// Scrolls one column per event in the direction of the change, whatever the size of the
        /// change.
        /// </summary>
        private void panHorizontalScrollBar_ScrollPositionChanged(object sender, PanScrollBar.ScrollEventArgs e)
        {
            if (e.Change > 0)
            {
                SendMessage(richTextBox.Handle, WM_HSCROLL, SB_LINERIGHT, 0);
            }
            else if (e.Change < 0)
            {
                SendMessage(richTextBox.Handle, WM_HSCROLL, SB_LINELEFT, 0);
            }
        }

        private void panScrollBar1_ScrollPageUp(object sender, EventArgs e)
        {
            // Page moves skip the accumulators, so the block position is then taken from the text
            // box.
            SendMessage(richTextBox.Handle, WM_VSCROLL, SB_PAGEUP, 0);

            AdjustScrollBar();
        }

        private void panScrollBar1_ScrollPageDown(object sender, EventArgs e)
        {
            SendMessage(richTextBox.Handle, WM_VSCROLL, SB_PAGEDOWN, 0);

            AdjustScrollBar();
        }

        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {
            Init();
        }

        private void richTextBox_SelectionChanged(object sender, EventArgs e)
        {
            // Moving the caret can scroll the text box, so the block is resynced.
            AdjustScrollBar();
        }

        public void SelectNormal(int start,int length)
        {
            // Unhooking the handler keeps a programmatic selection from calling AdjustScrollBar;
            // callers such as the mark click resync the bar themselves.
            richTextBox.SelectionChanged -= richTextBox_SelectionChanged;
            richTextBox.Select(start, length);
            richTextBox.SelectionChanged += richTextBox_SelectionChanged;
        }

        private void AdjustScrollBar()
        {
            // The character at client point (1,1) gives the first visible line.
            var lineIndex = richTextBox.GetCharIndexFromPosition(new Point(1, 1));
            var firstLine = richTextBox.GetLineFromCharIndex(lineIndex); //erste sichtbare Zeile (ungenau, entspricht oberer Titelzeile)

            var lineCount = richTextBox.Lines.Length;  // Anzahl der Inhaltszeilen
            var visLines = GetVisibleLines(lineCount); // Anzahl der sichtbaren Zeilen
            var lastLine = lineCount - firstLine;
            var linesAtBottom = lastLine > visLines ? visLines : lastLine;

            if (linesAtBottom < 0)
            {
                linesAtBottom = 0;
            }
            // For example, with 100 lines, 20 visible and firstLine 40: lastLine is 60,
            // linesAtBottom is 20 and percent is 40*100/80 = 50. The ternary avoids dividing by
            // zero when lineCount equals linesAtBottom.
            var percent = lineCount - linesAtBottom == 0 ? 0 : (int)Math.Round(firstLine * 100.0 / (lineCount - linesAtBottom), MidpointRounding.AwayFromZero);
            var blockHeight = (panVerticalScrollBar.Height - 40 - panVerticalScrollBar.ScrollBarBlockHeight);
           
            // With a free track of 195, integer maths gives 195*50/100 + 20 = 117.
            var lineHeight = (blockHeight * percent / 100) + 20; //scrollbar - scrollbar block

            this.panVerticalScrollBar.ChangeScrollBlockPosition(lineHeight);
        }

        /// <summary>
        /// Uses the same ratio as Init, so the block size and its position match.
        /// </summary>
        private int GetVisibleLines(int lineCount)
        {
            var contentHeight = lineCount * richTextBox.Font.Height;

            float viewPart = (1.0f * richTextBox.Height / contentHeight);

            return (int)(lineCount * viewPart);
        }

        public void CheckText(List<TextRange> textRanges)
        {
            // Each line gets at most one mark, and the first range found on a line decides its
            // colour (orange for underline, red for strikeout). Ranges in any other style are
            // ignored.
            var alreadyStored = new HashSet<int>();
            panVerticalScrollBar.ClearMarks();
            foreach (TextRange t in textRanges)
            {
                if (t.Style == FontStyle.Underline)
                {
                    int lineNumber = richTextBox.GetLineFromCharIndex(t.Index);
                    if (alreadyStored.Add(lineNumber))
                    {
                        panVerticalScrollBar.SetMarkAtPosition(lineNumber, Color.Orange);
                    }
                }
                else if (t.Style == FontStyle.Strikeout)
                {
                    int lineNumber = richTextBox.GetLineFromCharIndex(t.Index);
                    if (alreadyStored.Add(lineNumber))
                    {
                        panVerticalScrollBar.SetMarkAtPosition(lineNumber, Color.Red);
                    }
                }
            }
        }

        private void panScrollBar1_OnMarkClick(object sender, PanScrollBar.ScrollMarkEventArgs e)
        {
            // Puts the caret at the start of the marked line and then scrolls it into view.
            SelectNormal(richTextBox.GetFirstCharIndexFromLine(e.linePosition), 0);
            richTextBox.ScrollToCaret();

            AdjustScrollBar();
        }
    }
}
