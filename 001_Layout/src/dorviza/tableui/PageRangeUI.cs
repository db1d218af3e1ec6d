using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace dorviza.tableui
{
	/// <summary>
	/// Chooses all pages or a range of pages ("1-3, 5") up to MaxEndPage.
	/// </summary>
	public partial class PageRangeUI : UserControl
	{
		private RadioButton allRB = new RadioButton();
		private RadioButton rangeRB = new RadioButton();
		private TextBox rangeEdt = new TextBox();

		public PageRangeUI()
		{
			allRB.Text = "All";
			allRB.SetBounds(0, 4, 200, 22);
			rangeRB.Text = "Pages:";
			rangeRB.SetBounds(0, 32, 70, 22);
			rangeEdt.SetBounds(76, 32, 160, 22);
			rangeEdt.TextChanged += delegate { rangeRB.Checked = true; };
			rangeEdt.Validating += rangeEdt_Validating;
			Controls.AddRange(new Control[] { allRB, rangeRB, rangeEdt });
			allRB.Checked = true;
		}

		public int MaxEndPage { get; set; }

		public bool RangeIsAll
		{
			get { return allRB.Checked; }
			set { allRB.Checked = value; rangeRB.Checked = !value; }
		}

		public string PageRangeText
		{
			get { return rangeEdt.Text; }
			set { bool all = RangeIsAll; rangeEdt.Text = value; RangeIsAll = all; }
		}

		/// <summary>A range that names no page, or one past MaxEndPage, keeps the focus in the box.</summary>
		private void rangeEdt_Validating(object sender, CancelEventArgs e)
		{
			e.Cancel = rangeRB.Checked && ParsePageRange(rangeEdt.Text, MaxEndPage) == null;
		}

		/// <summary>
		/// The pages (from 1) of a range such as "1-3, 5", in order and each once; null when the text
		/// names no page or one outside 1..maxEndPage, or a part is not a number or a pair "a-b" with
		/// a &lt;= b.
		/// </summary>
		public static int[] ParsePageRange(string text, int maxEndPage)
		{
			SortedSet<int> pages = new SortedSet<int>();
			foreach (string part in text.Split(','))
			{
				if (part.Trim().Length == 0)
					continue;
				string[] ends = part.Split('-');
				int first, last;
				if (ends.Length > 2 || !int.TryParse(ends[0], out first) || !int.TryParse(ends[ends.Length - 1], out last)
					|| first < 1 || first > last || last > maxEndPage)
					return null;
				for (int page = first; page <= last; page++)
					pages.Add(page);
			}
			return pages.Count == 0 ? null : new List<int>(pages).ToArray();
		}
	}
}
