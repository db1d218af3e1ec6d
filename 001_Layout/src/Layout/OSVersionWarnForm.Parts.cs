using System;

namespace layout
{
	public partial class OSVersionWarnForm
	{
		public OSVersionWarnForm()
		{
			InitializeComponent();
		}

		private void RequirementsLabelClicked(object sender, EventArgs e)
		{
		}
	}
}
