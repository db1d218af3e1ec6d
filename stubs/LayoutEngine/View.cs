// Stand-in for the native layout engine's page view (PageViewWin and its base View): it shows one
// page of a document and draws it; the key and window functions the app forwards to it.
// A few classes call these functions unqualified, as global functions of the engine.
global using static NativeFunctions;

using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using layout;

namespace layout
{
	/// <summary>The view of one page; View is its base and has the same layout.</summary>
	public unsafe struct PageViewWin
	{
		public Page page;

		public static PageViewWin* New()
		{
			PageViewWin* v = (PageViewWin*)Marshal.AllocHGlobal(sizeof(PageViewWin));
			*v = default(PageViewWin);
			return v;
		}

		public static void Delete(PageViewWin* v) { Marshal.FreeHGlobal((IntPtr)v); }
	}

	public unsafe struct View
	{
		public Page page;
	}
}

internal static unsafe partial class NativeFunctions
{
	/// <summary>
	/// Draws the view's page at the given scale (pixels per inch): the sheet, the grid when it is
	/// shown, and each entity of a visible layer as its outline and text.
	/// </summary>
	internal static void PageViewWin_OnPaint(layout.View* view, Graphics g, float scale)
	{
		if (view == null || view->page.doc == null)
			return;
		DocumentModel doc = view->page.doc->Model;
		RectangleF sheet = new RectangleF(0, 0, doc.PageSize.Width * scale, doc.PageSize.Height * scale);
		g.FillRectangle(Brushes.White, sheet);
		g.DrawRectangle(Pens.Gray, 0, 0, sheet.Width - 1, sheet.Height - 1);
		GridSettings grid = doc.Grid;
		if (grid.Show && grid.MajorSpacing > 0)
		{
			using (Pen pen = new Pen(grid.MajorColor))
			{
				for (double x = grid.MajorSpacing; x < doc.PageSize.Width; x += grid.MajorSpacing)
					g.DrawLine(pen, (float)x * scale, 0, (float)x * scale, sheet.Height);
				for (double y = grid.MajorSpacing; y < doc.PageSize.Height; y += grid.MajorSpacing)
					g.DrawLine(pen, 0, (float)y * scale, sheet.Width, (float)y * scale);
			}
		}
		foreach (EntityModel e in view->page.Model.Entities)
		{
			if (e.Layer != null && !e.Layer.Visible)
				continue;
			RectangleF r = new RectangleF(e.Bounds.X * scale, e.Bounds.Y * scale, e.Bounds.Width * scale, e.Bounds.Height * scale);
			g.DrawRectangle(e.Selected ? Pens.Blue : Pens.Black, r.X, r.Y, r.Width, r.Height);
			g.DrawString(e.Text, SystemFonts.DefaultFont, Brushes.Black, r);
		}
	}

	/// <summary>The view handles no key itself; the caller's handling goes on.</summary>
	internal static bool VMAN_OnKeyDown(layout.View* view, uint key, int repeat, uint flags)
	{
		return false;
	}

	internal static void PageViewWin_OnKeyFlagsChanged(layout.View* view, uint flags) { }

	internal static void PageViewController_OnWindowActiveChange(PageViewController* controller) { }

	/// <summary>The modifier keys held now, as KeyFlags.</summary>
	internal static uint CalcMKKeyFlags()
	{
		Keys keys = Control.ModifierKeys;
		return ((keys & Keys.Shift) != 0 ? (uint)KeyFlags.ShiftKeyDown : 0)
			| ((keys & Keys.Control) != 0 ? (uint)KeyFlags.ControlKeyDown : 0)
			| ((keys & Keys.Alt) != 0 ? (uint)KeyFlags.AltKeyDown : 0);
	}
}
