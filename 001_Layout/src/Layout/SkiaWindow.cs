/*
 * Creates a native child window over a page panel at the given width and height. It then calls
 * MakeGLContext and builds a natively allocated CanvasSkia for the window. The style flags make
 * the window a visible child that clips its siblings and children, with the transparent extended
 * style. Dispose(true) frees the owned fields through FreeFields, and the public Dispose also
 * suppresses finalization.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using common_skia;
using layout;

namespace layout
{
  public partial class SkiaWindow : NativeWindow, IDisposable
  {
    private const uint WS_CHILD          = 0x40000000;
    private const uint WS_VISIBLE        = 0x10000000;
    private const uint WS_CLIPSIBLINGS   = 0x04000000;
    private const uint WS_CLIPCHILDREN   = 0x02000000;
    private const uint WS_EX_TRANSPARENT = 0x00000020;

    protected PagePanel page_panel_;
    protected unsafe AngleContextWrapper* context_;
    protected unsafe CanvasSkia* skia_;

    protected uint draw_flags_;

    public unsafe SkiaWindow(PagePanel parent, int width, int height)
    {
      page_panel_ = parent;
      context_ = (AngleContextWrapper*) 0;
      skia_ = (CanvasSkia*) 0;
      draw_flags_ = 0;

      CreateParams createParams = new CreateParams();
      createParams.X = 0;
      createParams.Y = 0;
      createParams.Height = height;
      createParams.Width = width;
      // Reading parent.Handle creates the panel's window handle if it does not exist yet, so the
      // child always has a real parent window.
      createParams.Parent = parent.Handle; 
      // The four style flags OR together to 0x56000000.
      createParams.Style = unchecked((int) (WS_CHILD|WS_VISIBLE|WS_CLIPSIBLINGS|WS_CLIPCHILDREN));
      createParams.ExStyle = unchecked((int) WS_EX_TRANSPARENT);

      CreateHandle(createParams);

      MakeGLContext();

      CanvasSkia* _res_tmp;
      // Allocates 112 raw bytes. If ConstructCanvasSkia throws, the finally block releases the
      // block; a null allocation leaves skia_ null without constructing anything.
      CanvasSkia* _alloc_tmp = (CanvasSkia*) NativeModule.New(112UL);
      bool constructed = false;
      try
      {
        if (_alloc_tmp != (CanvasSkia*) 0)
          _res_tmp = NativeModule.ConstructCanvasSkia(_alloc_tmp);
        else
          _res_tmp = (CanvasSkia*) 0;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          NativeModule.Delete(_alloc_tmp, 112UL);
      }
      skia_ = _res_tmp;
      GC.KeepAlive(this);
    }/* end of constructor */

    public void SetDrawFlags(uint flags)
    {
      draw_flags_ = flags;
      return;
    }
    
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // With disposing false, nothing is freed.
      if (disposing)
      {
        this.FreeFields();
      }
      return;
    }/* end of method Dispose */

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
      return;
    }/* end of method Dispose */
  }/* end of class SkiaWindow */
}
