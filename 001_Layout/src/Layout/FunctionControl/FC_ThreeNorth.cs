using System;
using System.Windows.Forms;
using DesktopHelp;
using GeoStarCore;
using GeoStarDesktop6;

namespace Layout.FunctionControl
{
    /// <summary>
    /// Three-north line page: magnetic declination and meridian convergence in degrees, minutes
    /// and seconds (east positive; a west angle has all three parts negative).
    /// </summary>
    public partial class FC_ThreeNorth : UserControl
    {
        private IGeoThreeNorthLine m_ThreeNorth;

        public event EventHandler PageChange;

        public FC_ThreeNorth(IElement pEle)
        {
            InitializeComponent();
            // pEle must be a map-surround frame whose surround is a three-north line. Any other
            // element makes this cast or the next line throw.
            m_ThreeNorth = (pEle as IMapSurroundFrame).MapSurround as IGeoThreeNorthLine;
            ShowAngle(m_ThreeNorth.MagneticDeclination, txtMagDu, txtMagFen, txtMagMiao);
            ShowAngle(m_ThreeNorth.GridConvergence, txtConDu, txtConFen, txtConMiao);
            this.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 117));
        }

        /// <summary>Angles whose parts do not all parse keep their old value.</summary>
        public void GetThreeNorthInfo()
        {
            m_ThreeNorth.MagneticDeclination = ReadAngle(txtMagDu, txtMagFen, txtMagMiao, m_ThreeNorth.MagneticDeclination);
            m_ThreeNorth.GridConvergence = ReadAngle(txtConDu, txtConFen, txtConMiao, m_ThreeNorth.GridConvergence);
        }

        private static void ShowAngle(double dAngle, TextBox du, TextBox fen, TextBox miao)
        {
            int iDu, iFen, iMiao;
            CommonFun.setDtoDFM(dAngle, out iDu, out iFen, out iMiao);
            du.Text = iDu.ToString();
            fen.Text = iFen.ToString();
            miao.Text = iMiao.ToString();
        }

        private static double ReadAngle(TextBox du, TextBox fen, TextBox miao, double oldValue)
        {
            int iDu, iFen, iMiao;
            // All three boxes must hold whole numbers. If any one is empty or not numeric, the
            // whole angle keeps oldValue and no part of it is stored.
            if (!int.TryParse(du.Text, out iDu) || !int.TryParse(fen.Text, out iFen) || !int.TryParse(miao.Text, out iMiao))
                return oldValue;
            double dAngle;
            CommonFun.setDFMtoD(iDu, iFen, iMiao, out dAngle);
            return dAngle;
        }

        private void SendPageChange()
        {
            // Subscribers get null, not EventArgs.Empty. Text set while the constructor fills the
            // boxes finds no subscriber yet.
            if (PageChange != null)
                PageChange(this, null);
        }

        private void txt_TextChanged(object sender, EventArgs e)
        {
            SendPageChange();
        }
    }
}
