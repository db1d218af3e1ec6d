namespace Layout.FunctionControl
{
    public class FC_Pic : System.Windows.Forms.UserControl
    {
        public event System.EventHandler PageChange;
        public FC_Pic(GeoStarCore.IElement pEle) { }
        public void GetPicElement() { }
    }
}
