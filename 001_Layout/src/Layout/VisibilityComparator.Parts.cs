namespace layout
{
	internal partial class VisibilityComparator
	{
		/// <summary>Hidden tags before visible ones (ascending).</summary>
		public int Compare(object x, object y)
		{
			int order = Visible(x).CompareTo(Visible(y));
			return sort_ascending_ ? order : -order;
		}

		private static bool Visible(object item)
		{
			TagListViewItem tag = item as TagListViewItem;
			return tag != null ? tag.GetVisible() : ((TagTreeListItem)item).GetVisible();
		}
	}
}
