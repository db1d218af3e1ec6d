namespace layout
{
	internal partial class LineStyleComparator
	{
		public int Compare(object x, object y)
		{
			return 0;
		}
	}
}
