namespace Layout.FunctionControl
{
    public class FC_MapGrid : System.Windows.Forms.UserControl
    {
        public event System.EventHandler PageChange;
        public FC_MapGrid(GeoStarCore.IMapGrid pGrid) { }
        public void GetMapGrid() { }
    }
}
