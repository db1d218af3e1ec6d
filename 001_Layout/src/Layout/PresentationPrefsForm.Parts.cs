namespace layout
{
	public partial class PresentationPrefsForm
	{
		public PresentationPrefsForm()
		{
			InitializeComponent();
		}

		public void SavePrefs()
		{
		}
	}
}
