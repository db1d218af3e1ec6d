using System;

namespace dorviza.ui
{
	public partial class MenuFormsCommandInvoker
	{
		/// <summary>A click on the item runs the held command.</summary>
		private unsafe void Invoke(object sender, EventArgs e)
		{
			m_pCmd->Execute();
		}

		/// <summary>Before the menu shows, the item takes the command's enabled and checked state.</summary>
		private unsafe void PopupMenu(object sender, EventArgs e)
		{
			if (m_pCmd != null)
			{
				m_Item.Enabled = m_pCmd->IsEnabled();
				m_Item.Checked = m_pCmd->IsChecked();
			}
		}
	}
}
