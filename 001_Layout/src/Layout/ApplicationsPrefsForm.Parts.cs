using System;

namespace layout
{
	public partial class ApplicationsPrefsForm
	{
		public ApplicationsPrefsForm()
		{
			InitializeComponent();
		}

		private void textButton_Click(object sender, EventArgs e)
		{
		}

		private void imageButton_Click(object sender, EventArgs e)
		{
		}

		private void tableButton_Click(object sender, EventArgs e)
		{
		}
	}
}
