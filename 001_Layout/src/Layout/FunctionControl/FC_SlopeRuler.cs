namespace Layout.FunctionControl
{
    public class FC_SlopeRuler : System.Windows.Forms.UserControl
    {
        public event System.EventHandler PageChange;
        public FC_SlopeRuler(GeoStarCore.IElement pEle) { }
        public void GetSlopeRulerInfo() { }
    }
}
