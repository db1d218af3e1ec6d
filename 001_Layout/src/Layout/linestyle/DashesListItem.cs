/*
 * Wraps a dash pattern so it can be kept as a list item; it has no ToString override, so a list
 * shows the default object text.
 */
using System.Windows.Forms;
using Dorviza.InspectorManagement;
using System.Runtime.CompilerServices;
using layout;

namespace layout.linestyle
{
  class DashesListItem
  {
    public DashPattern pattern_;

    public DashesListItem(DashPattern pattern)
    {
      this.pattern_ = pattern;
      return;
    }
  }/* end of class DashesListItem */
}
