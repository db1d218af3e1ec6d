using System;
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
		/// while it runs a second copy is refused; the File menu's Exit closes the window and Main
		/// returns.
		/// </summary>
		[Fact]
		public void MainRunsTheOnlyInstanceUntilExit()
		{
			bool secondRefused = false;
			MainForm mainForm = null;
			EventHandler idle = null;
			PUWelcomeDialog welcome = null;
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
				using (SingleInstance second = new SingleInstance())
					secondRefused = !second.OnlyInstance();
				mainForm = Application.OpenForms.OfType<MainForm>().Single();
				mainForm.GetCommandItems()[ToolKey.kFileExit].PerformClick();
			};
			Application.Idle += idle;

			Program.Main();

			Assert.NotNull(welcome);
			Assert.True(secondRefused);
			Assert.True(mainForm.IsDisposed);
		}
	}
}
