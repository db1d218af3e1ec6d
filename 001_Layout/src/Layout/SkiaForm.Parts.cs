namespace layout
{
	public partial class SkiaForm
	{
		private void MakeContext()
		{
		}

		private void ReleaseResources()
		{
		}
	}
}
