/*
 * Progress report for a bootloader update, made of a state text, the current step and an optional
 * maximum that defaults to null.
 */
using System;

namespace Telveren.TMS.Core.Batcom
{
	public class BootloaderUpdateProgressEventArgs : EventArgs
	{
		public int CurrentProgress { get; set; }
		public int? MaxProgress { get; set; }
		public string State { get; set; }

		public BootloaderUpdateProgressEventArgs(string state, int currentProgress = 0, int? maxProgress = null)
		{
			State = state;
			CurrentProgress = currentProgress;
			MaxProgress = maxProgress;
		}
	}
}
