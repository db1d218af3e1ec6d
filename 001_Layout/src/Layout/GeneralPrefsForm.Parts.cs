using System;

namespace layout
{
	public partial class GeneralPrefsForm
	{
		public GeneralPrefsForm()
		{
			InitializeComponent();
		}

		private void UpdateFromColorPanel(dorviza.colorui.ColorPanel colorPanel)
		{
		}

		private void avju()
		{
		}

		private void colorPanel_Activated(object sender, EventArgs e)
		{
		}

		private void colorPanel_Deactivated(object sender, EventArgs e)
		{
		}

		private void resetColorButton_Click(object sender, EventArgs e)
		{
		}
	}
}
