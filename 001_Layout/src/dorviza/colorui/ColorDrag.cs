/*
 * Drag-and-drop payload that carries a color and its drag source under one custom format name.
 * GetDataPresent(string) is true only for that exact name. GetData returns this object for that
 * name and null for any other format, so a receiver gets the color by casting the data back to
 * ColorDrag.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace dorviza.colorui
{
  class ColorDrag : DataObject
  {
    object m_dragSrc;
    System.Drawing.Color m_color;

    public static string DataFormatName = "dorviza::ColorDrag";

    public ColorDrag(object dragSrc, System.Drawing.Color color)
    {
      m_dragSrc = dragSrc;
      m_color = color;
    }

    public object GetDrawSrc()
    {
      return m_dragSrc;
    }

    public System.Drawing.Color GetColor()
    {
      return m_color;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool GetDataPresent(string format)
    {
      bool presence = DataFormatName.Equals(format);
      GC.KeepAlive(this);
      return presence;
    }

    public override object GetData(string format)
    {
      ColorDrag dragData;
      if (DataFormatName.Equals(format))
      {
        dragData = this;
      }
      else
      {
        dragData = null;
      }
      return dragData;
    }
  }
}
