using System.Windows.Forms;

namespace layout
{
	public partial class ScrapbooksForm
	{
		public ScrapbooksForm()
		{
			InitializeComponent();
		}

		private void EditShapeFile(string path)
		{
		}

		private void LoadShapeFile(string path)
		{
		}

		private void LoadShapeFilePage(int pageIndex)
		{
		}

		private void FillScrapbooksList()
		{
		}

		private void ReleaseUnmanagedResources()
		{
		}

		private void palettesCmbBox_DrawItem(object sender, DrawItemEventArgs e)
		{
		}

		public void shapesDisplayPanel_DragDrop(object sender, DragEventArgs e)
		{
		}
	}
}
