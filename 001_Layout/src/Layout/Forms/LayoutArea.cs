namespace Layout.Forms
{
    public class LayoutArea : System.Windows.Forms.Form
    {
        public LayoutArea() { }
        public System.Collections.Generic.Dictionary<GeoStarCore.ILayer, GeoStarCore.IGeometry> LayerClipColl { set { } }
        public GeoStarCore.IElementPairs ElementPairs { get { return null; } }
        public GeoStarCore.ITemplateCells TemplateCells { get { return null; } }
    }
}
