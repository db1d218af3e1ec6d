using System;

namespace dorviza.ui
{
	public partial class MenuFormsCommandInvoker
	{
		private void Invoke(object sender, EventArgs e)
		{
		}

		private void PopupMenu(object sender, EventArgs e)
		{
		}
	}
}
