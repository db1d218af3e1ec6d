// Stand-in for the bridge classes between the layout app and the native engine: the engine's
// globals (NativeGlobals) and the native allocator (NativeModule). The dimension style bridge is
// in Dimensions.cs, LayoutGlobals in Models.cs, the web engine in WebEngine.cs.
using System;
using System.Runtime.InteropServices;
using common_skia;

namespace layout
{
	public static unsafe class NativeGlobals
	{
		/// <summary>The controller of the active document window's view, or null.</summary>
		public static PageViewController* ActiveViewController;
	}

	public static unsafe class NativeModule
	{
		public static void* New(ulong size) { return Module1.@new(size); }
		public static void Delete(void* p, ulong size) { Module1.delete(p, size); }
		public static CanvasSkia* ConstructCanvasSkia(CanvasSkia* memory) { return memory; }
	}
}
