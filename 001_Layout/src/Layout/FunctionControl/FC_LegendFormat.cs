using System;
using System.Windows.Forms;
using DesktopHelp;
using GeoStarCore;
using GeoStarDesktop6;
using GeoSystemSupport;

namespace Layout.FunctionControl
{
    /// <summary>
    /// Legend page, beside FC_LegendClassFormat: the title and its symbol, the number of
    /// columns and the spacing of the legend as a whole.
    /// </summary>
    public partial class FC_LegendFormat : UserControl
    {
        private IGeoLegend m_Legend;
        private ITextSymbol m_TitleSym;

        public event EventHandler PageChange;

        public FC_LegendFormat(IElement pEle)
        {
            InitializeComponent();
            m_Legend = (pEle as IMapSurroundFrame).MapSurround as IGeoLegend;
            // The title symbol is edited on a copy until the page is applied.
            m_TitleSym = (m_Legend.Title as IClone).Clone() as ITextSymbol;
            txtTitle.Text = m_TitleSym.Text;
            numColumns.Value = Math.Max(1, Math.Min(10, m_Legend.LegendColumns));
            IGeoLegendFormat pFormat = m_Legend.LegendFormat;
            txtEdge.Text = pFormat.EdgeSpace.ToString();
            txtItemGap.Text = pFormat.VerticalItemGap.ToString();
            txtTitleGap.Text = pFormat.TitleGap.ToString();
            txtClassWidth.Text = pFormat.ClassWidth.ToString();
            chkFixedRatio.Checked = pFormat.FixedRatio;
            this.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 119));
        }

        /// <summary>Writes the page into the legend; a spacing that does not parse keeps its old value.</summary>
        public void GetLegendFormatInfo()
        {
            m_TitleSym.Text = txtTitle.Text;
            m_Legend.Title = m_TitleSym;
            m_TitleSym = (m_TitleSym as IClone).Clone() as ITextSymbol;
            m_Legend.LegendColumns = (int)numColumns.Value;
            IGeoLegendFormat pFormat = m_Legend.LegendFormat;
            pFormat.EdgeSpace = ReadValue(txtEdge, pFormat.EdgeSpace);
            pFormat.VerticalItemGap = ReadValue(txtItemGap, pFormat.VerticalItemGap);
            pFormat.TitleGap = ReadValue(txtTitleGap, pFormat.TitleGap);
            pFormat.ClassWidth = ReadValue(txtClassWidth, pFormat.ClassWidth);
            pFormat.FixedRatio = chkFixedRatio.Checked;
            m_Legend.LegendFormat = pFormat as GeoLegendFormat;
        }

        private static double ReadValue(TextBox box, double oldValue)
        {
            double value;
            return double.TryParse(box.Text, out value) ? value : oldValue;
        }

        private void btnTitleSym_Click(object sender, EventArgs e)
        {
            ISymbol pSym = FC_General.SelectSymbol(m_TitleSym);
            if (pSym != null)
            {
                m_TitleSym = pSym as ITextSymbol;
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
