using System;
using System.Windows.Forms;

namespace layout
{
	/// <summary>
	/// A pane of the preferences dialog: AppPreferencesForm shows its content panel.
	/// </summary>
	public partial class StartupPrefsForm : Form
	{
		private MainForm m_mainFormP;
		private Panel contentPanel;

		public StartupPrefsForm(MainForm mainFormP)
		{
			m_mainFormP = mainFormP;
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
