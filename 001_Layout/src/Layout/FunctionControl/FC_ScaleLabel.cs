namespace Layout.FunctionControl
{
    public class FC_ScaleLabel : System.Windows.Forms.UserControl
    {
        public event System.EventHandler PageChange;
        public FC_ScaleLabel(GeoStarDesktop6.CLayout.FormType formType) { }
        public bool isOpen { get { return false; } }
        public void ScaleLabelFormOpen(GeoStarCore.IGeoScaleBar bar) { }
        public void GetScaleBarEle(GeoStarCore.IGeoScaleBar bar) { }
    }
}
