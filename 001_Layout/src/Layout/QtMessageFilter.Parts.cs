/*
 * PreFilterMessage returns false for every message and leaves it unchanged.
 */
using System.Windows.Forms;

public partial class QtMessageFilter
{
	public bool PreFilterMessage(ref Message m)
	{
		return false;
	}
}
