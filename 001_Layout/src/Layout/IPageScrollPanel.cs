namespace layout
{
	/// <summary>
	/// The scrolling host of a page panel.
	/// </summary>
	public interface IPageScrollPanel
	{
	}
}
