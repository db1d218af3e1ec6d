using System;
using System.Windows.Forms;
using DesktopHelp;
using GeoStarCore;
using GeoStarDesktop6;

namespace Layout.FunctionControl
{
    /// <summary>
    /// Joined map table page: its size in millimetres and the names of the eight adjoining
    /// sheets, laid out as on the table (6 7 8 on top, 4 and 5 beside, 1 2 3 below).
    /// </summary>
    public partial class FC_JoinMaptabel : UserControl
    {
        private IElement m_Ele;
        private IGeoJoinMapTable m_Table;
        private TextBox[] m_SheetBoxes;

        public event EventHandler PageChange;

        public FC_JoinMaptabel(IElement pEle)
        {
            InitializeComponent();
            m_Ele = pEle;
            m_Table = (pEle as IMapSurroundFrame).MapSurround as IGeoJoinMapTable;
            m_SheetBoxes = new TextBox[] { null, txtSheet1, txtSheet2, txtSheet3, txtSheet4, txtSheet5, txtSheet6, txtSheet7, txtSheet8 };
            txtWidth.Text = m_Table.Width.ToString();
            txtHeight.Text = m_Table.Height.ToString();
            for (int i = 1; i <= 8; i++)
            {
                m_SheetBoxes[i].Text = m_Table.get_SheetName(i);
            }
            this.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 115));
        }

        /// <summary>
        /// The table and its frame get the same size, as when the table is inserted; the frame
        /// keeps its lower-left corner. Sizes that do not parse or are not positive stay.
        /// </summary>
        public void GetJoinMapTabelInfo()
        {
            double w, h;
            if (double.TryParse(txtWidth.Text, out w) && double.TryParse(txtHeight.Text, out h) && w > 0 && h > 0)
            {
                m_Table.Width = w;
                m_Table.Height = h;
                IEnvelope pEnv = m_Ele.Geometry as IEnvelope;
                if (pEnv != null)
                {
                    pEnv.XMax = pEnv.XMin + w;
                    pEnv.YMax = pEnv.YMin + h;
                }
            }
            for (int i = 1; i <= 8; i++)
            {
                m_Table.set_SheetName(i, m_SheetBoxes[i].Text);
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
