using common_skia;

namespace layout
{
  public partial class SkiaWindow
  {
    /// <summary>The renderer's GL context for this window.</summary>
    private unsafe void MakeGLContext()
    {
      context_ = SkiaRenderer.CreateContext(Handle);
    }

    /// <summary>Frees the canvas and the context and destroys the window.</summary>
    private unsafe void FreeFields()
    {
      if (skia_ != null)
      {
        NativeModule.Delete(skia_, 112ul);
        skia_ = null;
      }
      if (context_ != null)
      {
        SkiaRenderer.DestroyContext(context_);
        context_ = null;
      }
      DestroyHandle();
    }
  }
}
