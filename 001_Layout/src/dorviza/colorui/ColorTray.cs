using System;
using System.Drawing;
using System.Windows.Forms;

namespace dorviza.colorui
{
	/// <summary>
	/// A grid of colour swatches.
	/// </summary>
	public partial class ColorTray : UserControl
	{
		public event EventHandler ColorSelected;
		public event EventHandler ContentsChange;

		public int numColumns { get; set; }
		public int numRows { get; set; }
		public Color SelectedColor { get; set; }
	}
}
