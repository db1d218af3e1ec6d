// Stand-in for the native layout engine's document grid settings.
using System.Drawing;

namespace layout
{
	/// <summary>A document's grid: major spacing in inches, divided into minor lines.</summary>
	public class GridSettings
	{
		public bool Show;
		public double MajorSpacing = 1.0;
		public int MinorDivisions = 4;
		public bool ShowMajor = true, ShowMinor = true;
		public Color MajorColor = Color.FromArgb(160, 160, 255), MinorColor = Color.FromArgb(220, 220, 255);
		public bool Lines = true;
		public bool Print, ClipToMargins, OnTop;
	}
}
