using System;

namespace layout
{
	public unsafe partial class DimensionForm
	{
		public DimensionForm()
		{
			InitializeComponent();
		}

		private void InitializeLeaderStyleComboBox()
		{
		}

		private void InitializeScaleComboBox()
		{
		}

		private void InitializeLengthUnitsComboBox()
		{
		}

		private void InitializeLengthUnitsFormatComboBox()
		{
		}

		private void InitializeLengthPrecisionComboBox()
		{
		}

		private void InitializeAngleUnitsComboBox()
		{
		}

		private void InitializeOffsetTypeComboBoxes()
		{
		}

		private void ReleaseController()
		{
		}

		private void SyncForAttributes()
		{
		}

		private void UpdateStartOffsetLength()
		{
		}

		private void UpdateEndOffsetLength()
		{
		}

		private void angleUnitsCMB_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void lengthUnitsCMB_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void lengthUnitsFormatCMB_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
	}
}
