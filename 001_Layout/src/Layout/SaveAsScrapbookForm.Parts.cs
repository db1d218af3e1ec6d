using System.ComponentModel;
using System.Windows.Forms;

namespace layout
{
	public partial class SaveAsScrapbookForm
	{
		/// <summary>
		/// Lists the scrapbook folders, each shown by its path: the first is the user's own, the
		/// others were added in the preferences. The first is selected.
		/// </summary>
		private void InitFoldersList()
		{
			foldersLB.FormattingEnabled = true;
			foldersLB.Format += delegate (object sender, ListControlConvertEventArgs e)
			{
				e.Value = ((ScrapbookCategoryListItem)e.ListItem).m_folderPath;
			};
			for (int i = 0; i < AppFoldersMgr.ScrapbookFolders.Count; i++)
			{
				int type = i == 0 ? ScrapbookCategoryListItem.UserScrapbookFolder : ScrapbookCategoryListItem.AddedScrapbookFolder;
				foldersLB.Items.Add(new ScrapbookCategoryListItem(AppFoldersMgr.ScrapbookFolders[i], type));
			}
			if (foldersLB.Items.Count > 0)
				foldersLB.SelectedIndex = 0;
		}

		/// <summary>A name that can't name a file keeps the focus in the box.</summary>
		private void paletteNameEdt_Validating(object sender, CancelEventArgs e)
		{
			e.Cancel = !Utilities.IsValidFileName(paletteNameEdt.Text);
		}
	}
}
