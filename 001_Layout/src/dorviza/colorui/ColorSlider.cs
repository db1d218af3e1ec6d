using System;
using System.Drawing;
using System.Windows.Forms;

namespace dorviza.colorui
{
	/// <summary>
	/// A slider over a colour ramp from MinColor to MaxColor (or the hues, at the given saturation
	/// and brightness).
	/// </summary>
	public partial class ColorSlider : UserControl
	{
		public event EventHandler ValueChange;

		public int Min { get; set; }
		public int Max { get; set; }
		public int Value { get; set; }
		public Color MinColor { get; set; }
		public Color MaxColor { get; set; }
		public double Saturation { get; set; }
		public double Brightness { get; set; }
		public bool HueSlider { get; set; }
		public bool IsHorizontal { get; set; }
		public bool DrawBackgoundImage { get; set; }
	}
}
