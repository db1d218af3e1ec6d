using System;

namespace layout
{
	public partial class GridForm
	{
		private bool ValidateMajorSpacing()
		{
			return true;
		}

		private string FormatLength(float length)
		{
			return null;
		}

		private void majorSpacingEdt_Validated(object sender, EventArgs e)
		{
		}

		private void showgridCB_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void showMajorCheckBox_Click(object sender, EventArgs e)
		{
		}

		private void showMinorCheckBox_Click(object sender, EventArgs e)
		{
		}

		private void styleRBClick(object sender, EventArgs e)
		{
		}

		private void majorColorPanel_Activated(object sender, EventArgs e)
		{
		}

		private void majorColorPanel_Deactivated(object sender, EventArgs e)
		{
		}

		private void minorColorPanel_Activated(object sender, EventArgs e)
		{
		}

		private void minorColorPanel_Deactivated(object sender, EventArgs e)
		{
		}

		private void colorPanel_ColorChange(object sender, EventArgs e)
		{
		}

		private void minorDivisionsSpinner_ValueChanged(object sender, EventArgs e)
		{
		}

		private void clipGridToMargins_Click(object sender, EventArgs e)
		{
		}

		private void printGridCheckBox_Click(object sender, EventArgs e)
		{
		}

		private void gridOnTopCB_CheckedChanged(object sender, EventArgs e)
		{
		}
	}
}
