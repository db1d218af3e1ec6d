namespace Layout.FunctionControl
{
    public class FC_LegendFormat : System.Windows.Forms.UserControl
    {
        public event System.EventHandler PageChange;
        public FC_LegendFormat(GeoStarCore.IElement pEle) { }
        public void GetLegendFormatInfo() { }
    }
}
