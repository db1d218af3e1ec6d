/*
 * Gives the error report form a constructor that only calls InitializeComponent.
 */
namespace layout
{
	public partial class ReportErrorForm
	{
		public ReportErrorForm()
		{
			InitializeComponent();
		}
	}
}
