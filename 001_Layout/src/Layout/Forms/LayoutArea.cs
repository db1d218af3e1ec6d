using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DesktopHelp;
using GeoStarCore;
using GeoStarDesktop6;

namespace Layout.Forms
{
    /// <summary>
    /// Base layout of a standard sheet: the scale picks the standard template, the sheet number
    /// the sheet. OK checks the number and opens the margin notes (LayoutInfo), which lays the
    /// sheet out; once it has, this dialog ends with OK and hands on its pairs and cells.
    /// </summary>
    public partial class LayoutArea : Form
    {
        private static readonly double[] s_Scales = { 500, 1000, 2000, 5000, 10000, 25000, 50000, 100000, 250000 };
        /// <summary>Scale letter of a standard sheet number, for 1:5000 up to 1:250000.</summary>
        private const string s_ScaleLetters = "HGFEDC";
        private Dictionary<ILayer, IGeometry> m_LayerClipColl;
        private IElementPairs m_pElementPairs = null;
        private ITemplateCells m_pTemplateCells = null;

        public Dictionary<ILayer, IGeometry> LayerClipColl
        {
            set { m_LayerClipColl = value; }
        }

        public IElementPairs ElementPairs
        {
            get { return m_pElementPairs; }
        }

        public ITemplateCells TemplateCells
        {
            get { return m_pTemplateCells; }
        }

        public LayoutArea()
        {
            InitializeComponent();
            cmbScale.Items.AddRange(new object[] { "1:500", "1:1000", "1:2000", "1:5000", "1:1万", "1:2.5万", "1:5万", "1:10万", "1:25万" });
            cmbScale.SelectedIndex = 4;
            this.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 104));
        }

        private static string TemplatePath(int index)
        {
            string[] paths = { mdlSerialize.g_strTemplatePath500, mdlSerialize.g_strTemplatePath1K, mdlSerialize.g_strTemplatePath2K,
                mdlSerialize.g_strTemplatePath5K, mdlSerialize.g_strTemplatePath1W, mdlSerialize.g_strTemplatePath25K,
                mdlSerialize.g_strTemplatePath5W, mdlSerialize.g_strTemplatePath10W, mdlSerialize.g_strTemplatePath25W };
            return paths[index];
        }

        /// <summary>
        /// A 50 cm square sheet at this scale, on the sheet grid, holding the centre of the map
        /// view (sheets of 1:2000 and larger are numbered, not found from their number).
        /// </summary>
        private static IEnvelope SheetAtMapCentre(double dScale)
        {
            IActiveView pView = CLayout.m_Help.SendMessage(geoEventType.geoGetMap, "View", null) as IActiveView;
            IEnvelope pExtent = pView.VisibleExtent;
            double dSide = dScale * 0.5;
            IEnvelope pEnv = new EnvelopeClass();
            pEnv.XMin = Math.Floor((pExtent.XMin + pExtent.XMax) / 2 / dSide) * dSide;
            pEnv.YMin = Math.Floor((pExtent.YMin + pExtent.YMax) / 2 / dSide) * dSide;
            pEnv.XMax = pEnv.XMin + dSide;
            pEnv.YMax = pEnv.YMin + dSide;
            return pEnv;
        }

        private void IDOK_Click(object sender, EventArgs e)
        {
            int index = cmbScale.SelectedIndex;
            string sMapCode = txtMapCode.Text.Trim();
            IEnvelope pEnv = null;
            if (s_Scales[index] <= 2000)
            {
                double dCode;
                if (!double.TryParse(sMapCode, out dCode))
                {
                    CLayout.m_Help.MsgBox("1:2000及更大比例尺的图号应为数字编号!", "提示");
                    return;
                }
                pEnv = SheetAtMapCentre(s_Scales[index]);
            }
            else
            {
                IGeoStandardBorder pBorder = new GeoStandardBorderClass();
                pBorder.MapCode = sMapCode;
                IGeometry pGeo = null;
                pBorder.QueryInBorderGeometry(ref pGeo);
                if (pGeo == null || sMapCode.Length != 10 || sMapCode[3] != s_ScaleLetters[index - 3])
                {
                    CLayout.m_Help.MsgBox("图号不是该比例尺的标准分幅编号!", "提示");
                    return;
                }
            }
            LayoutInfo pLayoutInfo = new LayoutInfo();
            pLayoutInfo.setMapCode(sMapCode, TemplatePath(index), s_Scales[index], pEnv, m_LayerClipColl);
            pLayoutInfo.iniForm();
            pLayoutInfo.ShowDialog();
            // Without a laid-out sheet (the notes dialog was cancelled) the user may pick again.
            if (pLayoutInfo.ElementPairs == null)
            {
                return;
            }
            m_pElementPairs = pLayoutInfo.ElementPairs;
            m_pTemplateCells = pLayoutInfo.TemplateCells;
            this.DialogResult = DialogResult.OK;
        }
    }
}
