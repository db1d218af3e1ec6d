/*
 * Infragistics draw filter that outlines checked popup-menu buttons. GetPhasesToFilter asks for
 * the after-draw phase only for button tool elements inside a popup. DrawElement then draws a
 * solid border on all sides when the element's tool is a checked PopupMenuTool.
 */
using System;
using System.Linq;
using Infragistics.Win.UltraWinToolbars;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

namespace layout
{
  class ToolbarDrawFilter : IUIElementDrawFilter
  {
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
    {
      ButtonToolUIElement toolUIElement = drawParams.Element as ButtonToolUIElement;
      if (toolUIElement != null)
      {
        PopupMenuTool tool = toolUIElement.Tool as PopupMenuTool;
        if (tool != null)
        {
          if (tool.Checked)
          {
            drawParams.DrawBorders(UIElementBorderStyle.Solid,
             Border3DSide.All);
          }
        }
      }/* end of null test for toolUIElement */
      // Returning false lets the toolbar's normal drawing go on; the border is drawn on top of the
      // finished element.
      return false;
    }

    public virtual DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
    {
      if ((drawParams.Element is ButtonToolUIElement))
      {
        if (drawParams.Element.GetAncestor(typeof(PopupToolUIElement)) is PopupToolUIElement)
        {
          return DrawPhase.AfterDrawElement;
        }
      }
      return DrawPhase.None;
    }
  }/* end of class ToolbarDrawFilter */
}
