using System;
using System.Windows.Forms;

namespace layout
{
	internal static class Program
	{
		/// <summary>
		/// One copy runs at a time: a second start ends at once. An unsupported system is warned
		/// of; the main window runs, showing the welcome dialog first, until it closes; then the
		/// shutdown releases what the start took (Module1.ShutdownApplication). Visual styles are on
		/// (the label picker's data list is a tile view, which needs them).
		/// </summary>
		[STAThread]
		internal static void Main()
		{
			Application.EnableVisualStyles();
			SingleInstance singleInstance = new SingleInstance();
			if (!singleInstance.OnlyInstance())
				return;
			try
			{
				OSVersionWarnForm.CheckOSVersion();
				MainForm mainForm = new MainForm();
				mainForm.Shown += delegate { mainForm.ShowStartDialogs(); };
				Application.Run(mainForm);
			}
			finally
			{
				Module1.ShutdownApplication(singleInstance);
			}
		}
	}
}
