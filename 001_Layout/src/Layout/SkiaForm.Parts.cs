using common_skia;

namespace layout
{
	public partial class SkiaForm
	{
		/// <summary>The renderer's context for this window.</summary>
		private unsafe void MakeContext()
		{
			context_ = SkiaRenderer.CreateContext(Handle);
		}

		/// <summary>Frees the canvas and the context and destroys the window.</summary>
		private unsafe void ReleaseResources()
		{
			if (skia_ != null)
			{
				NativeModule.Delete(skia_, 104ul);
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
