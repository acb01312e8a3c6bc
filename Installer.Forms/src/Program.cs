using System;
using System.Windows.Forms;

namespace Installer.Forms
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new InstallForm());
		}
	}
}
