using System;
using System.Windows.Forms;

namespace layout
{
	public partial class PUWelcomeDialog
	{
		private void InitHTMLControl()
		{
		}

		private void PrepareShow()
		{
		}

		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
		}

		private void OnActivated(object sender, EventArgs e)
		{
		}
	}
}
