/*
 * Kinds of test log entries, each pairing an image resource name with a LogLevel. The static
 * instances are shared values. The level is used in the file log text, and the image marks entries
 * in the log tree.
 */
using Valtevel.Core.Logging;
using System.Drawing;

namespace Valtevel.Core.Testing
{
	public class TestLogType
    {
		public static TestLogType TestRun { get; set; } = new TestLogType("BugReport_16x16", LogLevel.Notice);
		public static TestLogType Success { get; set; } = new TestLogType("Check_16x16", LogLevel.Info);
		/// <summary>
		/// The one-argument constructor keeps the default level, so Info logs at LogLevel.Info.
		/// </summary>
		public static TestLogType Info { get; set; } = new TestLogType("InfoOutline_16x16");
		public static TestLogType Error { get; set; } = new TestLogType("Error_16x16", LogLevel.Error);
		public static TestLogType Warn { get; set; } = new TestLogType("Warning_16x16", LogLevel.Warning);
		public static TestLogType Time { get; set; } = new TestLogType("Timer_16x16", LogLevel.Info);

		public string ImageStr { get; set; }

		public LogLevel LogLevel { get; set; } = LogLevel.Info;

		public TestLogType(string imageStr)
		{
			ImageStr = imageStr;
		}

		public TestLogType(string imageStr, LogLevel level): this(imageStr)
        {
			LogLevel = level;
        }

		public Image Image
		{
			// The image is resolved by name each time it is read; an empty name yields null.
			get { return string.IsNullOrEmpty(ImageStr) ? null : (Image)Valtevel.Properties.Resources.ResourceManager.GetObject(ImageStr); }
		}
	}
}
