using System;
using System.Drawing;
using System.Windows.Forms;

namespace dorviza.colorui
{
	/// <summary>
	/// Picks a colour from the screen: pressed, it tracks the colour under the mouse.
	/// </summary>
	public partial class ColorDropper : UserControl
	{
		public event EventHandler StartTrack;
		public event EventHandler ColorTrack;
		public event EventHandler ColorSelect;
		public event EventHandler CancelTrack;

		public Color Color { get; set; }
	}
}
