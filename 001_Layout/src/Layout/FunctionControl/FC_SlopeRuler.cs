using System;
using System.Windows.Forms;
using DesktopHelp;
using GeoStarCore;
using GeoStarDesktop6;

namespace Layout.FunctionControl
{
    /// <summary>
    /// Slope ruler page: the gap below its title and the contour interval it is drawn for.
    /// </summary>
    public partial class FC_SlopeRuler : UserControl
    {
        private IGeoSlopeRuler m_SlopeRuler;

        public event EventHandler PageChange;

        public FC_SlopeRuler(IElement pEle)
        {
            InitializeComponent();
            m_SlopeRuler = (pEle as IMapSurroundFrame).MapSurround as IGeoSlopeRuler;
            txtTitleGap.Text = m_SlopeRuler.TitleGap.ToString();
            txtInterval.Text = m_SlopeRuler.ContourInterval.ToString();
            this.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 116));
        }

        /// <summary>Values that do not parse, and an interval that is not positive, keep the old one.</summary>
        public void GetSlopeRulerInfo()
        {
            double dValue;
            if (double.TryParse(txtTitleGap.Text, out dValue))
                m_SlopeRuler.TitleGap = dValue;
            if (double.TryParse(txtInterval.Text, out dValue) && dValue > 0)
                m_SlopeRuler.ContourInterval = dValue;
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
