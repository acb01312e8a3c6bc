/*
 * Base class for a test case, run in three timed phases by Run: Init, then Execute, then CleanUp.
 * One Stopwatch is restarted for each phase, and its elapsed time is stored in InitTime,
 * ExecuteTime and CleanUpTime. Status changes push the status image to the linked TestNode and
 * TestLogNode. Messages go to the optional Logger or, when none is set, to TestModule's log tree
 * under the run's log node. Warnings collected during Execute turn a successful run into Warning
 * status, while an exception turns it into Error.
 */
using Valtevel.Core.Testing.Controls;
using Valtevel.Core.Logging;
using Valtevel.Core.Data;
using Valtevel.Tools;
using Valtevel.Modules.Administration;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;

namespace Valtevel.Core.Testing
{
	public abstract class PanTestCase
	{
		public virtual string Name {
			get{ return GetType().Name; }
		}

		private PanTestStatus _status = PanTestStatus.Open;
		public PanTestStatus Status
		{
			get { return _status; }
			// Setting the status updates both linked nodes' images; a failing tree refresh is
			// ignored so it cannot break a running test.
			set { _status = value;  
				if(TestNode != null)TestNode.Image = _status.Image;
				if (TestLogNode != null)TestLogNode.Image = _status.Image;
				try
				{
					if (TestLogNode?.TreeControl != null)TestLogNode.TreeControl.Refresh();
				}
				catch {}
			}
		}

		public virtual DataManager DataManager { get; set; } = Globals.DataManager;

		public TestModule TestModule {
			get{ return TestModule.Instance; }
		}

		public ILogger Logger { get; set; } = null;

		public virtual bool HasChildren {get; set; } = false;

		public TestLogNode TestLogNode;

		public long Start { get; set; }
		public long Finish { get; set; }
		/// <summary>
		/// Live value of the shared stopwatch, so it measures only the phase currently being timed.
		/// </summary>
		public long Time {
			get{ return Stopwatch.ElapsedMilliseconds; }
		}

		public Stopwatch Stopwatch { get; set; } = new Stopwatch();
		public TimeSpan InitTime { get; set;}
		public TimeSpan ExecuteTime { get; set; }
		public TimeSpan CleanUpTime { get; set; }
		public TimeSpan TotalTime { 
			get
			{
				return InitTime + ExecuteTime + CleanUpTime;
			}
		}

		public Exception LastException { get; set; }
		/// <summary>
		/// Cleared at the start of every Run; Warn adds to it and Run reads it to choose the final
		/// status.
		/// </summary>
		public List<string> Warnings = new List<string>();

		public TestNode TestNode { get; set; } = null;

		public int Counter { get; set; } = 0;

        public PanTestCase()
        {
        }

		protected abstract void Execute();

		public virtual void Init() { }

		public virtual void CleanUp() { }

		public virtual void ClearTestLogNode(){
			TestLogNode?.Dispose();
			TestLogNode = null;
		}

		public virtual TestLogNode CreateTestLogNode()
        {
			return TestModule?.Log(this, TestLogType.TestRun, Name, "");
		}

		public virtual void Log(TestLogType type, string message, string details = null, TestLogNode parent = null)
		{
			// A parent passed in takes precedence over the run's log node; with a Logger set, the
			// parent is ignored.
			if (Logger == null)
			{
				// log as test log node
				TestModule?.Log(this, parent ?? TestLogNode, type, message, details);
			}
			else
			{
				// test log to file
				Logger.Info("Test", $"[{Name}] {type.LogLevel.Name}: {message}; {details}");
			}
		}

		public void Warn(string message, string details = null)
		{
			Warnings.Add(message);
			Log(TestLogType.Warn, message, details);
		}

		public void Info(string message, string details = null)
		{
			Log(TestLogType.Info, message, details);
		}

		/// <summary>
		/// Returns the condition so callers can branch on it. A critical failure throws an
		/// exception with message and details joined by a line break, which Execute's handler turns
		/// into Error status; a non-critical failure only adds a warning.
		/// </summary>
		public bool Assert(bool condition, string message, string details = null, bool critical = false)
		{
			if (!condition)
			{
				if (critical)
				{
					throw new Exception(message + "\r\n" + details);
				}
				else
				{
					Warn(message, details);
				}
			}
			return condition;
		}

