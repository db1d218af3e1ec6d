using System;
using System.Drawing;
using System.Windows.Forms;

namespace dorviza.colorui
{
	/// <summary>
	/// Shows an image; a click picks the colour under the mouse.
	/// </summary>
	public partial class ColorImagePanel : UserControl
	{
		public event EventHandler ColorChange;

		public Image Image { get; set; }
		public Color Color { get; set; }
	}
}
