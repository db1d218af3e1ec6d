using System;

namespace layout
{
	public partial class LabelFlyoutPickerForm
	{
		private void dataListView_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
	}
}
