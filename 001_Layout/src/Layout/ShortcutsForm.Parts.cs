using System;
using System.Windows.Forms;

namespace layout
{
	public partial class ShortcutsForm
	{
		private void PopulateMenuItems()
		{
		}

		private void menuItemsView_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void removeShortcutB_Click(object sender, EventArgs e)
		{
		}

		private void addShortcutB_Click(object sender, EventArgs e)
		{
		}

		private void shortcutTB_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		private void shortcutTB_KeyDown(object sender, KeyEventArgs e)
		{
		}
	}
}
