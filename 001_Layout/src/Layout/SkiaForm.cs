/*
 * Creates a native child window inside a PagePanel and attaches a rendering context and a natively
 * allocated CanvasSkia to it. Dispose(true) hands cleanup to ReleaseResources.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using common_skia;

namespace layout
{
	public partial class SkiaForm : NativeWindow, IDisposable
	{
		protected PagePanel page_panel_;

		protected unsafe AngleContextWrapper* context_;

		protected unsafe CanvasSkia* skia_;

		protected uint draw_flags_;

		/// <summary>
		///  Clean up any resources being used.
		/// </summary> 
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Native resources are released only on an explicit Dispose, not from a finalizer.
			if (disposing)
			{
				ReleaseResources();
			}
		}

		public unsafe SkiaForm(PagePanel parent, int width, int height)
		{
			page_panel_ = parent;
			context_ = null;
			skia_ = null;
			draw_flags_ = 0u;
			// The child window covers the parent from its top-left corner at the given width and
			// height.
			CreateParams createParams = new CreateParams();
			IntPtr handle = parent.Handle;
			createParams.X = 0;
			createParams.Y = 0;
			createParams.Height = height;
			createParams.Width = width;
			createParams.Parent = handle;
			createParams.Style = 1442840576;
			createParams.ExStyle = 32;
			// The window handle is created before MakeContext runs and before the canvas is
			// allocated.
			CreateHandle(createParams);
			MakeContext();
			// Raw 104-byte native block; the canvas is constructed in place in it.
			CanvasSkia* memory = (CanvasSkia*)NativeModule.New(104ul);
			CanvasSkia* canvas;
			bool constructed = false;
			try
			{
				canvas = memory != null ? NativeModule.ConstructCanvasSkia(memory) : null;
				constructed = true;
			}
			finally
			{
				// If construction throws, the raw block is freed so it does not leak.
				if (!constructed)
				{
					NativeModule.Delete(memory, 104ul);
				}
			}
			skia_ = canvas;
			GC.KeepAlive(this);
		}

		public void SetDrawFlags(uint flags)
		{
			draw_flags_ = flags;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
