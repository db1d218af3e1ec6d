namespace Layout.FunctionControl
{
    public class FC_Text : System.Windows.Forms.UserControl
    {
        public event System.EventHandler PageChange;
        public FC_Text(GeoStarCore.IElement pEle) { }
        public void GetTextElement() { }
    }
}
