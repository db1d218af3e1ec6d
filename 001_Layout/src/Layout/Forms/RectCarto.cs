namespace Layout.Forms
{
    public class RectCarto : System.Windows.Forms.Form
    {
        public RectCarto(CLayoutObject owner) { }
        public bool setMapCode(string MapCode, string path, double sscale, GeoStarCore.IEnvelope pEnv, System.Collections.Generic.Dictionary<GeoStarCore.ILayer, GeoStarCore.IGeometry> vColl) { return true; }
        public GeoStarCore.IGeometry BorderGeometry { set { } }
        public GeoStarCore.IElementPairs ElementPairs { get { return null; } }
        public GeoStarCore.ITemplateCells TemplateCells { get { return null; } }
        public GeoStarCore.IPageLayout PageLayout { get { return null; } }
        public GeoStarCore.IEnvelope ViewEnvelop { get { return null; } }
    }
}
