/*
 * Presents the label settings of one map grid (the sides that are labelled, the offset, the units
 * or label type, and the text symbol) as WinForms controls. The constructor picks the graticule or
 * the measured-grid path by a type test, and fills the controls and a cloned symbol from the grid.
 * Every control change raises PageChange, but nothing is written to the grid until GetMapGrid
 * copies the control state back. Both paths rely on the combo item order matching the index
 * switches in GetMapGrid.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using DesktopHelp;
using GeoStarCore;

using GeoStarDesktop6;
namespace Layout.FunctionControl
{
    public partial class FC_MapGridLabel : UserControl
    {
        /// <summary>
        /// At most one of m_pGraticule and m_pMeaGrid is set, chosen by the constructor; m_pMapGrid
        /// keeps the grid for the type test in GetMapGrid.
        /// </summary>
        private IMapGrid m_pMapGrid = null;
        private IMeasuredGrid m_pMeaGrid = null;
        private IGraticule m_pGraticule = null;
        /// <summary>
        /// Working copy of the grid's label symbol; edits here reach the grid only through
        /// GetMapGrid.
        /// </summary>
        private ITextSymbol m_pLabelSym = null;

        /// <summary>
        /// Backing delegate for PageChange, which has explicit add and remove accessors.
        /// </summary>
        private EventHandler m_PageChangeHandler;

        public event EventHandler PageChange
        {
            add { this.m_PageChangeHandler += value; }

            remove { this.m_PageChangeHandler -= value; }
        }
        public FC_MapGridLabel(IMapGrid pMapGrid)
        {
            m_pMapGrid = pMapGrid;
            InitializeComponent();


            // IGraticule is tested first, so a grid implementing both interfaces takes the
            // graticule path, matching the test order in GetMapGrid.
            if (pMapGrid is IGraticule)
            {
                m_pGraticule = (pMapGrid as IGraticule);
                InitGraticuleFrom();
            }
            else if (pMapGrid is IMeasuredGrid)
            {
                m_pMeaGrid = (pMapGrid as IMeasuredGrid);
                InitMeasuredFrom();
            }
            else
            {
                // For any other grid type the page stays empty: no combo items, no symbol, and the
                // help control is never added.
                CLayout.m_Help.LogString(geoLogType.geoLogError, "构造网格注记页面失败!", new StackFrame(true).ToString());
                return;
            }

            //添加帮助控件
            this.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 124));
        }
        /// <summary>
        /// Writes the control state into the grid passed to the constructor; for an unsupported
        /// grid it only logs.
        /// </summary>
        public void GetMapGrid()
        {
            if (m_pMapGrid is IGraticule)
            {
                m_pGraticule.LabelSymbol = m_pLabelSym;
                m_pGraticule.SetLabelVisibility(Check_LabelLeft.Checked, Check_LabelTop.Checked, Check_LabelRight.Checked, Check_LabelBottom.Checked);
                // Any index other than 0 or 1, such as -1 when the grid's type matched neither
                // case at load, leaves GridLabelType unchanged.
                switch (Combo_LabelUnits.SelectedIndex)
                {
                    case 0:
                        m_pGraticule.GridLabelType = geoGridLabelDMSType.geoGridLabelDegree;
                        break;
                    case 1:
                        m_pGraticule.GridLabelType = geoGridLabelDMSType.geoGridLabelDMS;
                        break;
                }
                m_pGraticule.LabelOffset = Convert.ToDouble(numericUpDown1.Value);
            }
            else if (m_pMapGrid is IMeasuredGrid)
            {
                m_pMeaGrid.LabelSymbol = m_pLabelSym;
                m_pMeaGrid.SetLabelVisibility(Check_LabelLeft.Checked, Check_LabelTop.Checked, Check_LabelRight.Checked, Check_LabelBottom.Checked);
                // Indexes follow the item order in InitMeasuredFrom, so index 3 gives kilometres;
                // an unmatched index, including -1, falls back to metres.
                switch (Combo_LabelUnits.SelectedIndex)
                {
                    case 0:
                        m_pMeaGrid.Units = geoUnits.geoMeters;
                        break;
                    case 1:
                        m_pMeaGrid.Units = geoUnits.geoCentimeters;
                        break;
                    case 2:
                        m_pMeaGrid.Units = geoUnits.geoMillimeters;
                        break;
                    case 3:
                        m_pMeaGrid.Units = geoUnits.geoKilometers;
                        break;
                    case 4:
                        m_pMeaGrid.Units = geoUnits.geoFeet;
                        break;
                    case 5:
                        m_pMeaGrid.Units = geoUnits.geoInches;
                        break;
                    case 6:
                        m_pMeaGrid.Units = geoUnits.geoDegrees;
                        break;
                    default:
                        m_pMeaGrid.Units = geoUnits.geoMeters;
                        break;
                }
                m_pMeaGrid.LabelOffset = Convert.ToDouble(numericUpDown1.Value);
            }
            else
            {
                CLayout.m_Help.LogString(geoLogType.geoLogError, "构造网格注记页面属性失败!", new StackFrame(true).ToString());
            }


        }
        /// <summary>
        /// Loads graticule settings; it runs inside the constructor, before any PageChange
        /// subscriber can attach, so the change events its assignments fire reach nobody.
        /// </summary>
        private void InitGraticuleFrom()
        {
            Combo_LabelUnits.Items.Add("度");
            Combo_LabelUnits.Items.Add("度分秒");

            bool bLeft = false, bTop = false, bRight = false, bBottom = false;
            m_pGraticule.QueryLabelVisibility(ref bLeft, ref bTop, ref bRight, ref bBottom);

            Check_LabelLeft.Checked = bLeft;
            Check_LabelTop.Checked = bTop;
            Check_LabelRight.Checked = bRight;
            Check_LabelBottom.Checked = bBottom;

            // Cloning means symbol edits in the dialog do not touch the grid's own symbol.
            m_pLabelSym = (m_pGraticule.LabelSymbol as GeoSystemSupport.IClone).Clone() as ITextSymbol;
            // NumericUpDown rejects values outside its range, which the designer sets to a minimum
            // of -100 and leaves at the default maximum of 100, so the stored offset must lie in
            // that range.
            numericUpDown1.Value = (decimal)m_pGraticule.LabelOffset;

            switch (m_pGraticule.GridLabelType)
            {
                case geoGridLabelDMSType.geoGridLabelDegree:
                    Combo_LabelUnits.SelectedIndex = 0;
                    break;
                case geoGridLabelDMSType.geoGridLabelDMS:
                    Combo_LabelUnits.SelectedIndex = 1;
                    break;
                // An unlisted label type leaves no item selected.
                default:
                    break;
            }

            // label4, the label-type caption, stays visible for graticules, while label3 stays
            // hidden as set by the designer.
            Cmd_LabelFormat.Visible = false;
            label3.Visible = false;
        }
        private void InitMeasuredFrom()
        {
            Combo_LabelUnits.Items.Add("米");
            Combo_LabelUnits.Items.Add("厘米");
            Combo_LabelUnits.Items.Add("毫米");
            Combo_LabelUnits.Items.Add("公里");
            Combo_LabelUnits.Items.Add("英尺");
            Combo_LabelUnits.Items.Add("英寸");
            Combo_LabelUnits.Items.Add("度");
            // Selects metres first so an index exists even before the switch below runs.
            Combo_LabelUnits.SelectedIndex = 0;

            bool bLeft = false, bTop = false, bRight = false, bBottom = false;
            m_pMeaGrid.QueryLabelVisibility(ref bLeft, ref bTop, ref bRight, ref bBottom);

            Check_LabelLeft.Checked = bLeft;
            Check_LabelTop.Checked = bTop;
            Check_LabelRight.Checked = bRight;
            Check_LabelBottom.Checked = bBottom;

            m_pLabelSym = (m_pMeaGrid.LabelSymbol as GeoSystemSupport.IClone).Clone() as ITextSymbol;
            numericUpDown1.Value = (decimal)m_pMeaGrid.LabelOffset;

            // Maps each unit to its position in the item list above; units without an entry show
            // as metres.
            switch (m_pMeaGrid.Units)
            {
                case geoUnits.geoCentimeters:
                    Combo_LabelUnits.SelectedIndex = 1;
                    break;
                case geoUnits.geoDegrees:
                    Combo_LabelUnits.SelectedIndex = 6;
                    break;
                case geoUnits.geoFeet:
                    Combo_LabelUnits.SelectedIndex = 4;
                    break;
                case geoUnits.geoInches:
                    Combo_LabelUnits.SelectedIndex = 5;
                    break;
                case geoUnits.geoKilometers:
                    Combo_LabelUnits.SelectedIndex = 3;
                    break;
                case geoUnits.geoMeters:
                    Combo_LabelUnits.SelectedIndex = 0;
                    break;
                case geoUnits.geoMillimeters:
                    Combo_LabelUnits.SelectedIndex = 2;
                    break;
                default:
                    Combo_LabelUnits.SelectedIndex = 0;
                    break;
            }

            Cmd_LabelFormat.Visible = false;
            // label4 is hidden here, and label3, placed at the same spot, keeps the hidden state
            // set by the designer.
            label4.Visible = false;
        }
        /// <summary>
        /// Opens the symbol selector on the working symbol and, only if the user confirms, replaces
        /// it with the chosen symbol and raises PageChange.
        /// </summary>
        private void Cmd_LabelSymbol_Click(object sender, EventArgs e)
        {
            IGeoSymbolSelect hGeoSymSelect = new GeoSymbolSelectClass();

            // With no working symbol, as on an unsupported grid, the button does nothing.
            if (m_pLabelSym == null)
                return;

            hGeoSymSelect.AddSymbol(m_pLabelSym as ISymbol);

            bool bSelected = false;
            // Index 0 is the only symbol added, so it is the one selected and read back.
            hGeoSymSelect.SelectSymbol(0, out  bSelected);
            if (bSelected)
            {
                ISymbol pSymobl = null;
                hGeoSymSelect.GetSymbolAt(0, out  pSymobl);
                m_pLabelSym = pSymobl as ITextSymbol;
                SendPageChange();
            }


        }
        /// <summary>
        /// Notifies subscribers with null event args; the null check covers the case where nobody
        /// has subscribed.
        /// </summary>
        private void SendPageChange()
        {
            if (m_PageChangeHandler != null)
                m_PageChangeHandler(this, null);
        }

        /// <summary>
        /// Each of these handlers only raises PageChange; subscribers that want the new values on
        /// the grid can call GetMapGrid.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            SendPageChange();
        }

        private void Check_LabelTop_CheckedChanged(object sender, EventArgs e)
        {
            SendPageChange();
        }

        private void Check_LabelBottom_CheckedChanged(object sender, EventArgs e)
        {
            SendPageChange();
        }

        private void Check_LabelLeft_CheckedChanged(object sender, EventArgs e)
        {
            SendPageChange();
        }

        private void Check_LabelRight_CheckedChanged(object sender, EventArgs e)
        {
            SendPageChange();
        }

        private void Combo_LabelUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            SendPageChange();
        }
    }
}
