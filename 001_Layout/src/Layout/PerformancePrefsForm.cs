using System;
using System.Windows.Forms;

namespace layout
{
	/// <summary>
	/// A pane of the preferences dialog: AppPreferencesForm shows its content panel.
	/// </summary>
	public partial class PerformancePrefsForm : Form
	{
		private Panel contentPanel;

		public PerformancePrefsForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			contentPanel = new Panel();
			contentPanel.Dock = DockStyle.Fill;
			Controls.Add(contentPanel);
		}

		public Panel GetContentPanel()
		{
			return contentPanel;
		}

		/// <summary>Writes the pane's settings into the preferences.</summary>
		public void SavePrefs()
		{
		}
	}
}
