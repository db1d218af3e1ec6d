namespace Layout.FunctionControl
{
    public class FC_ThreeNorth : System.Windows.Forms.UserControl
    {
        public event System.EventHandler PageChange;
        public FC_ThreeNorth(GeoStarCore.IElement pEle) { }
        public void GetThreeNorthInfo() { }
    }
}
