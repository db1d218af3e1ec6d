using System;
using System.Windows.Forms;

namespace layout
{
	public partial class SKPTagSettings
	{
		public SKPTagSettings(SKPLayoutSettings layoutSettings)
		{
			m_pSKPLayoutSettings = layoutSettings;
			InitializeComponent();
		}

		private void DeferedTagsListUpdate()
		{
		}

		private void WriteSortPreferences()
		{
		}

		private void PopulateTagsListView(bool keepSelection)
		{
		}

		private void ToggleTagVisibility(TagTreeListItem item)
		{
		}

		private void collapseTagsButton_Click(object sender, EventArgs e)
		{
		}

		private void resetTagsMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void tagsListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
		{
		}

		private void tagsListView_MouseDown(object sender, MouseEventArgs e)
		{
		}
	}
}
