using System.Windows.Forms;

namespace layout
{
	/// <summary>
	/// The Performance pane of the preferences dialog. Nothing in the program reads a performance
	/// preference, so the pane shows an empty panel and saves nothing.
	/// </summary>
	public partial class PerformancePrefsForm : Form
	{
		private Panel contentPanel = new Panel();

		public Panel GetContentPanel()
		{
			return contentPanel;
		}

		public void SavePrefs()
		{
		}
	}
}
