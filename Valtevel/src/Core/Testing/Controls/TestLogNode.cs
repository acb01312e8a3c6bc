/*
 * Log row for one test case in the test log tree. It shows the wall-clock time of creation and the
 * owner's elapsed stopwatch time. Refresh rewrites the time cell, either with the live stopwatch
 * value or, once finished, with the execute phase duration.
 */
using System.Drawing;
using DevComponents.AdvTree;

namespace Valtevel.Core.Testing.Controls
{
	public class TestLogNode : Node
	{
		public PanTestCase TestCase { get; set;} 
		public string Message { get; set; }
		public string Details { get; set; }
		public Cell TimeCell { get; set; }

		public TestLogNode(PanTestCase owner, TestLogType type, string message, string details = "")
		{
			Image = type.Image; 
			TestCase  = owner;
			Message = message;
			Details = details;
			Text = System.DateTime.Now.ToString("HH:mm:ss");
			// The format adds thousands separators, e.g. 1234 elapsed milliseconds shows as
			// "1,234ms".
			TimeCell = new Cell(owner.Time.ToString("#,##0") + "ms");
			Cells.Add(TimeCell);
			Cells.Add(new Cell(message));
			// Adding an entry also updates the owner's run node, so its time cell shows the
			// current elapsed time.
			TestCase.TestLogNode?.Refresh();
		}

        /// <summary>
        /// Gibt der Methode an, ob die Zeit kalkuliert bzw. als Gesamtzeit angezeigt werden soll
        /// </summary>
        public void Refresh(bool finished = false)
        {
			// When finished, only ExecuteTime counts, e.g. 2.5 seconds gives 2500; otherwise the
			// live stopwatch of the current phase is shown.
			long time = finished?(long)TestCase.ExecuteTime.TotalMilliseconds:TestCase.Time;
			TimeCell.Text = time.ToString("#,##0") + "ms";
        }
    }
}
