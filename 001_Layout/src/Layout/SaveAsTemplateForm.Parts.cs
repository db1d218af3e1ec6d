using System.ComponentModel;

namespace layout
{
	public partial class SaveAsTemplateForm
	{
		private void templateNameEdt_Validating(object sender, CancelEventArgs e)
		{
		}
	}
}
