// Stand-in for the native layout engine's image export controller.
namespace layout
{
	public struct ImageExportController
	{
		public enum ImageType { kPNG, kJPEG }
	}
}
