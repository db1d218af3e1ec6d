using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using layout;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LayoutApp.Tests
{
	public class StartTests
	{
		/// <summary>
		/// Main takes the single instance and runs the main window, which shows the welcome dialog;
		/// while it runs a second copy (another process) ends at once; the File menu's Exit closes
		/// the window and Main returns. With a default template set, the start document is an
		/// untitled copy of it.
		/// </summary>
		[Fact]
		public void MainRunsTheOnlyInstanceUntilExit()
		{
			bool secondEnded = false;
			MainForm mainForm = null;
			EventHandler idle = null;
			PUWelcomeDialog welcome = null;
			DocumentModel started = null;
			idle = delegate
			{
				// The welcome dialog shows first; Exit waits until its modal loop is over.
				if (welcome == null)
				{
					welcome = Application.OpenForms.OfType<PUWelcomeDialog>().SingleOrDefault();
					if (welcome != null)
						welcome.Close();
					return;
				}
				if (welcome.Modal)
					return;
				Application.Idle -= idle;
				using (Process second = Process.Start("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LayoutApp.exe") + "\""))
				{
					if (!second.WaitForExit(20000))
						second.Kill();
					secondEnded = second.HasExited && second.ExitCode == 0;
				}
				mainForm = Application.OpenForms.OfType<MainForm>().Single();
				started = Harness.ActiveModel(mainForm);
				mainForm.GetCommandItems()[ToolKey.kFileExit].PerformClick();
			};
			Application.Idle += idle;

			DocumentFile.DefaultTemplate = Harness.Sample;
			try { Program.Main(); }
			finally { DocumentFile.DefaultTemplate = null; }

			Assert.NotNull(welcome);
			Assert.True(secondEnded);
			Assert.True(mainForm.IsDisposed);
			Assert.True(started.Path == null && started.Pages[0].Entities.Any(e => e.Model != null));
		}
	}
}
