/*
 * Sorts tag tree list items, first by stipple style and then by width.
 */
namespace layout
{
	internal partial class LineStyleComparator
	{
		/// <summary>By dash style, then by line width.</summary>
		public int Compare(object x, object y)
		{
			TagTreeListItem left = (TagTreeListItem)x, right = (TagTreeListItem)y;
			int order = left.GetStipple().style.CompareTo(right.GetStipple().style);
			if (order == 0)
				order = left.GetWidth().CompareTo(right.GetWidth());
			// Negating the result reverses the order for a descending sort.
			return sort_ascending_ ? order : -order;
		}
	}
}
