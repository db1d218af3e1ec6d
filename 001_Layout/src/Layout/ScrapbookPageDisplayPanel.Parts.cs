using System.Windows.Forms;

namespace layout
{
	partial class ScrapbookPageDisplayPanel
	{
		public ScrapbookPageDisplayPanel(ScrapbooksForm shapesForm, Panel parentPanel) : base(null)
		{
			m_shapesFormP = shapesForm;
			m_parentPanel = parentPanel;
		}

		private void FreeFields()
		{
		}
	}
}
