using System;

namespace layout
{
	partial class AppScalesForm
	{
		private void AddScale()
		{
		}

		private void InitializeComboBoxes()
		{
		}

		private void PopulateScaleValues()
		{
		}

		private void SetShowAllScalesCheckbox()
		{
		}

		private string CreateScaleString()
		{
			return null;
		}

		private void deleteBtn_Click(object sender, EventArgs e)
		{
		}

		private void showAllScalesCheckBox_CheckedChanged(object sender, EventArgs e)
		{
		}
	}
}
