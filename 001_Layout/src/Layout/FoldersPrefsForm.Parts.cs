using System;

namespace layout
{
	public partial class FoldersPrefsForm
	{
		private void InitTemplateFoldersList()
		{
		}

		private void InitScrapbookFoldersList()
		{
		}

		private void InitPatternFillFoldersList()
		{
		}

		private void addTemplateFolderBtn_Click(object sender, EventArgs e)
		{
		}

		private void addScrapbookFolderBtn_Click(object sender, EventArgs e)
		{
		}

		private void addPatternFillFolderBtn_Click(object sender, EventArgs e)
		{
		}

		private void removeScrapbookFolderBtn_Click(object sender, EventArgs e)
		{
		}
	}
}
