namespace Layout.FunctionControl
{
    public class FC_Geometry : System.Windows.Forms.UserControl
    {
        public event System.EventHandler PageChange;
        public FC_Geometry(GeoStarCore.IElement pEle) { }
        public void GetGeometryElement() { }
    }
}
