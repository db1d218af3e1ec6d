using System.Windows.Forms;

namespace layout
{
  partial class ScrapbookPageDisplayPanel
  {
    /// <summary>The page panel of the scrapbooks inspector, inside the given panel; drops go to the form.</summary>
    public ScrapbookPageDisplayPanel(ScrapbooksForm shapesForm, Panel parentPanel) : base(null)
    {
      m_shapesFormP = shapesForm;
      m_parentPanel = parentPanel;
      DragDrop += scrapbookPageDisplayPanel_DragDrop;
      DragOver += scrapbookPageDisplayPanel_DragOver;
    }

    /// <summary>In dropper mode the pointer is a cross.</summary>
    protected override void OnMouseEnter(System.EventArgs e)
    {
      Cursor = m_dropperMode ? Cursors.Cross : Cursors.Default;
      base.OnMouseEnter(e);
    }

    private void FreeFields()
    {
      m_shapesFormP = null;
      m_parentPanel = null;
    }
  }
}
