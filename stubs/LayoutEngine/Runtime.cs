// Stand-in for the native runtime: its allocator, the engine's container helpers that the layout
// app calls on blocks it frees, and the engine's shutdown steps.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal static unsafe partial class Module1
{
	static readonly HashSet<IntPtr> s_blocks = new HashSet<IntPtr>();

	internal static void* @new(ulong size)
	{
		IntPtr p = Marshal.AllocHGlobal((IntPtr)(long)size);
		s_blocks.Add(p);
		return (void*)p;
	}

	/// <summary>Frees a block from @new; any other pointer is left alone.</summary>
	internal static void delete(void* p, ulong size)
	{
		if (s_blocks.Remove((IntPtr)p))
			Marshal.FreeHGlobal((IntPtr)p);
	}

	/// <summary>Container destructors: the stand-in's containers own nothing.</summary>
	internal static void DestroyAtuRange(std.atu* first, std.atv* last) { }
	internal static void DestroyArs(std.ars* list) { }

	/// <summary>Copies a dictionary into dst.</summary>
	internal static dorviza.Dictionary* CopyDictionary(dorviza.Dictionary* dst, dorviza.Dictionary* src)
	{
		*dst = *src;
		return dst;
	}

	/// <summary>The GDI+ token; the stand-in never starts GDI+ itself, so it stays 0.</summary>
	internal static ulong s_gdiplus_token;

	internal static void GdiplusShutdown(ulong token) { }

	/// <summary>The engine's shutdown steps: the stand-in holds nothing to release.</summary>
	internal static void alyy() { }
	internal static void adgx() { }
	internal static void aqwk() { }
}
