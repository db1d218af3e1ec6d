using System;
using System.Windows.Forms;

namespace layout {
	public unsafe partial class LabelFlyoutPickerForm {
		/// <summary>
		/// Fills the lists from the flyout: its entities on the left, the first one's data on the
		/// right; the size and splitter of the last picker come back.
		/// </summary>
		public void SetFlyout(TextEditorLabelFlyoutWin* flyout) {
			flyout_ = flyout;
			is_populating_ = true;
			foreach (LabelFlyoutEntity entity in Module1.GetLabelFlyoutEntities(flyout)) {
				EntityItemTag tag = new EntityItemTag();
				foreach (string[] data in entity.Data)
					tag.items_.Add(new ListViewItem(new[] { data[1], data[0] }, 0) { Tag = new DataItemTag(0, entity.Guid, data[1]) });
				entityListView.Items.Add(new ListViewItem(entity.Name) { Tag = tag });
			}
			if (entityListView.Items.Count > 0)
				entityListView.Items[0].Selected = true;
			if (s_last_size_.Width > 0)
				Size = s_last_size_;
			if (s_last_splitter_distance > 0)
				splitContainer.SplitterDistance = s_last_splitter_distance;
			is_populating_ = false;
		}

		/// <summary>The data item picked for the entity goes to the flyout's label.</summary>
		private void dataListView_SelectedIndexChanged(object sender, EventArgs e) {
			if (is_populating_ || dataListView.SelectedItems.Count != 1 || entityListView.SelectedItems.Count != 1)
				return;
			ListViewItem item = dataListView.SelectedItems[0];
			((EntityItemTag)entityListView.SelectedItems[0].Tag).last_selected_data_item_ = item;
			DataItemTag tag = (DataItemTag)item.Tag;
			Module1.LabelFlyoutSetTag(flyout_, tag.entity_guid_, tag.tag_text_);
		}
	}
}
