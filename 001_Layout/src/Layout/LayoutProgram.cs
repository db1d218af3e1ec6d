using System;
using System.Windows.Forms;

namespace layout
{
	internal static class Program
	{
		/// <summary>
		/// One copy runs at a time: a second start ends at once. The main window runs until it
		/// closes, then the shutdown releases what the start took (Module1.ShutdownApplication).
		/// </summary>
		[STAThread]
		internal static void Main()
		{
			SingleInstance singleInstance = new SingleInstance();
			if (!singleInstance.OnlyInstance())
				return;
			try
			{
				Application.Run(new MainForm());
			}
			finally
			{
				Module1.ShutdownApplication(singleInstance);
			}
		}
	}
}
