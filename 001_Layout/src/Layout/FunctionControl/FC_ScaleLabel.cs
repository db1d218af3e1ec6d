using System;
using System.Windows.Forms;
using DesktopHelp;
using GeoStarCore;
using GeoStarDesktop6;
using GeoSystemSupport;

namespace Layout.FunctionControl
{
    /// <summary>
    /// Label page of a scale bar, the partner of FC_ScaleLine: unit, gap and symbol of the
    /// division labels. It is filled only when its tab is opened (ScaleLabelFormOpen, with the
    /// bar the line page currently edits); until then isOpen is false and nothing is applied.
    /// </summary>
    public partial class FC_ScaleLabel : UserControl
    {
        private bool m_bOpen;
        private ITextSymbol m_LabelSym;

        public event EventHandler PageChange;

        public bool isOpen
        {
            get { return m_bOpen; }
        }

        public FC_ScaleLabel(CLayout.FormType pFormType)
        {
            InitializeComponent();
            cmbUnit.Items.Add("米");
            cmbUnit.Items.Add("千米");
            groupBox1.Enabled = false;
            this.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 130));
        }

        public void ScaleLabelFormOpen(IGeoScaleBar pScaleBar)
        {
            cmbUnit.SelectedIndex = pScaleBar.UnitLabel == "千米" ? 1 : 0;
            txtGap.Text = pScaleBar.LabelGap.ToString();
            m_LabelSym = (pScaleBar.LabelSymbol as IClone).Clone() as ITextSymbol;
            groupBox1.Enabled = true;
            m_bOpen = true;
        }

        /// <summary>Writes the label settings into the bar; a gap that does not parse keeps the old one.</summary>
        public void GetScaleBarEle(IGeoScaleBar pScaleBar)
        {
            pScaleBar.UnitLabel = cmbUnit.Text;
            double dGap;
            if (double.TryParse(txtGap.Text, out dGap))
                pScaleBar.LabelGap = dGap;
            pScaleBar.LabelSymbol = m_LabelSym;
        }

        private void btnSymbol_Click(object sender, EventArgs e)
        {
            ISymbol pSym = FC_General.SelectSymbol(m_LabelSym);
            if (pSym != null)
            {
                m_LabelSym = pSym as ITextSymbol;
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
