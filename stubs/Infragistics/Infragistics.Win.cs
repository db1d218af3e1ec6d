// Stand-in for the Infragistics Windows Forms suite (Infragistics.Win and its toolbars): the
// draw-filter types that layout.ToolbarDrawFilter uses, a toolbars manager that shows a form's
// toolbar as a tool strip and hands each tool drawn in a popup to its draw filter, and the
// namespaces the layout app imports.
using System;
using System.Collections.Generic;
using System.ComponentModel;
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

		/// <summary>A solid border around the element (all sides: the one use draws them all).</summary>
		public void DrawBorders(UIElementBorderStyle style, Border3DSide sides)
		{
			if (Graphics != null && Element != null)
				ControlPaint.DrawBorder(Graphics, Element.Rect, SystemColors.ControlText, ButtonBorderStyle.Solid);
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
	public class ToolBase
	{
		public string Key, Caption;
	}

	public class ButtonTool : ToolBase { }

	/// <summary>A tool that drops down its tools. Its checked state is drawn by no one but a draw filter.</summary>
	public class PopupMenuTool : ToolBase
	{
		public bool Checked;
		public readonly List<ToolBase> Tools = new List<ToolBase>();
	}

	public class ToolEventArgs : EventArgs
	{
		public ToolBase Tool;
	}

	/// <summary>
	/// The toolbars of a form, each a tool strip docked at its top: a popup menu tool drops down
	/// its tools (BeforeToolDropdown first), a click on any other tool raises ToolClick, and each
	/// tool drawn in a popup goes to the DrawFilter after it is drawn.
	/// </summary>
	public class UltraToolbarsManager : Component
	{
		public IUIElementDrawFilter DrawFilter;
		public event EventHandler<ToolEventArgs> ToolClick, BeforeToolDropdown;

		public ToolStrip AddToolbar(Control form, params ToolBase[] tools)
		{
			ToolStrip strip = new ToolStrip();
			foreach (ToolBase tool in tools)
				strip.Items.Add(NewItem(tool, tool is PopupMenuTool ? new ToolStripDropDownButton(tool.Caption) : new ToolStripButton(tool.Caption)));
			form.Controls.Add(strip);
			return strip;
		}

		private ToolStripItem NewItem(ToolBase tool, ToolStripItem item)
		{
			item.Tag = tool;
			PopupMenuTool popup = tool as PopupMenuTool;
			if (popup == null)
			{
				item.Click += delegate { if (ToolClick != null) ToolClick(this, new ToolEventArgs { Tool = tool }); };
				return item;
			}
			ToolStripDropDownItem dropDownItem = (ToolStripDropDownItem)item;
			dropDownItem.DropDown.Renderer = new FilterRenderer { Manager = this };
			foreach (ToolBase child in popup.Tools)
				dropDownItem.DropDownItems.Add(NewItem(child, new ToolStripMenuItem(child.Caption)));
			dropDownItem.DropDownOpening += delegate { if (BeforeToolDropdown != null) BeforeToolDropdown(this, new ToolEventArgs { Tool = tool }); };
			return item;
		}

		private class FilterRenderer : ToolStripProfessionalRenderer
		{
			public UltraToolbarsManager Manager;

			protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
			{
				base.OnRenderItemText(e);
				IUIElementDrawFilter filter = Manager.DrawFilter;
				if (filter == null)
					return;
				UIElementDrawParams draw = new UIElementDrawParams { Graphics = e.Graphics };
				draw.Element = new ButtonToolUIElement { Tool = (ToolBase)e.Item.Tag, Parent = new PopupToolUIElement(), Rect = new Rectangle(Point.Empty, e.Item.Size) };
				if ((filter.GetPhasesToFilter(ref draw) & DrawPhase.AfterDrawElement) != 0)
					filter.DrawElement(DrawPhase.AfterDrawElement, ref draw);
			}
		}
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
