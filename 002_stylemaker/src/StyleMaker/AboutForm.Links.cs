using System.Windows.Forms;

namespace StyleMaker
{
	public partial class AboutForm
	{
		public AboutForm()
		{
			InitializeComponent();
			versionLabel.Text = string.Format(versionLabel.Text, Application.ProductVersion);
		}

		// each link opens its topic through the main window's application
		private void LinkLabelClick(object sender, LinkLabelLinkClickedEventArgs e)
		{
			string topic = sender == eulaLinkLabel ? "EULA" : sender == helpCenterLinkLabel ? "HELP_CENTER" : "INFO";
			((StyleMakerForm)Owner).AppInterface.OpenUrl(topic);
		}
	}
}
