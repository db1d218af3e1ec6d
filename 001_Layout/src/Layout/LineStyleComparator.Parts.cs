namespace layout
{
	internal partial class LineStyleComparator
	{
		/// <summary>By dash style, then by line width.</summary>
		public int Compare(object x, object y)
		{
			int order = Style(x).style.CompareTo(Style(y).style);
			if (order == 0)
				order = Width(x).CompareTo(Width(y));
			return sort_ascending_ ? order : -order;
		}

		private static DashPattern Style(object item)
		{
			TagListViewItem tag = item as TagListViewItem;
			return tag != null ? tag.GetStipple() : ((TagTreeListItem)item).GetStipple();
		}

		private static double Width(object item)
		{
			TagListViewItem tag = item as TagListViewItem;
			return tag != null ? tag.GetWidth() : ((TagTreeListItem)item).GetWidth();
		}
	}
}
