using System;
using System.Windows.Forms;
using DesktopHelp;
using GeoStarCore;
using GeoStarDesktop6;

namespace Layout.Forms
{
    /// <summary>
    /// New map grid for a map frame: a graticule (lines of longitude and latitude) or a measured
    /// grid (lines in map units), with a name. The grid is added to the frame by the caller.
    /// </summary>
    public partial class CreateMapGrid : Form
    {
        private IMapFrame m_MapFrame;
        private IMapGrid m_MapGrid;

        public CreateMapGrid()
        {
            InitializeComponent();
            this.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 110));
        }

        public void SetMapFrame(IMapFrame pMapFrame)
        {
            m_MapFrame = pMapFrame;
            SetDefaultName();
        }

        public IMapGrid GetMapGrid()
        {
            return m_MapGrid;
        }

        /// <summary>The kind's name numbered after the grids the frame already has.</summary>
        private void SetDefaultName()
        {
            int nCount = m_MapFrame is IMapGrids ? (m_MapFrame as IMapGrids).Count : 0;
            txtName.Text = (rdoGraticule.Checked ? "经纬网" : "公里网") + (nCount + 1);
        }

        private void rdo_CheckedChanged(object sender, EventArgs e)
        {
            if (m_MapFrame != null)
                SetDefaultName();
        }

        private void IDOK_Click(object sender, EventArgs e)
        {
            if (txtName.Text.Trim() == "")
            {
                CLayout.m_Help.MsgBox("请输入格网名称!", "提示");
                return;
            }
            if (rdoGraticule.Checked)
                m_MapGrid = new GraticuleClass();
            else
                m_MapGrid = new MeasuredGridClass();
            m_MapGrid.Name = txtName.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }
    }
}
