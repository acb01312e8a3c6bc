using System;
using System.Diagnostics;
using System.Text;
using System.Threading;

namespace Valtevel.Tools
{
	/// <summary>
	/// Follows work that is handed from one thread to another (a "jump"), so that an error on the
	/// worker thread can show where the work came from.
	/// </summary>
	public static class ThreadTools
	{
		[ThreadStatic]
		private static ThreadJumpInfo _Current;

		/// <summary>
		/// The jump that arrived last, on any thread.
		/// </summary>
		public static ThreadJumpInfo LastJumpTo { get; private set; }

		/// <summary>
		/// Records the calling thread and stack; the receiving thread calls MarkEnd.
		/// </summary>
		public static ThreadJumpInfo StartJump() => new ThreadJumpInfo(_Current);

		public class ThreadJumpInfo
		{
			public ThreadJumpInfo Previous { get; }
			public string SourceThread { get; }
			public StackTrace SourceTrace { get; }
			public DateTime Started { get; }
			public string TargetThread { get; private set; }
			public DateTime? Arrived { get; private set; }

			internal ThreadJumpInfo(ThreadJumpInfo previous)
			{
				Previous = previous;
				SourceThread = ThreadName;
				SourceTrace = new StackTrace(2, true);
				Started = DateTime.Now;
			}

			private static string ThreadName => Thread.CurrentThread.Name ?? ("#" + Thread.CurrentThread.ManagedThreadId);

			/// <summary>
			/// Called on the receiving thread when the work starts there.
			/// </summary>
			public void MarkEnd()
			{
				TargetThread = ThreadName;
				Arrived = DateTime.Now;
				_Current = this;
				LastJumpTo = this;
			}

			/// <summary>
			/// This jump and the jumps before it, newest first, each with the stack it came from.
			/// </summary>
			public string FullTraceFormatted
			{
				get
				{
					StringBuilder sb = new StringBuilder();
					for (ThreadJumpInfo jump = this; jump != null; jump = jump.Previous)
					{
						sb.AppendLine($"{jump.SourceThread} -> {jump.TargetThread ?? "(not arrived)"} @ {jump.Started:HH:mm:ss.fff}" + (jump.Arrived.HasValue ? $" (+{(jump.Arrived.Value - jump.Started).TotalMilliseconds:0} ms)" : ""));
						sb.AppendLine(jump.SourceTrace.ToString());
					}
					return sb.ToString();
				}
			}

			public string FullTraceHTML => "<html><body><pre>" + System.Net.WebUtility.HtmlEncode(FullTraceFormatted) + "</pre></body></html>";

			public override string ToString() => $"{SourceThread} -> {TargetThread}";
		}
	}
}
