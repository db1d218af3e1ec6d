using System;
using System.Drawing;
using System.Windows.Forms;

namespace dorviza.colorui
{
	/// <summary>
	/// A hue and saturation wheel at a brightness.
	/// </summary>
	public partial class ColorWheel : UserControl
	{
		public event EventHandler ColorChange;

		public double Hue { get; set; }
		public double Saturation { get; set; }
		public double Brightness { get; set; }
	}
}
