using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

namespace dorviza.tableui
{
	/// <summary>
	/// A grid of thumbnails with captions and tooltips; one or several can be selected.
	/// </summary>
	public partial class ImageChooserPanel : UserControl
	{
		public ArrayList Images { get; set; }
		public StringCollection Captions { get; set; }
		public StringCollection ToolTips { get; set; }
		public string ToolTipTitle { get; set; }
		public ArrayList SelectedIndices { get; set; }
		public int SelectedIndex { get; set; }
		public bool MultiSelect { get; set; }
		public int NumCols { get; set; }
		public int NumRows { get; set; }
		public Size CellSize { get; set; }
		public bool DropShadow { get; set; }
		public Color HilightColor { get; set; }
		public Color ThumbBorderColor { get; set; }
	}
}
