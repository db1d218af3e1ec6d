namespace Layout.Forms
{
    public class TemplateCells : System.Windows.Forms.Form
    {
        public TemplateCells(GeoStarCore.ITemplateCells pCells, System.Collections.ObjectModel.Collection<GeoStarCore.IElement> pEleCol) { }
        public GeoStarCore.ITemplateCells m_pCells;
    }
}
