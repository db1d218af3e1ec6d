namespace layout
{
	public partial class MainForm
	{
		/// <summary>At start, once the window shows: the welcome dialog, then the automatic update check.</summary>
		internal void ShowStartDialogs()
		{
			s_welcomeDialog = PUWelcomeDialog.Run(this, s_welcomeDialog, true);
			if (Module1.GetAutoCheckForUpdates())
				Module1.CheckWebForUpdate(this, true);
		}
	}
}
