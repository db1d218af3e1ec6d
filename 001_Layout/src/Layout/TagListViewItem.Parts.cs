using System.Drawing;

namespace layout
{
	internal partial class TagListViewItem
	{
		/// <summary>A row of the tag list: columns visibility, name and line style.</summary>
		public TagListViewItem(long pid, string name, DashPattern stipple, double width, double scale, Color color, bool visible)
			: base(new[] { "", name, "" })
		{
			pid_ = pid;
			stipple_ = stipple;
			width_ = width;
			scale_ = scale;
			color_ = color;
			visible_ = visible;
		}
	}
}
