namespace Layout.FunctionControl
{
    public class FC_JoinMaptabel : System.Windows.Forms.UserControl
    {
        public event System.EventHandler PageChange;
        public FC_JoinMaptabel(GeoStarCore.IElement pEle) { }
        public void GetJoinMapTabelInfo() { }
    }
}
