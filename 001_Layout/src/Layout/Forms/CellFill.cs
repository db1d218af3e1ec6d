namespace Layout.Forms
{
    public class CellFill : System.Windows.Forms.Form
    {
        public CellFill() { }
        public GeoStarCore.ITemplateCells TemplateCells { set { } }
        public GeoStarCore.ITemplate Template { set { } }
    }
}
