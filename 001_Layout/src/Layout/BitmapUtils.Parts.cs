using System;
using System.Drawing;

namespace layout
{
	public partial class BitmapUtils
	{
		public static Bitmap LoadHbitmapAndFixPixelFormat(IntPtr hbitmap)
		{
			return null;
		}

		public static unsafe IntPtr GetResourceFileHbitmap(dorviza.utils.dorviza_ustring* resource_name)
		{
			return IntPtr.Zero;
		}

		public static int GetDpiXPixelsPerInch()
		{
			return 96;
		}
	}
}
