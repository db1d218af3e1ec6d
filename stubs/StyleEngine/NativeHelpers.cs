// Stand-in for the native helpers that the managed entry glue and ManagedCppWrapper call:
// the instance registration, the engine's allocator, the bitmap copy and the wide-string
// assignment (bodies of the partial methods in StyleMakerMain.cs and ManagedCppWrapper.cs).
using System;
using System.Runtime.InteropServices;

namespace style_maker
{
	internal static unsafe partial class StyleMakerMain
	{
		internal static HINSTANCE__* s_appInstance;

		public static unsafe partial void SetAppInstance(HINSTANCE__* hInstance)
		{
			s_appInstance = hInstance;
		}
	}

	internal static unsafe partial class ManagedCppWrapper
	{
		public static unsafe partial void* dorviza_utils_allocate(uint size)
		{
			return (void*)Marshal.AllocHGlobal((int)Math.Max(size, 1u));
		}

		// copies the rows without their padding into a new packed 32-bit block
		public static unsafe partial bool SMBitmap_FromBitmap(SMBitmap* smBmp, byte* src, uint stride, uint width, uint height)
		{
			byte* dst = (byte*)dorviza_utils_allocate(width * height * 4);
			for (uint y = 0; y < height; y++)
				Buffer.MemoryCopy(src + y * stride, dst + y * width * 4, width * 4, width * 4);
			smBmp->width = (int)width;
			smBmp->height = (int)height;
			smBmp->bmp = dst;
			return true;
		}

		// the text always goes on the heap, so the capacity is at least 8
		public static unsafe partial std.wstring* AssignWString(std.wstring* str, ushort* chars)
		{
			uint n = 0;
			while (chars[n] != 0)
				n++;
			ushort* buf = AllocateChars(null, n + 1, null);
			Buffer.MemoryCopy(chars, buf, (n + 1) * 2, (n + 1) * 2);
			str->ptr = (char*)buf;
			str->size = n;
			str->capacity = Math.Max(n, 8u);
			return str;
		}
	}
}
