// Stand-in for the native types of the style engine (the style builder's C++ side) that the
// managed code holds by pointer: the instance handle, the event receiver and its proxy, the
// event record, the document manager, the collections, the engine's bitmap and its wide string.
using System.Runtime.InteropServices;

public struct HINSTANCE__ { }

// base of the native event receivers
public unsafe struct EventHandler { public void* vtbl; }

// receiver that passes the engine's events on to a managed UIManager (a GCHandle value)
public unsafe struct UIManagerProxy
{
	public EventHandler @base;
	public long uiManager;
}

[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct SMEvent
{
	[FieldOffset(0)] public int id;
	[FieldOffset(8)] public int collectionId;
}

// per document: its handle at 0 and its undo manager's handle at 8
[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct DocumentManager
{
	[FieldOffset(0)] public int document;
	[FieldOffset(8)] public int undoManager;
}

public struct SMApp { public int unused; }
public struct ImageCollectionManager { public int unused; }
public struct ImageCollection { public int id; }
public struct Localizer { }

// 32 bits a pixel, rows packed
public unsafe struct SMBitmap
{
	public int width;
	public int height;
	public void* bmp;
}

public enum AddStrokeMode { ASM_SELECTEDOPTIONS, ASM_COLOR, ASM_FREEDRAW_NOANTIALIAS, ASM_FREEDRAW_ANTIALIASED, ASM_COLLECTIONS, ASM_STROKELENGTH }

public enum AdjustStrokeWidthMode { ASWM_ScaleExisting, ASWM_ChangeOnlyNew }

namespace std
{
	// 32-bit wide string: text (inline up to 7 chars, else a heap pointer) at 4, size at 20,
	// capacity at 24
	[StructLayout(LayoutKind.Explicit, Size = 28)]
	public unsafe struct wstring
	{
		[FieldOffset(4)] public char* ptr;
		[FieldOffset(20)] public uint size;
		[FieldOffset(24)] public uint capacity;
	}
}
