namespace Layout.FunctionControl
{
    public class FC_NorthArrow : System.Windows.Forms.UserControl
    {
        public event System.EventHandler PageChange;
        public FC_NorthArrow(GeoStarCore.IElement pEle) { }
        public void GetNorthArrowElement() { }
    }
}
