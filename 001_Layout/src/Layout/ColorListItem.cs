/*
 * Holds a color with a display name: a list control shows the name through ToString, while
 * getColor returns the color.
 */
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using dorviza.colorui;

namespace layout
{
  public class ColorListItem
  {
    string m_colorName;
    System.Drawing.Color m_color;

    public ColorListItem(string name, System.Drawing.Color color)
    {
      // String.Clone returns the same instance, so this keeps the caller's string; a null name
      // throws here.
      m_colorName = (string) name.Clone();
      m_color = color;
      return;
    }

    public System.Drawing.Color getColor()
    {
      return m_color;
    }

    public override string ToString()
    {
      return m_colorName;
    }
  }/* end of class ColorListItem */
}
