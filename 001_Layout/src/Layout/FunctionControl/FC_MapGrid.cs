using System;
using System.Windows.Forms;
using DesktopHelp;
using GeoStarCore;
using GeoStarDesktop6;
using GeoSystemSupport;

namespace Layout.FunctionControl
{
    /// <summary>
    /// Grid page, first of the grid properties beside FC_MapGridLabel and FC_MapGridLine: the
    /// grid's name, the spacing of its lines (map units, or degrees for a graticule) and the
    /// line symbol.
    /// </summary>
    public partial class FC_MapGrid : UserControl
    {
        private IMapGrid m_pMapGrid;
        private ILineSymbol m_pLineSym;

        public event EventHandler PageChange;

        public FC_MapGrid(IMapGrid pMapGrid)
        {
            InitializeComponent();
            m_pMapGrid = pMapGrid;
            txtName.Text = pMapGrid.Name;
            txtX.Text = pMapGrid.XIntervalSize.ToString();
            txtY.Text = pMapGrid.YIntervalSize.ToString();
            lblUnitX.Text = lblUnitY.Text = pMapGrid is IGraticule ? "度" : "地图单位";
            m_pLineSym = (pMapGrid.LineSymbol as IClone).Clone() as ILineSymbol;
            this.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 123));
        }

        /// <summary>Spacings that do not parse or are not positive keep their old value.</summary>
        public void GetMapGrid()
        {
            m_pMapGrid.Name = txtName.Text;
            double dValue;
            if (double.TryParse(txtX.Text, out dValue) && dValue > 0)
                m_pMapGrid.XIntervalSize = dValue;
            if (double.TryParse(txtY.Text, out dValue) && dValue > 0)
                m_pMapGrid.YIntervalSize = dValue;
            m_pMapGrid.LineSymbol = m_pLineSym;
        }

        private void btnLineSym_Click(object sender, EventArgs e)
        {
            ISymbol pSym = FC_General.SelectSymbol(m_pLineSym);
            if (pSym != null)
            {
                m_pLineSym = pSym as ILineSymbol;
                SendPageChange();
            }
        }

        private void SendPageChange()
        {
            if (PageChange != null)
                PageChange(this, null);
        }

        private void txt_TextChanged(object sender, EventArgs e)
        {
            SendPageChange();
        }
    }
}
