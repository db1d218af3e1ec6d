/*
 * Builds a page layout by applying a template file to the map in the main view, framed to a box
 * the user dragged. The caller passes the template path, map code, scale and a layer-to-geometry
 * dictionary through setMapCode, and the box through BorderGeometry. IDOK_Click checks the title
 * and runs LoadTemplate, which loads the template, fills its named cells, pairs user and template
 * layers by name, and builds the layout. It then frames the map to the box, hands the layout to
 * the view, clips the layers and stores the results for the read-only properties.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DesktopHelp;
using GeoStarCore;
using GeoStarDesktop6;

namespace Layout.Forms
{
    /// <summary>
    /// Drag-box cartography: the thematic template is laid over the box dragged on the map. The
    /// dialog takes the title, unit and date; OK fills the template's cells, shows the user's map
    /// at the box, clips the layers to it, installs the new layout and shows it. setMapCode and
    /// BorderGeometry must be set before the dialog opens.
    /// </summary>
    public partial class RectCarto : Form
    {
        private CLayoutObject m_Owner;
        private string m_MapCode = string.Empty;
        private string m_Path = string.Empty;
        /// <summary>
        /// Holds the caller's own dictionary, so the clip geometries written into it by
        /// LoadTemplate are visible to the caller.
        /// </summary>
        private Dictionary<ILayer, IGeometry> m_LayerClipColl;
        private IGeometry m_pBorder = null;

        private IElementPairs m_pElementPairs = null;
        private ITemplateCells m_pTemplateCells = null;
        private IPageLayout m_pLayout = null;
        private IEnvelope m_pViewEnv = null;

        public RectCarto(CLayoutObject owner)
        {
            InitializeComponent();
            m_Owner = owner;
            // "M" has no leading zero, so March shows as 3 rather than 03.
            txtTime.Text = DateTime.Now.ToString("yyyy年M月");
            this.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 108));
        }

        public bool setMapCode(string MapCode, string path, double sscale, IEnvelope pEnv, Dictionary<ILayer, IGeometry> vColl)
        {
            m_MapCode = MapCode;
            m_Path = path;
            m_LayerClipColl = vColl;
            // The scale is only shown, as "1:" plus the number's default text; for example, 50000
            // gives "1:50000".
            lblScale.Text = "1:" + sscale;
            return true;
        }

        public IGeometry BorderGeometry
        {
            set { m_pBorder = value; }
        }

        public IElementPairs ElementPairs
        {
            get { return m_pElementPairs; }
        }

        public ITemplateCells TemplateCells
        {
            get { return m_pTemplateCells; }
        }

        public IPageLayout PageLayout
        {
            get { return m_pLayout; }
        }

        /// <summary>The map extent to return to when the layout is left: the dragged box.</summary>
        public IEnvelope ViewEnvelop
        {
            get { return m_pViewEnv; }
        }

        /// <summary>
        /// Only cells named exactly MapTitle, MapUnit, MapDrawTime or MapCode get content; any
        /// other cell keeps what the template gave it.
        /// </summary>
        private void FillCells(ITemplateCells pCells)
        {
            TemplateCell pCell = null;
            for (int i = 0; i < pCells.Count; i++)
            {
                pCells.Item(i, out pCell);
                switch (pCell.Name)
                {
                    case "MapTitle":
                        pCell.FillContent = txtTitle.Text;
                        break;
                    case "MapUnit":
                        pCell.FillContent = txtUnit.Text;
                        break;
                    case "MapDrawTime":
                        pCell.FillContent = txtTime.Text;
                        break;
                    case "MapCode":
                        pCell.FillContent = m_MapCode;
                        break;
                }
            }
        }

        private bool LoadTemplate()
        {
            ITemplateFile pTemplateFile = new TemplateFileClass();
            pTemplateFile.Load(m_Path);
            // Returning false makes IDOK_Click show the failure message and keep the dialog open.
            if (pTemplateFile.Template == null)
            {
                return false;
            }
            IMapFrame pMapFrameT = CommonFun.FindMapFrame(pTemplateFile.Template.PageLayout);
            // The user's map has to be paired with a map in the template, so a template without a
            // mapped frame cannot be used.
            if (pMapFrameT == null || pMapFrameT.Map == null)
            {
                return false;
            }
            // The cells are filled before the template instance is built below, because that
            // instance takes this same cell collection.
            FillCells(pTemplateFile.TemplateCells);

            IGeoMapPairDefault pMapPair = new GeoMapPairDefaultClass();
            pMapPair.MapFromUser = CLayout.m_Help.SendMessage(geoEventType.geoGetMap, "View", null) as IMap;
            pMapPair.MapInTemplate = pMapFrameT.Map;
            pMapPair.PageLayoutTemplate = pTemplateFile.Template.PageLayout;
            (pMapPair as ILayerPairs).AutoAddLayerPairBySameName();
            ITemplateInst pTemplateInst = new TemplateInstClass();
            pTemplateInst.Template = pTemplateFile.Template;
            pTemplateInst.TemplateCells = pTemplateFile.TemplateCells;
            (pTemplateInst as IMapPairs).Add(pMapPair);
            IPageLayout pLayout = pTemplateInst.Instantialize();

            // The frame is looked up again in the new layout, because the extent must be set on
            // the instance rather than on the template.
            IMapFrame pMapFrame = CommonFun.FindMapFrame(pLayout);
            (pMapFrame.Map as IActiveView).VisibleExtent = m_pBorder.Envelope;
            // If the view rejects the layout, nothing is stored and the properties keep their
            // earlier values.
            if (!(bool)CLayout.m_Help.SendMessage(geoEventType.geoMsgCmdGeoSetLayout, "View", pLayout))
            {
                return false;
            }
            // The layers are clipped to the box, and the clips are recorded for showing and
            // leaving the layout.
            IPolygon pClip = new PolygonClass();
            (pClip as IGeometryCollection).Add(new EditBasicFunClass().EnveToRing(m_pBorder.Envelope));
            // Clearing first means that entries left from an earlier run do not survive.
            m_LayerClipColl.Clear();
            CommonFun.DoLayersCilp(pMapFrame.Map, null, pClip, m_LayerClipColl);

            // The results are stored only once the view has accepted the layout.
            m_pLayout = pLayout;
            m_pElementPairs = pTemplateFile.Template.ElementPairs;
            m_pTemplateCells = pTemplateFile.TemplateCells;
            m_pViewEnv = m_pBorder.Envelope;
            // The view is switched only if it is not already showing the layout.
            if (!m_Owner.isLayout)
            {
                m_Owner.ShowLayoutView();
            }
            return true;
        }

        private void IDOK_Click(object sender, EventArgs e)
        {
            // A title made only of spaces counts as empty.
            if (txtTitle.Text.Trim() == "")
            {
                CLayout.m_Help.MsgBox("请输入图名!", "提示");
                return;
            }
            if (!LoadTemplate())
            {
                CLayout.m_Help.MsgBox("拉框制图失败！", "提示");
                return;
            }
            // IDOK has no DialogResult of its own, so the dialog closes only here, after
            // LoadTemplate succeeds.
            this.DialogResult = DialogResult.OK;
        }
    }
}
