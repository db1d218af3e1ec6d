using System.Windows.Forms;

namespace layout
{
	/// <summary>
	/// The Startup pane of the preferences dialog. Nothing in the program reads a startup
	/// preference, so the pane shows an empty panel and saves nothing.
	/// </summary>
	public partial class StartupPrefsForm : Form
	{
		private Panel contentPanel = new Panel();

		public StartupPrefsForm(MainForm mainFormP)
		{
		}

		public Panel GetContentPanel()
		{
			return contentPanel;
		}

		public void SavePrefs()
		{
		}
	}
}
