// Stand-in for the Win32 calls the layout app makes through the native engine (user32, gdi32 and
// the C runtime are not there under Mono on Linux): managed equivalents of the cursor, icon,
// window-style, metrics and clock functions (the printer device's are in Export.cs).
using System;
using System.Drawing;
using System.Windows.Forms;

internal static unsafe partial class Module1
{
	internal static void* hAppInst;

	/// <summary>The double-click interval, in clock() ticks (milliseconds).</summary>
	internal static uint DoubleClickTime = (uint)SystemInformation.DoubleClickTime;

	internal static int clock() { return Environment.TickCount; }

	internal static HICON__* LoadIconW(void* instance, long id)
	{
		return (HICON__*)SystemIcons.Application.Handle;
	}

	internal static IntPtr LoadCursorW(int instance, int id) { return Cursors.WaitCursor.Handle; }

	/// <summary>Shows the cursor and returns the one shown before.</summary>
	internal static IntPtr SetCursor(IntPtr cursor)
	{
		IntPtr old = Cursor.Current == null ? IntPtr.Zero : Cursor.Current.Handle;
		Cursor.Current = cursor == IntPtr.Zero ? null : cursor == Cursors.WaitCursor.Handle ? Cursors.WaitCursor : new Cursor(cursor);
		return old;
	}

	internal static int GetSystemMetrics(int index)
	{
		return index == 2 ? SystemInformation.VerticalScrollBarWidth : 0;
	}

	/// <summary>The style bits of a window: WS_VSCROLL when its control shows a vertical scroll bar.</summary>
	internal static int GetWindowLongW(HWND__* hwnd, int index)
	{
		ScrollableControl c = Control.FromHandle((IntPtr)hwnd) as ScrollableControl;
		return c != null && c.VerticalScroll.Visible ? 0x00200000 : 0;
	}

	internal static int ShowScrollBar(HWND__* hwnd, int bar, int show) { return 1; }
}

public static unsafe class User32
{
	public static HICON__* SetCursor(HICON__* cursor) { return (HICON__*)Module1.SetCursor((IntPtr)cursor); }
	public static HICON__* LoadCursorW(void* instance, IntPtr id) { return (HICON__*)Cursors.WaitCursor.Handle; }
}

public static unsafe class UnsafeNativeMethods
{
	/// <summary>The stand-in delivers no window messages.</summary>
	public static IntPtr SendMessageW(void* hwnd, uint msg, void* wParam, void* lParam) { return IntPtr.Zero; }
}
