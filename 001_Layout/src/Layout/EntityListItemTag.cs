using System.Collections.Generic;
using System.Windows.Forms;

namespace layout {
	class EntityItemTag {
		public List<ListViewItem> items_;
		/// <summary>
		/// Must be one of items_ or null; the entity list selects the data item equal to this when
		/// it refills the data view.
		/// </summary>
		public ListViewItem last_selected_data_item_ = null;	// Makes it possible to just shuffle a new set of items into the data view.

		public EntityItemTag() {
			items_ = new List<ListViewItem>();
		}
	}
	/// <summary>
	/// Identifies what a data tile refers to: an entity type, its guid, and the text of the tag.
	/// </summary>
	class DataItemTag {
		public int entity_type_;
		public string entity_guid_;
		public string tag_text_;

		public DataItemTag(int entity_type, string entity_guid, string tag_text) {
			entity_type_ = entity_type;
			entity_guid_ = entity_guid;
			tag_text_ = tag_text;
		}
	}
}
