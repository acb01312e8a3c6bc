/*
 * Logging contract with one method per severity, each in a plain form and a form that also takes a
 * category. Write takes a message without a named severity, and LogException takes exceptions.
 * Level and Name are settable.
 */
using System;

namespace Valtevel.Core.Logging
{
	/// <summary>
    /// The logger interface.
	/// <para>Generic loglevels are TRACE,DEBUG,INFO,NOTICE,WARN,ERROR,EMERGENCY,ALERT,SPAM</para>
	/// </summary>
	public interface ILogger
	{
		#region Methods
        void Write(string message);

        void Alert(string message);

        void Emergency(string message);

        void Error(string message);

        void Warn(string message);

        void Notice(string message);

        void Info(string message);

        void Debug(string message);

        void Trace(string message);

        void Spam(string message);

        void Write(string category, string message);
        
        void Alert(string category, string message);

		void Emergency(string category, string message);

		void Error(string category, string message);

		void Warn(string category, string message);

		void Notice(string category, string message);

		void Info(string category, string message);

		void Debug(string category, string message);

		void Trace(string category, string message);

        void Spam(string category, string message);

		void LogException(Exception ex);

		void LogException(string category,Exception ex);
		#endregion

		#region Properties

		
		/// <summary>
		/// How this number filters the named severities is left to the implementing logger.
		/// </summary>
		int Level { get; set; }

		string Name { get; set; }
		#endregion
	}
}
