namespace layout
{
	public unsafe partial class DocUnitsInfoForm
	{
		private string[] GetPrecisionStrings()
		{
			return new string[0];
		}

		private void InitializeComboBoxes()
		{
		}

		private void SetLengthFormat(int format)
		{
		}

		private void SetLengthUnits(int units)
		{
		}
	}
}
