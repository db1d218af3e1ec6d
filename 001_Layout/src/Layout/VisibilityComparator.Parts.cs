namespace layout
{
	internal partial class VisibilityComparator
	{
		/// <summary>Hidden tags before visible ones (ascending).</summary>
		public int Compare(object x, object y)
		{
			int order = ((TagTreeListItem)x).GetVisible().CompareTo(((TagTreeListItem)y).GetVisible());
			return sort_ascending_ ? order : -order;
		}
	}
}
