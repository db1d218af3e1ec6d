using System;
using System.Windows.Forms;

namespace dorviza.tableui
{
	/// <summary>
	/// Chooses all pages or a range of pages ("1-3, 5") up to MaxEndPage.
	/// </summary>
	public partial class PageRangeUI : UserControl
	{
		public int MaxEndPage { get; set; }
		public bool RangeIsAll { get; set; }
		public string PageRangeText { get; set; }
	}
}
