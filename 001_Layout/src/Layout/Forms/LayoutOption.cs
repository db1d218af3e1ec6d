using System;
using System.Windows.Forms;
using DesktopHelp;
using GeoStarDesktop6;

namespace Layout.Forms
{
    /// <summary>
    /// Layout options: whether elements stretch when the page size changes. OK stores the
    /// choice in mdlSerialize.g_bStretchElements, which the caller puts on the page.
    /// </summary>
    public partial class LayoutOption : Form
    {
        public LayoutOption()
        {
            InitializeComponent();
            chkStretch.Checked = mdlSerialize.g_bStretchElements;
            this.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 109));
        }

        private void IDOK_Click(object sender, EventArgs e)
        {
            mdlSerialize.g_bStretchElements = chkStretch.Checked;
        }
    }
}
