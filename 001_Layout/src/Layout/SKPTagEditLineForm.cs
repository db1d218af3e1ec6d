using System;
using System.Drawing;
using System.Windows.Forms;

namespace layout
{
	/// <summary>
	/// The line style editor of the 3D model inspector's tag list.
	/// </summary>
	public partial class SKPTagEditLineForm : Form
	{
		/// <summary>Shows the tag's dash pattern, width, scale and colour.</summary>
		public void SetTagData(DashPattern stipple, double width, double scale, Color color)
		{
		}
	}
}
