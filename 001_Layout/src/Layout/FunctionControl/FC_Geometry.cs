using System;
using System.Windows.Forms;
using DesktopHelp;
using GeoStarCore;
using GeoStarDesktop6;
using GeoSystemSupport;

namespace Layout.FunctionControl
{
    /// <summary>
    /// Symbol page of a drawn shape (point, line, circle, rectangle or polygon element).
    /// </summary>
    public partial class FC_Geometry : UserControl
    {
        private IGeometryElement m_GeoEle;
        private ISymbol m_Sym;

        public event EventHandler PageChange;

        public FC_Geometry(IElement pEle)
        {
            InitializeComponent();
            m_GeoEle = pEle as IGeometryElement;
            // The symbol is edited on a copy until the page is applied.
            if (m_GeoEle.Symbol != null)
                m_Sym = (m_GeoEle.Symbol as IClone).Clone() as ISymbol;
            if (m_Sym is IFillSymbol)
                lblKind.Text = "面符号";
            else if (m_Sym is ILineSymbol)
                lblKind.Text = "线符号";
            else if (m_Sym is IPointSymbol)
                lblKind.Text = "点符号";
            this.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 126));
        }

        public void GetGeometryElement()
        {
            m_GeoEle.Symbol = m_Sym;
        }

        private void btnSymbol_Click(object sender, EventArgs e)
        {
            ISymbol pSym = m_Sym == null ? null : FC_General.SelectSymbol(m_Sym);
            if (pSym != null)
            {
                m_Sym = pSym;
                SendPageChange();
            }
        }

        private void SendPageChange()
        {
            if (PageChange != null)
                PageChange(this, null);
        }
    }
}
