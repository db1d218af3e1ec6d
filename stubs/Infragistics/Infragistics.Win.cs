// Stand-in for the Infragistics Windows Forms suite (Infragistics.Win and its toolbars): only the
// draw-filter types that layout.ToolbarDrawFilter uses, plus the namespaces the layout app imports.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public enum DrawPhase { None = 0, AfterDrawElement = 0x20 }

	public enum UIElementBorderStyle { Solid }

	/// <summary>A drawn element; its parent chain is walked by GetAncestor.</summary>
	public class UIElement
	{
		public UIElement Parent;
		public Rectangle Rect;

		public UIElement GetAncestor(Type type)
		{
			for (UIElement e = Parent; e != null; e = e.Parent)
				if (type.IsInstanceOfType(e))
					return e;
			return null;
		}
	}

	public struct UIElementDrawParams
	{
		public UIElement Element;
		public Graphics Graphics;

		public void DrawBorders(UIElementBorderStyle style, Border3DSide sides)
		{
			if (Graphics != null && Element != null)
				ControlPaint.DrawBorder3D(Graphics, Element.Rect, Border3DStyle.Flat, sides);
		}
	}

	public interface IUIElementDrawFilter
	{
		bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);
		DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);
	}
}

namespace Infragistics.Win.UltraWinToolbars
{
	public class ToolBase { }

	public class PopupMenuTool : ToolBase
	{
		public bool Checked;
	}

	public class ButtonToolUIElement : UIElement
	{
		public ToolBase Tool;
	}

	public class PopupToolUIElement : UIElement { }
}

namespace Infragistics.Win.Misc { }
namespace Infragistics.Win.UltraWinDock { }
namespace Infragistics.Win.UltraWinEditors { }
namespace Infragistics.Win.UltraWinStatusBar { }
namespace Infragistics.Win.UltraWinTabbedMdi { }
namespace Infragistics.Win.UltraWinTabControl { }
