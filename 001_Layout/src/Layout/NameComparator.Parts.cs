/*
 * Orders ListViewItems by the text of their second column, in the current culture with case
 * ignored, reversed when sort_ascending_ is false.
 */
using System;
using System.Windows.Forms;

namespace layout
{
	internal partial class NameComparator
	{
		/// <summary>By the name column, ignoring case.</summary>
		public int Compare(object x, object y)
		{
			int order = string.Compare(((ListViewItem)x).SubItems[1].Text, ((ListViewItem)y).SubItems[1].Text, StringComparison.CurrentCultureIgnoreCase);
			return sort_ascending_ ? order : -order;
		}
	}
}
