/*
 * Builds the form's designer controls when it is constructed; nothing more.
 */
namespace layout
{
	public partial class BadInsertForm
	{
		public BadInsertForm()
		{
			InitializeComponent();
		}
	}
}
