namespace layout
{
	/// <summary>
	/// Where FindTextForm searches; the value is the index in its context combo box.
	/// </summary>
	public enum FindContext
	{
		kFindInSelection,
		kFindInPage,
		kFindInDocument,
	}
}
