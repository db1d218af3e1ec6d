namespace Layout.FunctionControl
{
    public class FC_General : System.Windows.Forms.UserControl
    {
        public event System.EventHandler PageChange;
        public FC_General(GeoStarCore.IElement pEle) { }
        public GeoStarCore.IDisplay Display { set { } }
        public void SetInfo() { }
        public void GetElementInfo() { }
    }
}
