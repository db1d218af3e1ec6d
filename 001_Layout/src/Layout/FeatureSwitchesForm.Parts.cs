using System;

namespace layout
{
	public unsafe partial class FeatureSwitchesForm
	{
		public FeatureSwitchesForm()
		{
			InitializeComponent();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
		}
	}
}
