namespace Layout.Forms
{
    public class CreateMapGrid : System.Windows.Forms.Form
    {
        public CreateMapGrid() { }
        public void SetMapFrame(GeoStarCore.IMapFrame frame) { }
        public GeoStarCore.IMapGrid GetMapGrid() { return null; }
    }
}
