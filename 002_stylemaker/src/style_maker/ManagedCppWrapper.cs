/*
 * Moves pixel data and text between managed code and native structures. ToBitmap copies an
 * SMBitmap's 32-bit pixels row by row into a new GDI+ bitmap. FromBitmap locks a managed bitmap
 * and passes its raw rows, stride and size to the native SMBitmap_FromBitmap. CopyToWString
 * marshals a managed string into temporary unmanaged memory and assigns it to a native wide
 * string.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;


namespace style_maker {

internal static partial class ManagedCppWrapper {

[SuppressUnmanagedCodeSecurity]
public static unsafe partial void* dorviza_utils_allocate(uint size);

[SuppressUnmanagedCodeSecurity]
[return: MarshalAs(UnmanagedType.U1)]
public static unsafe partial bool SMBitmap_FromBitmap(SMBitmap* smBmp,
	byte* src, UInt32 stride, UInt32 width, UInt32 height);

[SuppressUnmanagedCodeSecurity]
public static unsafe partial std.wstring* AssignWString(std.wstring* str, ushort* chars);

// allocates room for 'count' wide characters
internal static unsafe ushort* AllocateChars(void* allocator, uint count, void* hint) {
	// Each wide character takes two bytes, so a count of 10 requests 20 bytes.
	return (ushort*) dorviza_utils_allocate(count << 1);
}

public static unsafe System.Drawing.Bitmap ToBitmap(SMBitmap* bmp) {
	uint width = (uint) bmp->width;
	uint height = (uint) bmp->height;
	byte* src = (byte*) bmp->bmp;

	Rectangle rect = new Rectangle(0, 0, (int) width, (int) height);
	System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap((int) width, (int) height,
		System.Drawing.Imaging.PixelFormat.Format32bppArgb);
	System.Drawing.Imaging.BitmapData bitmapData =
		bitmap.LockBits(rect,
		System.Drawing.Imaging.ImageLockMode.WriteOnly,
		System.Drawing.Imaging.PixelFormat.Format32bppArgb);

	byte* dstRow = (byte*) bitmapData.Scan0.ToPointer();
	for (uint y=0;y<height;y++) {
		byte* dst = dstRow;
		// Four bytes are copied per pixel in their stored order, with no channel reordering.
		for (uint x=0;x<width;x++) {
			*dst++ = *src++;
			*dst++ = *src++;
			*dst++ = *src++;
			*dst++ = *src++;
		}
		// The destination advances by the locked stride, which may include padding. The source
		// pointer only moves 4 bytes per pixel, so the source is read as tightly packed rows.
		dstRow += bitmapData.Stride;
	}

	bitmap.UnlockBits(bitmapData);
	return bitmap;
}

public static unsafe bool FromBitmap(Bitmap bitmap, SMBitmap* smBmp) {
	Size size = bitmap.Size;

	Rectangle bitmapRect = new Rectangle(new Point(0,0), size);

	BitmapData bitmapData =  bitmap.LockBits(bitmapRect,
		System.Drawing.Imaging.ImageLockMode.ReadOnly,
		System.Drawing.Imaging.PixelFormat.Format32bppRgb);

	System.Diagnostics.Debug.Assert((smBmp!=null) && (bitmapData!=null));
	if (smBmp!=null && bitmapData!=null) {
		bool success = SMBitmap_FromBitmap(smBmp, (byte*) bitmapData.Scan0.ToPointer(),
				(UInt32) bitmapData.Stride,
				(UInt32) bitmapData.Width,
				(UInt32) bitmapData.Height);
		// Scan0 is valid only while the bits are locked, so unlocking waits until the native call
		// returns.
		bitmap.UnlockBits(bitmapData);
		return success;
	}
	return false;
}

// copies a managed string into a native wide string
public static unsafe void CopyToWString(string s, std.wstring* os) {
	IntPtr chars = Marshal.StringToHGlobalUni(s);
	AssignWString(os, (ushort*) chars.ToPointer());
	// The unmanaged buffer is released as soon as AssignWString returns.
	Marshal.FreeHGlobal(chars);
}

} // ManagedCppWrapper

} // style_maker
