namespace layout
{
	public partial class AppPreferencesForm
	{
		private void InitializeComponent()
		{
		}
	}
}
