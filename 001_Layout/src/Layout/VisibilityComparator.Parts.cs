namespace layout
{
	internal partial class VisibilityComparator
	{
		public int Compare(object x, object y)
		{
			return 0;
		}
	}
}
