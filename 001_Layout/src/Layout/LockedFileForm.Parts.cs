namespace layout
{
	public partial class LockedFileForm
	{
		public LockedFileForm()
		{
			InitializeComponent();
		}
	}
}