		public void Run()
		{
			Warnings.Clear();
			// Test mode stays on for Init and Execute; it is switched off before CleanUp, or right
			// away when Init fails.
			Globals.TestMode = true;
			if (Logger == null)
			{
				TestLogNode = CreateTestLogNode();
			}
			Status = PanTestStatus.Running;
			Start = DateTools.UnixTimestampMillis;
			Stopwatch.Restart();
			try
			{
				Init();
			}
			catch (Exception ex)
			{
				// When Init fails, Execute and CleanUp are skipped, and the log node shows its
				// finished time and is dropped.
				Stopwatch.Stop();
				LastException = ex;
				Log(TestLogType.Error, "Error on Init: \r\n" + ex.Message, ex.ToString());
				Status = PanTestStatus.Error;
				Globals.TestMode = false;
				TestLogNode?.Refresh(true);
				TestLogNode = null;
				return;
			}
			InitTime = Stopwatch.Elapsed;
			Stopwatch.Restart();
			try
			{
				Execute();
				// Execute may already have set Error itself; that status is kept rather than
				// overwritten.
				if (Status != PanTestStatus.Error)
				{
					if (Warnings.Count > 0)
					{
						Status = PanTestStatus.Warning;
					}
					else
					{
						Status = PanTestStatus.Success;
					}
				}
			}
			catch (Exception ex)
			{
				LastException = ex;
				Log(TestLogType.Error, ex.Message, ex.ToString());
				Status = PanTestStatus.Error;
			}
			finally
			{
				// The finally block records ExecuteTime whether Execute returns or throws.
				Stopwatch.Stop();
				ExecuteTime = Stopwatch.Elapsed;
				Globals.TestMode = false;
			}

			try
			{
				Stopwatch.Restart();
				CleanUp();
			}
			catch (Exception ex)
			{
				// A CleanUp failure is logged and stored in LastException but leaves the status
				// from Execute unchanged.
				Stopwatch.Stop();
				Log(TestLogType.Error, "Error on Cleanup: " + ex.Message, ex.ToString());
				LastException = ex;
			}
			finally
			{
				Stopwatch.Stop();
				Finish = DateTools.UnixTimestampMillis;
				CleanUpTime = Stopwatch.Elapsed;
			}

			// A summary is written only when nothing has filled Details yet; it lists timestamps,
			// phase durations, the last error and all warnings.
			if(TestLogNode != null && string.IsNullOrEmpty(TestLogNode?.Details))
			{
				TestLogNode.Details = $"Start: {DateTools.FromUnixtimeMilis(Start)}\r\n" +
				$"Ende: {DateTools.FromUnixtimeMilis(Finish)}\r\n" +
				$"Init: {InitTime}\r\n" +
				$"Execute: {ExecuteTime}\r\n" +
				$"Clean Up: {CleanUpTime}\r\n" +
				$"{(LastException != null ? "Error:" +LastException.Message + "\r\n" : "")}" +
				$"Warnings: {StringTools.Array2String(Warnings, "\r\n")}";
			}
			// The node is refreshed with the final execute time before it is disposed and the
			// reference cleared.
			TestLogNode?.Refresh(true);
			TestLogNode?.Dispose();
			TestLogNode = null;
		}
	}

	/// <summary>
	/// Shared status values compared by reference, each tied to an image resource name.
	/// </summary>
	public class PanTestStatus
    {
		public static PanTestStatus Open { get; set; } = new PanTestStatus("BugReport_16x16");
		public static PanTestStatus Running { get; set; } = new PanTestStatus("PlayCircleFilled_16x16");
		public static PanTestStatus Success { get; set; } = new PanTestStatus("CheckCircle_16x16");
		public static PanTestStatus Warning { get; set; } = new PanTestStatus("Warning_16x16");
		public static PanTestStatus Error { get; set; } = new PanTestStatus("Error_16x16");

		public string ImageStr { get; set; }

		public PanTestStatus(string imageStr)
		{
			ImageStr = imageStr;
		}

		public Image Image
        {
			// The resource is looked up on every access; an empty name gives no image.
			get { return string.IsNullOrEmpty(ImageStr) ? null:(Image)Valtevel.Properties.Resources.ResourceManager.GetObject(ImageStr); }
        }
    }
}
