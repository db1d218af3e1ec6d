/*
 * Builds and runs a tabbed property dialog for one layout element, choosing its editor controls by
 * element type and by whether a new element is being inserted or an existing one viewed. The
 * constructors place each editor control, with a help control, on one of four tab panels and
 * remove the tabs left unused. In view mode and in the grid dialog, each editor's PageChange event
 * enables the Apply button. OK and Apply both call Apply, which calls the matching editor's Get…
 * method for the element type to write the edits back. OK and Cancel then dispose the form, and
 * Apply also raises ClickApply.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DesktopHelp;
using GeoStarCore;
using GeoStarDesktop6;
using Layout.FunctionControl;

namespace Layout.Forms
{
	/// <summary>
	/// Property 的摘要说明。
	/// </summary>
	public class Property : System.Windows.Forms.Form
	{
        /// <summary>
        /// Raised only by the Apply button, after the edits are written, with this form as sender
        /// and null event args; OK does not raise it.
        /// </summary>
        public event System.EventHandler ClickApply;
		//currentElement
		private IElement m_vEle;
        //relevantELement
        private IElement m_vEle2;
        /// <summary>
        /// Chooses which editors the constructors build and which att… methods Apply calls, so both
        /// switches must cover the same element types.
        /// </summary>
        private CLayout.ElementType m_ElementType;
		/// <summary>
		/// Set only by the element constructor; Apply, the page layout and the scale tab handler
		/// all branch on it.
		/// </summary>
		private CLayout.FormType m_FormType;
		/// <summary>
		/// Each editor field stays null unless the constructor's case for the current element type
		/// creates it, and the att… methods use the fields without null checks.
		/// </summary>
		private FC_General m_General;
		private FC_Text m_InsertText;
		private FC_Pic m_Pic;
		private FC_NorthArrow m_NorthArrow;
		private FC_ScaleLine m_ScaleLine;
		private FC_ScaleLabel m_ScaleLable;
        private FC_JoinMaptabel m_JoinMap;
        private FC_LegendLayerSelect m_LegendLyrSel;
        private FC_LegendFormat m_LegendFormat;
        private FC_LegendClassFormat m_LegendClassFormat;
        private FC_SlopeRuler m_SlopeRuler;
        private FC_ThreeNorth m_ThreeNorth;
        private FC_Geometry m_Geometry;
        private FC_MapBorder m_MapBorder;
        private FC_MapFrameGrid m_MapGrid;
        private FC_MapGrid m_Grid;
        private FC_MapGridLabel m_GridLabel;
        private FC_MapGridLine m_GridLine;
		private bool m_PropertyChanged = false;
		private System.ComponentModel.Container components = null;
        private Panel PageContain1;
        private Button IDOK;
        private Button IDCANCEL;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel PageContain2;
        private TabPage tabPage3;
        private Panel PageContain3;
        private Button IDAPP;
        private TabPage tabPage4;
        private Panel PageContain4;

		/// <summary>
		/// Replacing the element after construction does not reach editors already built, because
		/// they received the old reference. attScale reads m_vEle when it runs, so it targets
		/// whatever element is set at that time.
		/// </summary>
		public IElement Element
		{
			set{m_vEle=value;}
			get{return m_vEle;}
		}
		public bool PropertyChanged
		{
			get{return this.m_PropertyChanged;}
		}

		/// <summary>
		/// arrList[0] is the element to edit; an empty list throws ArgumentOutOfRangeException, and
		/// an entry that is not an IElement becomes null through the as cast.
		/// </summary>
		public Property(CLayout.FormType formType, CLayout.ElementType eleType,ArrayList arrList)
		{
			InitializeComponent();

            m_vEle = arrList[0] as IElement;
		    // An optional second element is read only here and is handed only to the scale-line
		    // editor in insert mode; with one entry m_vEle2 stays null.
		    if (arrList.Count >= 2)
		    {
                m_vEle2 = arrList[1] as IElement;
		    }
			m_ElementType = eleType;
			m_FormType= formType;

		    // Form types other than these two build no editors and leave all four placeholder
		    // tabs.
		    switch (formType)
			{
				case CLayout.FormType.InsertNew:
					InsertInit();
					// Insert mode hides Apply and shifts OK and Cancel right by one button width
					// of 70 to close the gap: OK moves from x 177 to 247 and Cancel from 258 to
					// 328.
					IDAPP.Visible=false;
					IDOK.Left+=70;
					IDCANCEL.Left+=70;
					break;
				case CLayout.FormType.ViewProperty:
					ViewProperty();
					// Starts disabled so Apply is usable only after an editor raises PageChange.
					IDAPP.Enabled=false;
					break;
			}
		}
        /// <summary>
        /// Grid dialog: the first list entry must be an IMapGrid, and m_vEle and m_FormType are
        /// never set here. Only the Graticul type builds editors; any other type leaves four empty
        /// placeholder tabs.
        /// </summary>
        public Property(CLayout.ElementType eleType, ArrayList arrList)//格网属性
        {
            InitializeComponent();

            m_ElementType = eleType;

            switch (eleType)
            {
                case CLayout.ElementType.Graticul:
                    this.Text = "格网属性";

                    // All three grid editors receive the same grid object, so attMapGrid has each
                    // of them write into that one instance.
                    IMapGrid pGrid = arrList[0] as IMapGrid;

                    m_Grid = new FC_MapGrid(pGrid);
                    m_Grid.PageChange += new EventHandler(m_Grid_PageChange);
                    tabPage1.Text = "格网";
                    PageContain1.Controls.Add(m_Grid);
                    PageContain1.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 133));

                    m_GridLabel = new FC_MapGridLabel(pGrid);
                    m_GridLabel.PageChange += new EventHandler(m_GridLabel_PageChange);
                    tabPage2.Text = "格网注记";
                    PageContain2.Controls.Add(m_GridLabel);
                    PageContain2.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 134));

                    m_GridLine = new FC_MapGridLine(pGrid);
                    m_GridLine.PageChange += new EventHandler(m_GridLine_PageChange);
                    tabPage3.Text = "主次分划线";
                    PageContain3.Controls.Add(m_GridLine);
                    // The grid dialog uses three tabs, so the fourth is removed.
                    tabControl1.TabPages.Remove(tabPage4);
                    PageContain3.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 135));

                    break;
           }
           
            // Disabled until one of the three grid editors raises PageChange.
            IDAPP.Enabled = false;
        }

		/// <summary>
		/// Insert-mode layout: editors fill pages from the first tab because no general page is
		/// shown, and their PageChange events are not subscribed, since Apply is hidden and only OK
		/// commits. Text and Maptable use one tab, Scale uses two and Legend uses three.
		/// </summary>
		private void InsertInit()
		{
			switch(m_ElementType)
			{				
				case CLayout.ElementType.Text:
					this.Text= "文本";
					m_InsertText = new FC_Text(m_vEle);
					PageContain1.Controls.Add(m_InsertText);
				    PageContain1.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 136));
					tabPage1.Text="文本";
					tabControl1.TabPages.Remove(tabPage2);
					tabControl1.TabPages.Remove(tabPage3);
					tabControl1.TabPages.Remove(tabPage4);
					break;
				case CLayout.ElementType.Maptable:
					this.Text = "接图表";
					m_JoinMap = new FC_JoinMaptabel(m_vEle);
					PageContain1.Controls.Clear();
					PageContain1.Controls.Add(m_JoinMap);
				    PageContain1.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 137));
					tabPage1.Text = "接图表";
					tabControl1.TabPages.Remove(tabPage2);
					tabControl1.TabPages.Remove(tabPage3);
					tabControl1.TabPages.Remove(tabPage4);
					break;
				case CLayout.ElementType.Legend:
					this.Text = "图例";
					m_LegendLyrSel = new FC_LegendLayerSelect(m_vEle);
					PageContain1.Controls.Clear();
					PageContain1.Controls.Add(m_LegendLyrSel);
				    PageContain1.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 138));
					tabPage1.Text = "图层选择";

					m_LegendFormat = new FC_LegendFormat(m_vEle);
					PageContain2.Controls.Clear();
					PageContain2.Controls.Add(m_LegendFormat);
				    PageContain2.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 139));
					tabPage2.Text = "图例";

					m_LegendClassFormat = new FC_LegendClassFormat(m_vEle);
					PageContain3.Controls.Clear();
					PageContain3.Controls.Add(m_LegendClassFormat);
				    PageContain3.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 140));
					tabPage3.Text = "图例项";

					tabControl1.TabPages.Remove(tabPage4);
					break;
				case CLayout.ElementType.Scale:
					this.Text="比例尺";
					// Only the insert-mode scale line receives the second element, which may be
					// null when the list had a single entry.
					m_ScaleLine = new FC_ScaleLine(m_vEle,m_vEle2, m_FormType);
					PageContain1.Controls.Add(m_ScaleLine);
				    PageContain1.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 141));
					tabPage1.Text="比例尺";
					// The label editor gets no element here; tabControl1_SelectedIndexChanged
					// supplies it a scale bar when its tab is opened.
					m_ScaleLable = new FC_ScaleLabel(m_FormType);
					PageContain2.Controls.Add(m_ScaleLable);
				    PageContain2.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 142));
					tabPage2.Text="标注";
					tabControl1.TabPages.Remove(tabPage3);
					tabControl1.TabPages.Remove(tabPage4);
					break;
				// These two types build no editor in insert mode, so the four placeholder tabs
				// remain.
				case CLayout.ElementType.SlopeRuler:
				case CLayout.ElementType.ThreeNorth:
					break;
			}
		}
		/// <summary>
		/// View-mode layout: the first tab always holds the general editor, so element-specific
		/// editors start on the second tab. Legend is the one case that fills all four tabs, and
		/// MultiElement shows only the general tab.
		/// </summary>
		private void ViewProperty()
		{
			this.Text = "属性";
			m_General = new FC_General(m_vEle);
			m_General.PageChange +=new EventHandler(m_General_PageChange);
			// The active map is fetched through the help object's view-getter message; if that
			// returns null or a non-IActiveView, reading Display throws NullReferenceException.
			IMap map = CLayout.m_Help.SendMessage(geoEventType.geoeventViewGetter, "View", null) as IMap;
			// Display is assigned before SetInfo is called.
			m_General.Display = (map as IActiveView).Display;
			m_General.SetInfo();
			PageContain1.Controls.Add(m_General);
		    PageContain1.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 143));
			tabPage1.Text="通用";
			
			switch(m_ElementType)
			{
				case CLayout.ElementType.Text:					
					m_InsertText = new FC_Text(m_vEle);
					m_InsertText.PageChange += new EventHandler(m_InsertText_PageChange);
					PageContain2.Controls.Add(m_InsertText);
				    PageContain2.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 136));
					tabPage2.Text="文本";
					tabControl1.TabPages.Remove(tabPage3);
					tabControl1.TabPages.Remove(tabPage4);
					break;
				case CLayout.ElementType.Picture:
					m_Pic=new FC_Pic(m_vEle);
					m_Pic.PageChange+=new EventHandler(m_Pic_PageChange);
					PageContain2.Controls.Add(m_Pic);
				    PageContain2.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 144));
					tabPage2.Text="图片";
					tabControl1.TabPages.Remove(tabPage3);
					tabControl1.TabPages.Remove(tabPage4);
					break;
				case CLayout.ElementType.NorthArrow:
					m_NorthArrow=new FC_NorthArrow(m_vEle);
					m_NorthArrow.PageChange+=new EventHandler(m_NorthArrow_PageChange);
					PageContain2.Controls.Add(m_NorthArrow);
				    PageContain2.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 145));
					tabPage2.Text="指北针";
					tabControl1.TabPages.Remove(tabPage3);
					tabControl1.TabPages.Remove(tabPage4);
					break;
				case CLayout.ElementType.Scale:
					// Unlike insert mode, the view-mode scale line is built without a second
					// element.
					m_ScaleLine = new FC_ScaleLine(m_vEle,m_FormType);
					m_ScaleLine.PageChange+=new EventHandler(m_ScaleLine_PageChange);
					PageContain2.Controls.Add(m_ScaleLine);
				    PageContain2.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 141));
					tabPage2.Text="比例尺";

					// The label tab is the third tab here, not the second, because the general tab
					// comes first. tabControl1_SelectedIndexChanged depends on this index.
					m_ScaleLable = new FC_ScaleLabel(m_FormType);
					m_ScaleLable.PageChange +=new EventHandler(m_ScaleLable_PageChange);
					PageContain3.Controls.Add(m_ScaleLable);
				    PageContain3.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 142));
					tabPage3.Text="标注";
					tabControl1.TabPages.Remove(tabPage4);
					break;
                case CLayout.ElementType.SlopeRuler:
                    m_SlopeRuler = new FC_SlopeRuler(m_vEle);
                    m_SlopeRuler.PageChange += new EventHandler(m_SlopeRuler_PageChange);
                    PageContain2.Controls.Add(m_SlopeRuler);
                    PageContain2.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 146));
                    tabPage2.Text = "坡度尺";
                    tabControl1.TabPages.Remove(tabPage3);
                    tabControl1.TabPages.Remove(tabPage4);
                    break;
                case CLayout.ElementType.ThreeNorth:
                    m_ThreeNorth = new FC_ThreeNorth(m_vEle);
                    m_ThreeNorth.PageChange += new EventHandler(m_ThreeNorth_PageChange);
                    PageContain2.Controls.Add(m_ThreeNorth);
                    PageContain2.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 147));
                    tabPage2.Text = "三北方向线";
                    tabControl1.TabPages.Remove(tabPage3);
                    tabControl1.TabPages.Remove(tabPage4);
                    break;
                case CLayout.ElementType.Maptable:
                    m_JoinMap = new FC_JoinMaptabel(m_vEle);
                    m_JoinMap.PageChange += new EventHandler(m_JoinMap_PageChange);
                    PageContain2.Controls.Add(m_JoinMap);
                    PageContain2.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 137));
                    tabPage2.Text = "接图表";
                    tabControl1.TabPages.Remove(tabPage3);
                    tabControl1.TabPages.Remove(tabPage4);
                    break;
                case CLayout.ElementType.Legend:
                    m_LegendLyrSel = new FC_LegendLayerSelect(m_vEle);
                    m_LegendLyrSel.PageChange += new EventHandler(m_LegendLyrSel_PageChange);
                    PageContain2.Controls.Add(m_LegendLyrSel);
                    PageContain2.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 138));
                    tabPage2.Text = "图层选择";

                    m_LegendFormat = new FC_LegendFormat(m_vEle);
                    m_LegendFormat.PageChange += new EventHandler(m_LegendFormat_PageChange);
                    PageContain3.Controls.Add(m_LegendFormat);
                    PageContain3.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 139));
                    tabPage3.Text = "图例";

                    m_LegendClassFormat = new FC_LegendClassFormat(m_vEle);
                    m_LegendClassFormat.PageChange += new EventHandler(m_LegendClassFormat_PageChange);
                    PageContain4.Controls.Add(m_LegendClassFormat);
                    PageContain4.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 140));
                    tabPage4.Text = "图例项";

                    break;
                case CLayout.ElementType.Geometry:
                    m_Geometry = new FC_Geometry(m_vEle);
                    m_Geometry.PageChange += new EventHandler(m_Geometry_PageChange);
                    PageContain2.Controls.Add(m_Geometry);
                    PageContain2.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 148));
                    tabPage2.Text = "符号";
                    tabControl1.TabPages.Remove(tabPage3);
                    tabControl1.TabPages.Remove(tabPage4);
                    break;
                // A layout frame gets a grid editor on the second tab and a border editor on the
                // third; Apply writes the border first, then the grid.
                case CLayout.ElementType.geoLayout:
                    m_MapGrid = new FC_MapFrameGrid(m_vEle);
                    m_MapGrid.PageChange += new EventHandler(m_MapGrid_PageChange);
                    PageContain2.Controls.Add(m_MapGrid);
                    PageContain2.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 149));
                    tabPage2.Text = "格网";

                    m_MapBorder = new FC_MapBorder(m_vEle);
                    m_MapBorder.PageChange += new EventHandler(m_MapBorder_PageChange);
                    PageContain3.Controls.Add(m_MapBorder);
                    PageContain3.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 150));
                    tabPage3.Text = "图廊";
                    tabControl1.TabPages.Remove(tabPage4);
                    break;
                // Several selected elements share only the general editor, so every other tab is
                // removed.
                case CLayout.ElementType.MultiElement:
                    tabControl1.TabPages.Remove(tabPage2);
                    tabControl1.TabPages.Remove(tabPage3);
                    tabControl1.TabPages.Remove(tabPage4);
                    break;

			}
		}

        #region 属性改变事件
        /// <summary>
        /// Every PageChange handler in this region does the same thing: it re-enables Apply.
        /// IDAPP_Click disables Apply again, so the button tracks whether edits are pending.
        /// </summary>
        private void m_GridLine_PageChange(object sender, EventArgs e)
        {
            this.IDAPP.Enabled = true;
        }

	    private void m_GridLabel_PageChange(object sender, EventArgs e)
        {
            this.IDAPP.Enabled = true;
        }

	    private void m_Grid_PageChange(object sender, EventArgs e)
        {
            this.IDAPP.Enabled = true;
        }

	    private void m_MapGrid_PageChange(object sender, EventArgs e)
		{
			this.IDAPP.Enabled=true; 
		}
		private void m_MapBorder_PageChange(object sender, EventArgs e)
		{
			this.IDAPP.Enabled=true;
		}
		private void m_ScaleLable_PageChange(object sender, EventArgs e)
		{
			this.IDAPP.Enabled=true;
		}
		private void m_ScaleLine_PageChange(object sender, EventArgs e)
		{
			this.IDAPP.Enabled=true;
		}
        private void m_Geometry_PageChange(object sender, EventArgs e)
        {
            this.IDAPP.Enabled = true;
        }
		private void m_NorthArrow_PageChange(object sender, EventArgs e)
		{
			this.IDAPP.Enabled=true;
		}
		private void m_InsertText_PageChange(object sender, EventArgs e)
		{
			this.IDAPP.Enabled=true;
		}

		private void m_Pic_PageChange(object sender, EventArgs e)
		{
			this.IDAPP.Enabled=true;
		}
		private void m_LegendClassFormat_PageChange(object sender, EventArgs e)
		{
			this.IDAPP.Enabled=true;
		}
		private void m_LegendFormat_PageChange(object sender, EventArgs e)
		{
			this.IDAPP.Enabled=true;
		}
		private void m_LegendLyrSel_PageChange(object sender, EventArgs e)
		{
			this.IDAPP.Enabled=true;
		}
		private void m_JoinMap_PageChange(object sender, EventArgs e)
		{
			this.IDAPP.Enabled=true;
		}
        private void m_ThreeNorth_PageChange(object sender, EventArgs e)
        {
            this.IDAPP.Enabled = true;
        }
        private void m_SlopeRuler_PageChange(object sender, EventArgs e)
        {
            this.IDAPP.Enabled = true;
        }
        private void m_General_PageChange(object sender, EventArgs e)
		{
			this.IDAPP.Enabled=true;
		}
		#endregion
		#region 点击事件
		/// <summary>
		/// Applies the edits, then disposes the form without raising ClickApply. The designer sets
		/// this button's DialogResult to OK.
		/// </summary>
		private void IDOK_Click(object sender, EventArgs e)
		{
			Apply();
			Dispose();
		}
		
		/// <summary>
		/// Writes the edits but keeps the dialog open, then disables Apply until the next
		/// PageChange. Subscribers are notified only when ClickApply has at least one handler
		/// attached.
		/// </summary>
		private void IDAPP_Click(object sender, EventArgs e)
		{
			Apply();
			IDAPP.Enabled=false;
			if(this.ClickApply != null)
			{
				ClickApply(this,null);
			}
		}

		/// <summary>
		/// Skips Apply, so no editor's Get… method runs before the form is disposed.
		/// </summary>
		private void IDCANCEL_Click(object sender, EventArgs e)
		{
			Dispose();
		}
		#endregion

		#region 属性改变方法
		/// <summary>
		/// In view mode the general editor writes first, then the element-specific editors in a
		/// fixed order. Legend writes layer selection, then format, then class format; geoLayout
		/// writes border, then grid; Graticul writes all three grid editors. Any other type gets
		/// only the general write.
		/// </summary>
		private void Apply()
		{
			if(m_FormType==CLayout.FormType.ViewProperty)
			{
				attGeneral();
			}
			switch(m_ElementType)
			{
				case CLayout.ElementType.Text:
					attText();
					break;
				case CLayout.ElementType.Picture:
					attPic();
					break;
				case CLayout.ElementType.NorthArrow:
					attNorthArrow();
					break;
				case CLayout.ElementType.Scale:
					attScale();
					break;
				case CLayout.ElementType.Maptable:
					attJoinMapTable();
					break;
				case CLayout.ElementType.Legend:
					attLegendLayerInfo();
					attLegendFormat();
					attLegendClassFormat();
					break;
                case CLayout.ElementType.SlopeRuler:
                    attSlopeRuler();
                    break;
                case CLayout.ElementType.ThreeNorth:
                    attThreeNorthLine();
                    break;
                case CLayout.ElementType.Geometry:
                    attGeometry();
                    break;
                case CLayout.ElementType.geoLayout:
                    attMapBorder();
                    attMapGridInfo();
                    break;
                case CLayout.ElementType.Graticul:
                    attMapGrid();
                    break;

			}
		}
		/// <summary>
		/// Each att… method forwards to one editor and needs that editor to have been created by
		/// the constructor for the current element type.
		/// </summary>
		private void attGeneral()
		{
			this.m_General.GetElementInfo();
		}

		private void attMapGridInfo()
		{
			m_MapGrid.GetMapFrameGridInfo();
		}
		private void attMapBorder()
		{
			m_MapBorder.GetMapBorderInfo();
		}
        private void attThreeNorthLine()
        {
            m_ThreeNorth.GetThreeNorthInfo();
        }
        private void attSlopeRuler()
        {
            m_SlopeRuler.GetSlopeRulerInfo();
        }
		private void attJoinMapTable()
		{
			this.m_JoinMap.GetJoinMapTabelInfo();
		}
		private void attLegendLayerInfo()
		{
			this.m_LegendLyrSel.GetLegendLayerInfo();
		}
		private void attLegendFormat()
		{
			this.m_LegendFormat.GetLegendFormatInfo();
		}
		private void attLegendClassFormat()
		{
			this.m_LegendClassFormat.GetLegendClassFormatInfo();
		}
		private void attText()
		{
			this.m_InsertText.GetTextElement();
		}
		/// <summary>
		/// The element must be an IMapSurroundFrame. A scale bar is built from the line editor, and
		/// the label editor adds its settings only if its tab was opened (isOpen). The bar then
		/// becomes the frame's map surround, so label edits are dropped if the label tab was never
		/// visited.
		/// </summary>
		private void attScale()
		{
			IMapSurroundFrame pMapElement=m_vEle as IMapSurroundFrame;
		
			IGeoScaleBar scaleBar = m_ScaleLine.GetScaleBar();
		
			if(this.m_ScaleLable.isOpen)
			{
				m_ScaleLable.GetScaleBarEle(scaleBar);
			}
			pMapElement.MapSurround = (IMapSurround)scaleBar;
		}
		private void attPic()
		{
			this.m_Pic.GetPicElement();
		}
		private void attNorthArrow()
		{
			this.m_NorthArrow.GetNorthArrowElement();
		}
        private void attGeometry()
        {
            this.m_Geometry.GetGeometryElement();
        }

        /// <summary>
        /// The three grid editors write into the shared grid in order: grid, labels, then lines.
        /// </summary>
        private void attMapGrid()
        {
            m_Grid.GetMapGrid();
            m_GridLabel.GetMapGrid();
            m_GridLine.GetMapGrid();
        }
		#endregion

        /// <summary>
        /// Runs only for scale elements, when the label tab gets focus. That tab is index 1 in
        /// insert mode and index 2 in view mode, where the general tab comes first. The line editor
        /// is closed to produce its current scale bar, which then seeds the label editor. This
        /// repeats each time the tab is selected.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_ElementType == CLayout.ElementType.Scale)
            {
                switch (m_FormType)
                {
                    case CLayout.FormType.InsertNew:

                        if (tabControl1.SelectedIndex == 1)
                        {
                            IGeoScaleBar gscaleLine;
                            m_ScaleLine.ScaleLineClose(out gscaleLine);
                            m_ScaleLable.ScaleLabelFormOpen(gscaleLine);
                        }
                        break;
                    case CLayout.FormType.ViewProperty:

                        if (tabControl1.SelectedIndex == 2)
                        {
                            IGeoScaleBar gscaleLine;
                            m_ScaleLine.ScaleLineClose(out gscaleLine);
                            m_ScaleLable.ScaleLabelFormOpen(gscaleLine);
                        }
                        break;
                }
            }
        }

		#region 窗体初始化
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer component container is disposed here; the editor and help controls
			// sit inside the panels and are disposed with the form's control tree.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.PageContain1 = new System.Windows.Forms.Panel();
            this.IDOK = new System.Windows.Forms.Button();
            this.IDCANCEL = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.PageContain2 = new System.Windows.Forms.Panel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.PageContain3 = new System.Windows.Forms.Panel();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.PageContain4 = new System.Windows.Forms.Panel();
            this.IDAPP = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // PageContain1
            // 
            this.PageContain1.BackColor = System.Drawing.SystemColors.Control;
            this.PageContain1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PageContain1.Location = new System.Drawing.Point(3, 3);
            this.PageContain1.Name = "PageContain1";
            this.PageContain1.Size = new System.Drawing.Size(396, 255);
            this.PageContain1.TabIndex = 0;
            // 
            // IDOK
            // 
            this.IDOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.IDOK.Location = new System.Drawing.Point(177, 293);
            this.IDOK.Name = "IDOK";
            this.IDOK.Size = new System.Drawing.Size(70, 23);
            this.IDOK.TabIndex = 1;
            this.IDOK.Text = "确定";
            this.IDOK.UseVisualStyleBackColor = true;
            this.IDOK.Click += new System.EventHandler(this.IDOK_Click);
            // 
            // IDCANCEL
            // 
            this.IDCANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.IDCANCEL.Location = new System.Drawing.Point(258, 293);
            this.IDCANCEL.Name = "IDCANCEL";
            this.IDCANCEL.Size = new System.Drawing.Size(70, 23);
            this.IDCANCEL.TabIndex = 2;
            this.IDCANCEL.Text = "取消";
            this.IDCANCEL.UseVisualStyleBackColor = true;
            this.IDCANCEL.Click += new System.EventHandler(this.IDCANCEL_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new System.Drawing.Point(3, 1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(410, 286);
            this.tabControl1.TabIndex = 3;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.PageContain1);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(402, 261);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.PageContain2);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(402, 261);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // PageContain2
            // 
            this.PageContain2.BackColor = System.Drawing.SystemColors.Control;
            this.PageContain2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PageContain2.Location = new System.Drawing.Point(3, 3);
            this.PageContain2.Name = "PageContain2";
            this.PageContain2.Size = new System.Drawing.Size(396, 255);
            this.PageContain2.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.PageContain3);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(402, 261);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            // 
            // PageContain3
            // 
            this.PageContain3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PageContain3.Location = new System.Drawing.Point(3, 3);
            this.PageContain3.Name = "PageContain3";
            this.PageContain3.Size = new System.Drawing.Size(396, 255);
            this.PageContain3.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Controls.Add(this.PageContain4);
            this.tabPage4.Location = new System.Drawing.Point(4, 21);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(402, 261);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "tabPage4";
            // 
            // PageContain4
            // 
            this.PageContain4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PageContain4.Location = new System.Drawing.Point(3, 3);
            this.PageContain4.Name = "PageContain4";
            this.PageContain4.Size = new System.Drawing.Size(396, 255);
            this.PageContain4.TabIndex = 0;
            // 
            // IDAPP
            // 
            this.IDAPP.Location = new System.Drawing.Point(339, 293);
            this.IDAPP.Name = "IDAPP";
            this.IDAPP.Size = new System.Drawing.Size(70, 23);
            this.IDAPP.TabIndex = 4;
            this.IDAPP.Text = "应用";
            this.IDAPP.UseVisualStyleBackColor = true;
            this.IDAPP.Click += new System.EventHandler(this.IDAPP_Click);
            // 
            // Property
            // 
            this.AcceptButton = this.IDOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 324);
            this.Controls.Add(this.IDAPP);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.IDCANCEL);
            this.Controls.Add(this.IDOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Property";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "InsertNew";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		#endregion
    }
}
