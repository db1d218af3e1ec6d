namespace layout
{
	internal partial class NameComparator
	{
		public int Compare(object x, object y)
		{
			return 0;
		}
	}
}
