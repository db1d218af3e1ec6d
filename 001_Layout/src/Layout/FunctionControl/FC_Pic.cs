using System;
using System.Windows.Forms;
using DesktopHelp;
using GeoStarCore;
using GeoStarDesktop6;
using GeoSystemSupport;

namespace Layout.FunctionControl
{
    /// <summary>
    /// Picture page: another picture file for the element, and the symbol of its border.
    /// </summary>
    public partial class FC_Pic : UserControl
    {
        private IElement m_Ele;
        private ISymbol m_Sym;
        private string m_Path;

        public event EventHandler PageChange;

        public FC_Pic(IElement pEle)
        {
            InitializeComponent();
            m_Ele = pEle;
            IPictureElement pPic = pEle as IPictureElement;
            // The border symbol is edited on a copy until the page is applied.
            if (pPic.Symbol != null)
                m_Sym = (pPic.Symbol as IClone).Clone() as ISymbol;
            btnSymbol.Enabled = m_Sym != null;
            this.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 113));
        }

        /// <summary>
        /// Opens the chosen file into the element, which keeps its place and size, and sets the
        /// border symbol. Without a new file only the border changes.
        /// </summary>
        public void GetPicElement()
        {
            IPictureElement pPic = m_Ele as IPictureElement;
            if (m_Path != null && !pPic.Open(m_Path))
            {
                CLayout.m_Help.MsgBox("打开图片失败!", "提示");
            }
            m_Path = null;
            pPic.Symbol = m_Sym;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "选择图片";
            dlg.Filter = "图片文件(*.bmp,*.jpg,*.gif,*.ico,*.emf)|*.bmp;*.jpg;*.gif;*.ico;*.emf";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                m_Path = dlg.FileName;
                txtPath.Text = m_Path;
                SendPageChange();
            }
        }

        private void btnSymbol_Click(object sender, EventArgs e)
        {
            ISymbol pSym = FC_General.SelectSymbol(m_Sym);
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
