using System;
using System.Windows.Forms;
using DesktopHelp;
using GeoStarCore;
using GeoStarDesktop6;

namespace Layout.FunctionControl
{
    /// <summary>
    /// North arrow page: the name and colour of the arrow in a surround frame.
    /// </summary>
    public partial class FC_NorthArrow : UserControl
    {
        private IGeoNorthArrow m_NorthArrow;

        public event EventHandler PageChange;

        public FC_NorthArrow(IElement pEle)
        {
            InitializeComponent();
            m_NorthArrow = (pEle as IMapSurroundFrame).MapSurround as IGeoNorthArrow;
            txtArrowName.Text = m_NorthArrow.Name;
            btnColor.BackColor = CommonFun.GetColorFormArgb(m_NorthArrow.Color);
            this.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 114));
        }

        public void GetNorthArrowElement()
        {
            m_NorthArrow.Name = txtArrowName.Text;
            m_NorthArrow.Color = CommonFun.GetColorToArgb(btnColor.BackColor);
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            dlg.Color = btnColor.BackColor;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                btnColor.BackColor = dlg.Color;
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
