using System.ComponentModel;

namespace layout
{
	public partial class SaveAsTemplateForm
	{
		/// <summary>A name that can't name a file keeps the focus in the box.</summary>
		private void templateNameEdt_Validating(object sender, CancelEventArgs e)
		{
			e.Cancel = !Utilities.IsValidFileName(templateNameEdt.Text);
		}
	}
}
