using System;

namespace layout
{
	public partial class RenderingInfoForm
	{
		private void viewportEditQualityComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void imageEditQualityComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void viewportOutputQualityComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void imageOutputQualityComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void renderOverrideCB_Click(object sender, EventArgs e)
		{
		}

		private void renderModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
	}
}
