namespace layout
{
	public partial class SkiaWindow
	{
		private void MakeGLContext()
		{
		}

		private void FreeFields()
		{
		}
	}
}
