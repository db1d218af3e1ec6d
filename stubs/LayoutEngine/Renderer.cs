// Stand-in for the native Skia/ANGLE renderer: the drawing context of a page window. The stand-in
// draws nothing itself (PagePanel paints the page); a context is a block of the engine's memory
// holding the window it was made for, freed by DestroyContext.
using System;

namespace common_skia
{
	public static unsafe class SkiaRenderer
	{
		public static AngleContextWrapper* CreateContext(IntPtr hwnd)
		{
			IntPtr* context = (IntPtr*)layout.NativeModule.New((ulong)sizeof(IntPtr));
			*context = hwnd;
			return (AngleContextWrapper*)context;
		}

		public static void DestroyContext(AngleContextWrapper* context)
		{
			layout.NativeModule.Delete(context, (ulong)sizeof(IntPtr));
		}
	}
}
