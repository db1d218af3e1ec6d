namespace Layout.Forms
{
    public class LayoutOption : System.Windows.Forms.Form
    {
        public LayoutOption() { }
        
    }
}
