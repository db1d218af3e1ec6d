using System.ComponentModel;

namespace layout
{
	public partial class SaveAsScrapbookForm
	{
		private void InitFoldersList()
		{
		}

		private void paletteNameEdt_Validating(object sender, CancelEventArgs e)
		{
		}
	}
}
