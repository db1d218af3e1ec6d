namespace layout
{
	public partial class ScaleForm
	{
		public ScaleForm()
		{
			InitializeComponent();
		}

		private void SyncLengthUnitsComboBox()
		{
		}

		private void SyncLengthUnitsFormatComboBox()
		{
		}

		private void SyncScaleComboBox()
		{
		}
	}
}
