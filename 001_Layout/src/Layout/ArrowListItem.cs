/*
 * Pairs an integer type with a name copied from a null-terminated native character buffer, and
 * ToString returns that name, so a list control shows it.
 */
using System.Windows.Forms;
using Dorviza.InspectorManagement;
using System.Runtime.CompilerServices;
using layout;

namespace layout
{
  class ArrowListItem
  {
    public string m_name;
    public int m_type;

    public unsafe ArrowListItem(int type, char* name)
    {
      m_name = new string(name);
      m_type = type;
      return;
    }

    public override string ToString()
    {
      return m_name;
    }
  }/* end of class ArrowListItem */
}
