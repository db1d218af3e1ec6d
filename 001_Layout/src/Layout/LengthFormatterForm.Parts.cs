using System;

namespace layout
{
	public partial class LengthFormatterForm
	{
		private void Calculate_Click(object sender, EventArgs e)
		{
		}

		private void BParse_Click(object sender, EventArgs e)
		{
		}
	}
}
