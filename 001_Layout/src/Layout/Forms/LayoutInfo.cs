/*
 * Collects a map sheet's marginal notes in a dialog (title, sheet number, survey dates, datums,
 * adjoining sheets) and builds a print layout from a template file with them. The caller passes
 * the map code, template path, scale, envelope and a clip dictionary to setMapCode, calls iniForm,
 * then shows the dialog. OK runs loadTem. loadTem loads the template, fills its cells from the
 * form through ReplaceTemplateCells, pairs the current map with the template's map and sizes the
 * page. It then installs the instantiated layout through messages to "View", restyles its legend
 * and clips the layers to the sheet border. The m_nType value set in setMapCode picks the branch
 * taken at each of these steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GeoStarCore;
using GeoSpatialAnalysis;
using GeoStarDesktop6;
using DesktopHelp;
using GeoSystemSupport;


namespace Layout.Forms
{
	/// <summary>
	/// Modal dialog whose result is OK only after a layout has been built and installed; the filled
	/// cells and element pairs stay readable through the public properties afterwards.
	/// </summary>
	public class LayoutInfo : System.Windows.Forms.Form
	{
		/// <summary>
		/// Sheet number given by the caller; it is copied into the sheet-number box and into every
		/// cell tagged "MapCode".
		/// </summary>
		private string m_MapCode = string.Empty;
		/// <summary>
		/// Map scale denominator. It decides m_nType, goes to the page-scale message, and for
		/// m_nType 0 forms the frame element ID.
		/// </summary>
		private double m_Scale = 0.0;
		string m_Path = string.Empty;
		/// <summary>
		/// 0 when the rounded scale is 500, 1000 or 2000; 1 for any other scale. It picks the cell
		/// filler, the page sizing source and the clip boundary.
		/// </summary>
		private int m_nType = 0;
		/// <summary>
		/// Sheet extent. For m_nType 0 it is the envelope passed to setMapCode. For m_nType 1 it is
		/// replaced by the outer standard-border envelope during loadTem.
		/// </summary>
		private IEnvelope m_pEnv = null;
		private ITemplate m_pTemplate = null;	//模版Ex
		/// <summary>
		/// Template loaded by loadTem and released to null at the end of a successful run; early
		/// returns leave it set.
		/// </summary>
		private ITemplateFile m_TemplateFile = null;

		/// <summary>
		/// These four strings start empty. The matching "TxtCLY", "TxtHTY" and "TxtJCY" cells are
		/// overwritten only when the string is non-empty.
		/// </summary>
		private string m_strCLY = string.Empty;
		private string m_strHTY = string.Empty;
		private string m_strJCY = string.Empty;
		private string m_strTime = string.Empty;

		/// <summary>
		/// Null until loadTem reaches the instantiation step; afterwards it holds the same cell
		/// collection that was filled from the form.
		/// </summary>
		private ITemplateCells m_pTemplateCells = null;
		private IElementPairs m_pElementsPairs = null;
		/// <summary>
		/// Page layout in the "View" target. It is fetched in the constructor and fetched again
		/// inside loadTem after the new layout replaces the old one.
		/// </summary>
		private IPageLayout m_pLayout = null;

		/// <summary>
		/// Dictionary owned by the caller and handed in through setMapCode. loadTem clears it and
		/// fills it with each clipped layer and its clip polygon, so it must not be null when OK is
		/// clicked.
		/// </summary>
		private Dictionary<ILayer, IGeometry> m_LayerClipColl;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox TxtElevation;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.ComboBox cmbElevation;
		private System.Windows.Forms.ComboBox cmbCoord;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtEditYear;
		private System.Windows.Forms.TextBox txtTypeYear;
		private System.Windows.Forms.TextBox textBox10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox txtEdition;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtDiaoMonth;
		private System.Windows.Forms.TextBox txtDiaoYear;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtSurMonth;
		private System.Windows.Forms.TextBox txtSurYear;
		private System.Windows.Forms.TextBox txtAnno;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtUnit;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtSecret;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtArea;
		private System.Windows.Forms.TextBox txtTuNum;
		private System.Windows.Forms.TextBox txtTitle;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.PictureBox pictureBox1;
		public System.Windows.Forms.TextBox txtAdjoin33;
		public System.Windows.Forms.TextBox txtAdjoin32;
		public System.Windows.Forms.TextBox txtAdjoin31;
		public System.Windows.Forms.TextBox txtAdjoin23;
		public System.Windows.Forms.TextBox txtAdjoin21;
		public System.Windows.Forms.TextBox txtAdjoin13;
		public System.Windows.Forms.TextBox txtAdjoin12;
		public System.Windows.Forms.TextBox txtAdjoin11;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button ButtonOK;
		private System.Windows.Forms.Button ButtonCancel;
		private System.Windows.Forms.GroupBox groupBox3;

		/// <summary>
		/// Element pairs of the last loaded template, or null if no load has reached instantiation.
		/// </summary>
		public IElementPairs ElementPairs
		{
			get
			{
				return m_pElementsPairs;
			}
		}

		/// <summary>
		/// Template cells holding the form values written during the last load, or null before one.
		/// </summary>
		public ITemplateCells TemplateCells
		{
			get
			{
				return m_pTemplateCells;
			}
		}

		/// <summary>
		/// The current layout is read here, so the dialog must be created while the "View" target
		/// already has a page layout; the help control is added on top of the designer controls.
		/// </summary>
		public LayoutInfo()
		{
			InitializeComponent();
			m_pLayout = CLayout.m_Help.SendMessage(geoEventType.geoMsgCmdGeoLayoutCurrent, "View", null) as IPageLayout;
			this.Controls.Add(new CCHMHelpControl(CLayout.m_Help, 105));
		}

		/// <summary>
		/// 设置图号
		/// </summary>
		/// <param name="MapCode">图号</param>
		public bool setMapCode(string MapCode, string path, double sscale, IEnvelope pEnv, Dictionary<ILayer, IGeometry> vColl)
		{
			// Only stores values and picks the branch; no layout work happens until OK is clicked.
			m_MapCode = MapCode;
			m_Scale = sscale;
			m_Path = path;
			m_LayerClipColl = vColl;

			// Convert.ToInt32 rounds the double, so 999.6 becomes 1000 and gives type 0 with the
			// caller's envelope kept. 50000 gives type 1, and the envelope argument is then
			// ignored.
			if (Convert.ToInt32(m_Scale) == 500 || Convert.ToInt32(m_Scale) == 1000 || Convert.ToInt32(m_Scale) == 2000)
			{
				m_nType = 0;
				m_pEnv = pEnv;
			}
			else
			{
				m_nType = 1;
			}

			return true;
		}

		/// <summary>
		/// Must run after setMapCode, because the sheet-number box is copied from m_MapCode here;
		/// running it twice would add every combo item a second time.
		/// </summary>
		public void iniForm()
		{
			txtSecret.Text = "密级";
			AddcmbCoord();
			AddcmbElevation();
			// The title box is left empty, so OK is refused until the user types a title.
			AddStandardMapAnno();
			txtTuNum.Text = m_MapCode;
		}

		// Add Coordinate System
		private void AddcmbCoord()
		{     //坐标系框增加元素
			cmbCoord.Items.Add("1980西安坐标系");
			cmbCoord.Items.Add("1954北京坐标系");
			cmbCoord.Items.Add("任意坐标系");
			// The first entry is preselected, so the "MapCoordinate" cell always gets a datum name
			// unless the user has no selection.
			cmbCoord.SelectedIndex = 0;
		}

		// Add Elevation
		private void AddcmbElevation()
		{     //高程框增加元素
			cmbElevation.Items.Add("1985国家高程基准");
			cmbElevation.Items.Add("1954黄海高程基准");
			cmbElevation.SelectedIndex = 0;
		}

		// Add Standard Map Annotation
		private void AddStandardMapAnno()
		{
			// Clearing the title here is what keeps OK disabled in effect until a title is
			// entered.
			txtTitle.Text = "";
		}

		/// <summary>
		/// 加载模版
		/// </summary>
		private bool loadTem(string path)
		{
			// A fresh template object is created on every call, so a retry after failure starts
			// from the file again.
			m_TemplateFile = new TemplateFileClass();	//模版加载

			m_TemplateFile.Load(path);

			// The cells are filled before the template instance is built by Instantialize, which takes these
			// same cells. Filling them after Instantialize would leave the sheet with the
			// template's default text.
			ReplaceTemplateCells(m_TemplateFile.TemplateCells);

			// The default map pair links the user's current map to the map inside the template so
			// the instance can carry the user's layers across.
			GeoStarCore.IGeoMapPairDefault pGeoMapPairDefault = new GeoStarCore.GeoMapPairDefaultClass();

			GeoStarCore.ILayerPairs pLayerPairs = pGeoMapPairDefault as GeoStarCore.ILayerPairs;

			GeoStarCore.IMapFrame pMapFrame = CommonFun.FindMapFrame(m_pLayout);
			// Map surrounds such as legends are removed from the current map before the template's
			// own surrounds are brought in by the new layout.
			pMapFrame.Map.RemoveAllMapSurround();

			pGeoMapPairDefault.MapFromUser = pMapFrame.Map;
			// Every layer is hidden while the template is loaded and the layout swapped. The
			// states saved in layerCollVis are put back after the clipping near the end, and each early return before that
			// puts them back as well.
			Dictionary<ILayer, bool> layerCollVis = new Dictionary<GeoStarCore.ILayer, bool>();
			CommonFun.setLayersVis(pMapFrame.Map, layerCollVis, false);

			// A file that loads without a template object ends the load here, with the layers made
			// visible again.
			if (m_TemplateFile.Template == null)
			{
				CommonFun.setLayersVis(pMapFrame.Map, layerCollVis, true);
				return false;
			}
			GeoStarCore.IPageLayout pPageLayoutTemplate = m_TemplateFile.Template.PageLayout;

			GeoStarCore.IMapFrame pMapInTemplate = CommonFun.FindMapFrame(pPageLayoutTemplate);
			if (pMapInTemplate == null)
			{
				CLayout.m_Help.MsgBox("在模板布局中找不到地图框对象！", "提示");
				CommonFun.setLayersVis(pMapFrame.Map, layerCollVis, true);
				return false;
			}
			if (pMapInTemplate.Map == null)
			{
				CLayout.m_Help.MsgBox("在模板布局中找不到地图对象！", "提示");
				CommonFun.setLayersVis(pMapFrame.Map, layerCollVis, true);
				return false;
			}
			pGeoMapPairDefault.MapInTemplate = pMapInTemplate.Map;
			pGeoMapPairDefault.PageLayoutTemplate = pPageLayoutTemplate;
			// Layers are paired only when their names match between the user's map and the
			// template map; unmatched layers get no pair.
			pLayerPairs.AutoAddLayerPairBySameName();

			IGeoStandardBorder pBorder;
			IGeometry pGeo = null;
			// Type 1: the standard sheet border is computed from the map code in the current map's
			// spatial reference. Its outer border envelope becomes both the page size and m_pEnv.
			if (m_nType == 1)
			{
				pBorder = new GeoStandardBorderClass();
				IGeoStandardBorderEx pBorderEx = pBorder as IGeoStandardBorderEx;
				pBorderEx.ObjSpatialReference = pMapFrame.Map.SpatialReference;
				pBorder.MapCode = m_MapCode;
				pBorder.QueryOutBorderGeometry(ref pGeo);
				// When the border yields no geometry, the page size and scale are left as they
				// were and loading carries on.
				if (pGeo != null)
				{
					CLayout.m_Help.SendMessage(geoEventType.geoMsgCmdGeoSetLayoutPageSize, "View", pGeo.Envelope);
					m_pEnv = pGeo.Envelope;
					CLayout.m_Help.SendMessage(geoEventType.geoMsgCmdGeoSetLayoutPageMouth, "View", m_Scale);
				}
			}
			else
			{
				// Type 0: the page is sized from the envelope given to setMapCode, so that
				// envelope must be non-null for these scales.
				CLayout.m_Help.SendMessage(geoEventType.geoMsgCmdGeoSetLayoutPageSize, "View", m_pEnv);
				CLayout.m_Help.SendMessage(geoEventType.geoMsgCmdGeoSetLayoutPageMouth, "View", m_Scale);
			}

			// The instance receives the template and the cells already filled by
			// ReplaceTemplateCells; the same objects are kept in the fields for the public
			// properties.
			ITemplateInst _instension = new TemplateInstClass();
			_instension.Template = m_TemplateFile.Template;
			_instension.TemplateCells = m_TemplateFile.TemplateCells;
			m_pTemplateCells = m_TemplateFile.TemplateCells;
			m_pElementsPairs = m_TemplateFile.Template.ElementPairs;

			IMapPairs pMapPairs = _instension as IMapPairs;
			pMapPairs.Add(pGeoMapPairDefault);

			// Instantialize builds a new page layout from the template, the filled cells and the
			// map pair added just before.
			IPageLayout _instLayout = _instension.Instantialize();

			//替换Layout
			bool b = (bool)CLayout.m_Help.SendMessage(geoEventType.geoMsgCmdGeoSetLayout, "View", _instLayout);
			if (!b)
			{
				CLayout.m_Help.MsgBox("替换Layout失败.", "提示");
				CommonFun.setLayersVis(pMapFrame.Map, layerCollVis, true);
				return false;
			}

			// The legend restyle is applied to the layout that was just installed, before any
			// clipping.
			modifyLegend(_instLayout);
			IGeoStandardBorder pBridge = null;

			// SetLayout installs a new layout, so the current layout and its map frame are fetched
			// again. Clipping and the later visibility restore work on the new map, not the one
			// found at the start of this method.
			m_pLayout = CLayout.m_Help.SendMessage(geoEventType.geoMsgCmdGeoLayoutCurrent, "View", null) as IPageLayout;
			GeoStarCore.IMapFrame pTheMapFrame = CommonFun.FindMapFrame(m_pLayout);

			// The clip area is a single polygon assembled from one ring: the inner standard border
			// for type 1, or the frame element's envelope for type 0.
			GeoStarCore.IPolygon newPoly = new PolygonClass();
			GeoStarCore.IGeometryCollection pGeoColl = newPoly as GeoStarCore.IGeometryCollection;
			if (pTheMapFrame == null)
			{
				CommonFun.setLayersVis(pMapFrame.Map, layerCollVis, true);
				return false;
			}

			// Type 1 takes the inner border from the new map frame's standard border; without one
			// the load fails after restoring visibility.
			if (m_nType == 1)
			{
				pBridge = pTheMapFrame.StandardBorder;
				if (pBridge == null)
				{
					CommonFun.setLayersVis(pTheMapFrame.Map, layerCollVis, true);
					return false;
				}
				IGeometry pInGeo = null;

				// The inner border geometry is added as the polygon's only part.
				pBridge.QueryInBorderGeometry(ref pInGeo);
				pGeoColl.Add(pInGeo);
			}
			else
			{
				// For type 0 the map's visible extent is shifted to line up with the
				// adjoining-sheet table before the clip ring is taken.
				AdjustElePosOf2KDown(_instLayout);
				IEditBasicFun pEdit = new EditBasicFunClass();
				IRing pRing = null;
				GeoStarCore.GeoEnumUnknown pEle1 = null;
				object pEle2 = null;
				GeoStarCore.IElement pLay = null;
				string sEle;
				// The frame element is found by an ID built from the scale, e.g. a scale of 1000.0
				// gives "1000图框". A template without that ID ends the load.
				sEle = m_Scale.ToString() + "图框";
				m_TemplateFile.Template.FindElementByID(sEle, out pEle1);

				if (pEle1 == null)
				{
					CommonFun.setLayersVis(pTheMapFrame.Map, layerCollVis, true);
					return false;
				}

				// Only the first element returned by the enumeration is used.
				pEle1.Reset();
				pEle1.Next(out pEle2);
				if (pEle2 == null)
				{
					CommonFun.setLayersVis(pTheMapFrame.Map, layerCollVis, true);
					return false;
				}
				pLay = pEle2 as GeoStarCore.IElement;
				// The element's envelope is turned into a rectangular ring, so a non-rectangular
				// frame is clipped to its bounding box.
				pRing = pEdit.EnveToRing(pLay.Geometry.Envelope);

				pGeoColl.Add(pRing);
			}

			//要素裁切
			m_LayerClipColl.Clear();

			// Clipping walks all layers of the new map and records each clipped layer in the
			// caller's dictionary.
			CommonFun.DoLayersCilp(pTheMapFrame.Map,null, newPoly, m_LayerClipColl);
			// The map frame is looked up again, so visibility is restored on the installed
			// layout's map.
			CommonFun.setLayersVis(CommonFun.FindMapFrame(m_pLayout).Map, layerCollVis,true);
			CLayout.m_Help.SendMessage(geoEventType.geoMsgCmdRefreshLayout, "View", null);
			CLayout.m_Help.SendMessage(geoEventType.geoMsgCmdGeoSelectAll, "View", null);

			// Releasing the template file does not drop the cells and element pairs, which stay
			// referenced by the fields.
			m_TemplateFile = null;
			return true;
		}

//********************子方法：要素裁切**********************************
		/// <summary>
		/// 要素裁切
		/// </summary>
		private bool DoLayersCilp(GeoStarCore.IMap pMap,GeoStarCore.IMultiLayer pMultiLayer, GeoStarCore.IGeometry pGeo,Dictionary<ILayer,IGeometry> pDic)
		{
			// A group layer is walked through its own layers, with a null map.
			GeoStarCore.ILayer pCurLayer = null;
			// The loop bound is re-evaluated each pass, from the map when one is given and
			// otherwise from the group layer's own count.
			for (int i = 0; i < (pMap != null ? pMap.LayerCount : pMultiLayer.Count); i++)
			{
				pCurLayer = pMap != null ? pMap.get_Layer(i) : pMultiLayer.get_Layer(i);

				// Group layers are recursed into, so nested layers of any depth are clipped.
				if (pCurLayer is GeoStarCore.IMultiLayer)             //复合图层
				{
					DoLayersCilp(null,pCurLayer as GeoStarCore.IMultiLayer, pGeo,pDic);
				}
				else if (pCurLayer is GeoStarCore.ILayerProperty &&
					(!(pCurLayer is GeoStarCore.IElementLayer)))           //单图层
				{
					//矢量图层，图层过滤
					if (pCurLayer is GeoStarCore.IFeatureLayer)
					{
						IFeatureLayer pFeatureLayer = pCurLayer as IFeatureLayer;
						// Feature layers of this geometry type also get a display filter that
						// shows only features inside the clip geometry, besides the clip set
						// below.
						if (pFeatureLayer.GeometryType == (GeoStarCore.geoGEOMETRYTYPE.geoMV3DCheckPoint))
						{
							IDisplayLayer pDisLyr = pFeatureLayer as IDisplayLayer;
							ISpatialQueryFilter pFilter = new SpatialQueryFilterClass();
							pFilter.Geometry = pGeo;
							pFilter.FilterType = "INSIDE";
							pDisLyr.DisplayFilter = pFilter as SpatialQueryFilter;
						}
					}
					ILayerProperty pLyrPro = pCurLayer as ILayerProperty;

					// Every non-element layer that exposes layer properties gets the same clip
					// geometry object.
					pLyrPro.ClipGeometry = pGeo;
					// Dictionary.Add throws if the same layer object is reached twice, e.g. one
					// layer listed in two groups.
					pDic.Add(pCurLayer,pGeo);
				}
			}
			return true;
		}

		//********************子方法：替换模板元素**********************************
		private bool ReplaceTemplateCells(GeoStarCore.ITemplateCells pTemplateCells)
		{
			// A null collection reports false and nothing is filled; loadTem ignores the result.
			if (pTemplateCells == null)
			{
				return false;
			}

			// The filler follows m_nType: type 1 uses the richer filler that also adds projection
			// and version cells.
			if (m_nType == 1)
			{
				return ReplaceCells2KUp(pTemplateCells);
			}
			else
			{
				return ReplaceCells2KDown(pTemplateCells);
			}
		}

		//***********************1方法：------1：2000及以下图-----
		private bool ReplaceCells2KUp(GeoStarCore.ITemplateCells pTemplateCells)
		{
			// Walks each cell, writes form values into FillContent by cell name, and afterwards
			// appends missing "ObjSpatialReference" and "MapsVersion" cells.
			GeoStarCore.TemplateCell pCell = null;
			bool bIsHasPrjInfoTag = false;

			bool bIsHasMapsVersionTag = false;
			string sID = string.Empty;

			for (int i = 0; i < pTemplateCells.Count; i++)
			{
				pTemplateCells.Item(i, out pCell);
				if (pCell == null)
				{
					continue;
				}
				// The tag test runs before the name switch, so a cell can take both the map code
				// and a name-based value. The ID of the last MapCode cell is reused for the
				// appended cells.
				if (pCell.Tag == "MapCode")
				{
					pCell.FillContent = m_MapCode;
					sID = pCell.ID;
				}
				switch (pCell.Name)
				{
					case "MapTitle":
						pCell.FillContent = txtTitle.Text;		//无双引号，表示字符串变量
						break;
					case "MapSurveyUnit":
						// An empty unit box keeps the template's own unit text.
						if (txtUnit.Text != "")
						{
							pCell.FillContent = txtUnit.Text;
						}
						break;
					case "MapNumCenter":
						pCell.FillContent = txtTuNum.Text;
						break;
					case "MapArea":
						{
							if (txtArea.Text != null)
							{
								pCell.FillContent = txtArea.Text;
							}
						}
						break;
					case "MapDrawTime":
						{
							// TextBox.Text yields an empty string, not null, so the sentence is
							// built even from empty boxes, giving "年月航摄，年月调绘。".
							if (txtSurYear.Text != null && txtSurMonth.Text != null)
							{
								pCell.FillContent = txtSurYear.Text + "年" + txtSurMonth.Text + "月航摄，" + txtDiaoYear.Text + "年" + txtDiaoMonth.Text + "月调绘。";
							}
							break;
						}
					case "MapPublishTime":                        //出版时间
						{
							string strTime = string.Empty;
							// Parts are joined only when present. Type year "2007" and edit year
							// "2008" with an empty edition give "2007年版图式，2008年出版。". The edition
							// box is hidden in the designer, so the "第…版" part appears only if its
							// text is set.
							if (txtTypeYear.Text != "")
							{
								strTime = strTime + txtTypeYear.Text + "年版图式";
							}
							if (txtTypeYear.Text != "" && txtEditYear.Text != "")
							{
								strTime += "，";
							}
							if (txtEditYear.Text != "")
							{
								strTime = strTime + txtEditYear.Text + "年出版。";
							}
							if (txtEdition.Text != "")
							{
								strTime = strTime + "第" + txtEdition.Text + "版。";
							}
							pCell.FillContent = strTime;
							break;
						}
					case "MapCoordinate":
						{
							if (cmbCoord.SelectedItem != null)
							{
								pCell.FillContent = cmbCoord.SelectedItem.ToString() + "。";
							}
							break;
						}
					case "MapHeightBase":
						{
							if (cmbElevation.SelectedItem != null || TxtElevation.Text != "")
							{
								pCell.FillContent = cmbElevation.SelectedItem.ToString() + ", 等高距为 " + TxtElevation.Text + " 米。";
							}
							break;
						}
					case "MapSecret":
						{
							if (txtSecret.Text != "")
							{
								pCell.FillContent = txtSecret.Text;
							}
							break;
						}
					// Each adjoining-sheet cell gets a two-item array of a slot number and text.
					// In the 3×3 box grid the top row maps to slots 6, 7 and 8, the middle row's
					// outer boxes to 4 and 5, and the bottom row to 1, 2 and 3; the centre holds
					// the picture box.
					case "JoinMapTable6":
						{
							object[] O1 = new object[2];
							O1[0] = 6;
							O1[1] = txtAdjoin11.Text;
							pCell.FillContent = O1;
							break;
						}
					case "JoinMapTable7":
						{
							object[] O2 = new object[2];
							O2[0] = 7;
							O2[1] = txtAdjoin12.Text;
							pCell.FillContent = O2;
							break;
						}
					case "JoinMapTable8":
						{
							object[] O3 = new object[2];
							O3[0] = 8;
							O3[1] = txtAdjoin13.Text;
							pCell.FillContent = O3;
							break;
						}
					case "JoinMapTable4":
						{
							object[] O4 = new object[2];
							O4[0] = 4;
							O4[1] = txtAdjoin21.Text;
							pCell.FillContent = O4;
							break;
						}
					case "JoinMapTable5":
						{
							object[] O5 = new object[2];
							O5[0] = 5;
							O5[1] = txtAdjoin23.Text;
							pCell.FillContent = O5;
							break;
						}
					case "JoinMapTable1":
						{
							object[] O6 = new object[2];
							O6[0] = 1;
							O6[1] = txtAdjoin31.Text;
							pCell.FillContent = O6;
							break;
						}
					case "JoinMapTable2":
						{
							object[] O7 = new object[2];
							O7[0] = 2;
							O7[1] = txtAdjoin32.Text;
							pCell.FillContent = O7;
							break;
						}
					case "JoinMapTable3":
						{
							object[] O8 = new object[2];
							O8[0] = 3;
							O8[1] = txtAdjoin33.Text;
							pCell.FillContent = O8;
							break;
						}

					case "MapTitleUpper":
						pCell.FillContent = txtTitle.Text;
						break;
					case "MapTitleLower":
						pCell.FillContent = txtTitle.Text;
						break;
					case "MapNumUpper":
						pCell.FillContent = txtTuNum.Text;
						break;
					case "MapNumLower":
						pCell.FillContent = txtTuNum.Text;
						break;
					case "MapAnnotation":
						pCell.FillContent = txtAnno.Text;
						break;
					case "SlopeRuler":
						{
							if (TxtElevation.Text != "")
							{
								if (Convert.ToDouble(TxtElevation.Text) < 500)
								{
									pCell.FillContent = Convert.ToDouble(TxtElevation.Text);
								}
							}
							break;
						}
					// The current map's spatial reference is stored only for 3° or 6° Gauss–Krüger
					// projections. The flag is set either way, so no extra projection cell is
					// appended later.
					case "ObjSpatialReference":
						ISpatialReference pSpatialRef = CLayout.m_Help.SendMessage(geoEventType.geoMsgCmdGeoLayoutCurrentMapSpatialRef, "View", null) as ISpatialReference;

						if (pSpatialRef.ProjectionStyle == geoProjectionStyle.geoProjectionGaussKruger3 || pSpatialRef.ProjectionStyle == geoProjectionStyle.geoProjectionGaussKruger6)
						{
							pCell.FillContent = pSpatialRef;
						}
						bIsHasPrjInfoTag = true;
						break;
					// Records the version value and marks that the template already has a version
					// cell.
					case "MapsVersion":
						pCell.FillContent = mdlSerialize.g_MapsVersion;
						bIsHasMapsVersionTag = true;
						break;
					default:
						// Any other cell tagged "TextContent" is blanked, so leftover template
						// text does not print.
						if (pCell.Tag == "TextContent")
						{
							pCell.FillContent = "";
						}
						break;
				}
			}
			// Added after the loop, so the new cell does not affect the loop count. sID is empty
			// when no "MapCode" cell was seen.
			if (!bIsHasPrjInfoTag)
			{
				ISpatialReference pSpatialRef = CLayout.m_Help.SendMessage(geoEventType.geoMsgCmdGeoLayoutCurrentMapSpatialRef, "View", null) as ISpatialReference;

				if (pSpatialRef.ProjectionStyle == geoProjectionStyle.geoProjectionGaussKruger3 || pSpatialRef.ProjectionStyle == geoProjectionStyle.geoProjectionGaussKruger6)
				{
					TemplateCell pTemplatecell = new TemplateCellClass();											//说明：用于保存工程信息及工程信息的版本信息
					pTemplatecell.ID = sID;
					pTemplatecell.Tag = "ObjSpatialReference";
					pTemplatecell.FillContent = pSpatialRef;
					pTemplatecell.Name = "ObjSpatialReference";
					if (pTemplatecell != null)
					{
						pTemplateCells.Add(pTemplatecell as GeoStarCore.TemplateCell);
					}
				}
			}
			// The appended version cell carries only ID, tag and name; its content is not set
			// here.
			if (!bIsHasMapsVersionTag)
			{
				TemplateCell pTemplatecell = new TemplateCellClass();											//说明：用于保存工程信息的版本信息
				pTemplatecell.ID = sID;
				pTemplatecell.Tag = "MapsVersion";
				pTemplatecell.Name = "MapsVersion";
				if (pTemplatecell!=null)
				{
					pTemplateCells.Add(pTemplatecell as TemplateCell);
				}
			}
			return true;
		}

		//***********************2方法：------2：2000以下图-----
		private bool ReplaceCells2KDown(GeoStarCore.ITemplateCells pTemplateCells)
		{
			// Used for type 0. It differs from the other filler by taking the map code as a
			// number, serialising the sheet envelope, and filling the three "Txt…" cells from the
			// string fields.
			GeoStarCore.TemplateCell pCell = null;

			for (int i = 0; i < pTemplateCells.Count; i++)
			{
				pTemplateCells.Item(i, out pCell);
				if (pCell == null)
				{
					continue;
				}
				if (pCell.Tag == "MapCode")
				{
					// The map code must parse as a number here, e.g. "3525.5" becomes 3525.5; any
					// other text throws FormatException.
					pCell.FillContent = Convert.ToDouble(m_MapCode);
				}

				// The envelope is passed as a three-item array: the Oracle geometry data, its WKB
				// data and its size in bytes.
				if (pCell.Tag == "Envelope")
				{
					GeoStarCore.IGeometrySerial pGeoSEnv = m_pEnv as GeoStarCore.IGeometrySerial;
					object objOracleData = null, objOracleWKBData = null;
					int nSizeInBytes = 0;
					pGeoSEnv.ExportToOracle(out objOracleData, out objOracleWKBData, out nSizeInBytes);
					object[] objData = new object[3];
					objData[0] = objOracleData;
					objData[1] = objOracleWKBData;
					objData[2] = nSizeInBytes;
					pCell.FillContent = objData;
				}
				switch (pCell.Name)
				{
					case "MapTitle":
						pCell.FillContent = txtTitle.Text;		//无双引号，表示字符串变量
						break;
					case "MapSurveyUnit":
						// Unlike the type 1 filler, an empty unit box overwrites the template text
						// with an empty string.
						pCell.FillContent = txtUnit.Text;
						break;
					case "MapNumCenter":
						pCell.FillContent = txtTuNum.Text;
						break;
					case "MapDrawTime":
						{
							if (txtSurYear.Text != null && txtSurMonth.Text != null)
							{
								pCell.FillContent = txtSurYear.Text + "年" + txtSurMonth.Text + "月航摄，" + txtDiaoYear.Text + "年" + txtDiaoMonth.Text + "月调绘。";
							}
							break;
						}
					case "MapPublishTime":                        //出版时间
						{
							string strTime = string.Empty;
							if (txtTypeYear.Text != "")
							{
								strTime = strTime + txtTypeYear.Text + "年版图式";
							}
							if (txtTypeYear.Text != "" && txtEditYear.Text != "")
							{
								strTime += "，";
							}
							if (txtEditYear.Text != "")
							{
								strTime = strTime + txtEditYear.Text + "年出版。";
							}
							if (txtEdition.Text != "")
							{
								strTime = strTime + "第" + txtEdition.Text + "版。";
							}
							pCell.FillContent = strTime;
							break;
						}
					case "MapCoordinate":
						{
							if (cmbCoord.SelectedItem != null)
							{
								pCell.FillContent = cmbCoord.SelectedItem.ToString() + "。";
							}
							break;
						}
					case "MapHeightBase":
						{
							if (cmbElevation.SelectedItem != null || TxtElevation.Text != "")
							{
								pCell.FillContent = cmbElevation.SelectedItem.ToString() + ", 等高距为 " + TxtElevation.Text + " 米。";
							}
							break;
						}
					case "MapSecret":
						{
							if (txtSecret.Text != "")
							{
								pCell.FillContent = txtSecret.Text;
							}
							break;
						}
					case "TxtCLY":
						{
							// The cell keeps its template content while the field is empty, which
							// is its starting value.
							if (m_strCLY != "")
							{
								pCell.FillContent = m_strCLY;
							}
							break;
						}
					case "TxtHTY":
						{
							if (m_strHTY != "")
							{
								pCell.FillContent = m_strHTY;
							}
							break;
						}
					case "TxtJCY":
						{
							if (m_strJCY != "")
							{
								pCell.FillContent = m_strJCY;
							}
							break;
						}
					case "JoinMapTable6":
						{
							object[] O1 = new object[2];
							O1[0] = 6;
							O1[1] = txtAdjoin11.Text;
							pCell.FillContent = O1;
							break;
						}
					case "JoinMapTable7":
						{
							object[] O2 = new object[2];
							O2[0] = 7;
							O2[1] = txtAdjoin12.Text;
							pCell.FillContent = O2;
							break;
						}
					case "JoinMapTable8":
						{
							object[] O3 = new object[2];
							O3[0] = 8;
							O3[1] = txtAdjoin13.Text;
							pCell.FillContent = O3;
							break;
						}
					case "JoinMapTable4":
						{
							object[] O4 = new object[2];
							O4[0] = 4;
							O4[1] = txtAdjoin21.Text;
							pCell.FillContent = O4;
							break;
						}
					case "JoinMapTable5":
						{
							object[] O5 = new object[2];
							O5[0] = 5;
							O5[1] = txtAdjoin23.Text;
							pCell.FillContent = O5;
							break;
						}
					case "JoinMapTable1":
						{
							object[] O6 = new object[2];
							O6[0] = 1;
							O6[1] = txtAdjoin31.Text;
							pCell.FillContent = O6;
							break;
						}
					case "JoinMapTable2":
						{
							object[] O7 = new object[2];
							O7[0] = 2;
							O7[1] = txtAdjoin32.Text;
							pCell.FillContent = O7;
							break;
						}
					case "JoinMapTable3":
						{
							object[] O8 = new object[2];
							O8[0] = 3;
							O8[1] = txtAdjoin33.Text;
							pCell.FillContent = O8;
							break;
						}
					case "MapAnnotation":
						pCell.FillContent = txtAnno.Text;
						break;
					default:
						if (pCell.Tag == "TextContent")
						{
							pCell.FillContent = "";
						}
						break;
				}
			}
			return true;
		}

		/// <summary>
		/// 图例项的样式修改
		/// </summary>
		/// <param name="pLayout"></param>
		private void modifyLegend(IPageLayout pLayout)
		{
			// With no surround frames the layout's legend is left untouched.
			IMapFrame pMapFrame = CommonFun.FindMapFrame(pLayout);
			if (pMapFrame.MapSurroundFrameCount == 0)
			{
				return;
			}
			IGeoLegend pLegend = null;
			IGeoLegendClassFormat pClsFormat = null;

			// Every legend found among the surround frames is restyled, not just the first.
			for (int i = 0; i < pMapFrame.MapSurroundFrameCount; i++)
			{
				if ((pMapFrame.GetMapSurroundFrame(i) as MapSurroundFrame).MapSurround is IGeoLegend)
				{
					pLegend = ((pMapFrame.GetMapSurroundFrame(i) as MapSurroundFrame).MapSurround as IGeoLegend);
					for (int j = 0; j < pLegend.ItemCount; j++)
					{
						pClsFormat = (pLegend.get_LegendItem(j)).LegendClassFormat;

						ITextSymbol pTextSymbol = pClsFormat.LabelSymbol as ITextSymbol;

						// Each item's label gets a small fixed-size font, a vertical arrangement
						// and spacing of 5 and 0. The format is then assigned back so the item
						// takes the change.
						pTextSymbol.Height = 2;
						pTextSymbol.Width = 2;
						pTextSymbol.Font = "宋体";
						pClsFormat.Arrangement = geoLEGENDCLASS_ARRANGEMENT.geoLCAVertical;
						pClsFormat.FirstSpace = 5;
						pClsFormat.SecondSpace = 0;
						(pLegend.get_LegendItem(j)).LegendClassFormat = pClsFormat as GeoLegendClassFormat;
					}
					// Legends are forced into a single column after their items are restyled.
					pLegend.LegendColumns = 1;
				}
			}
		}
		//---------------------2000以下的相应做法
		/// <summary>
		/// 将移动相应的要素对象
		/// </summary>
		/// <param name="pLayout"></param>
		private void AdjustElePosOf2KDown(IPageLayout pLayout)
		{
			// Finds the map and the adjoining-sheet table on the page, then moves the map's
			// visible extent by the offset between the first element of an element layer and a
			// point just below the table.
			GeoStarCore.IElementContainer pElements = pLayout as GeoStarCore.IElementContainer;

			GeoStarCore.IPoint pPoint = new GeoStarCore.PointClass();
			pElements.Reset();
			GeoStarCore.IElement pEle = pElements.Next();
			GeoStarCore.IMap pMap = null;
			GeoStarCore.IMapSurroundFrame pMapSuFrame = null;
			GeoStarCore.IMapSurround pMapSu = null;
			GeoStarCore.IMapFrame pMapFrame = null;
			// One pass over the page elements keeps the last map frame seen and a point 15 page
			// units below the lower-left corner of a join-map table.
			while (pEle != null)
			{
				if (pEle is GeoStarCore.IMapFrame)
				{
					pMapFrame = pEle as GeoStarCore.IMapFrame;
					pMap = pMapFrame.Map;
				}
				else if (pEle is GeoStarCore.IMapSurroundFrame)
				{
					pMapSuFrame = pEle as GeoStarCore.IMapSurroundFrame;
					pMapSu = pMapSuFrame.MapSurround;

					// If no join-map table is found, the point stays at the new point's starting
					// coordinates.
					if (pMapSu is GeoStarCore.IGeoJoinMapTable)
					{
						pPoint.X = pEle.Geometry.Envelope.XMin;
						pPoint.Y = pEle.Geometry.Envelope.YMin - 15;
					}
				}
				pEle = pElements.Next();
			}
			GeoStarCore.ILayer pLayer = null;
			GeoStarCore.IElementContainer pEleContainer = null;
			// The last element layer in the map wins; without one, the container stays null.
			for (int i = 0; i < pMap.LayerCount; i++)
			{
				pLayer = pMap.get_Layer(i);
				if (pLayer is GeoStarCore.IElementLayer)
				{
					pEleContainer = pLayer as GeoStarCore.IElementContainer;
				}
			}

			// Only the first element of that layer is used, and its envelope's top-left corner is
			// the reference point.
			pEleContainer.Reset();
			IElement pEle1 = pEleContainer.Next();
			IGeometry pGeo = pEle1.Geometry;
			GeoStarCore.IPoint pPoint1 = new GeoStarCore.PointClass();
			pPoint1.X = pGeo.Envelope.XMin;
			pPoint1.Y = pGeo.Envelope.YMax;

			GeoStarCore.IPageTransformation pPageTran = pMapFrame as GeoStarCore.IPageTransformation;

			double dX = 0;
			double dY = 0;
			// The page point is converted into map units so both points share one coordinate
			// space.
			pPageTran.MapToPage(pPoint1.X, pPoint1.Y, out dX, out dY);
			pPageTran.PageToMap(pPoint.X, pPoint.Y, out dX, out dY);

			double dXMove = 0;
			double dYMove = 0;
			// The shift equals the reference corner minus the converted point; moving the extent
			// by it slides the map content on the page.
			dXMove = pPoint1.X - dX;
			dYMove = pPoint1.Y - dY;

			GeoStarCore.IEnvelope pVisibleExtent1 = (pMap as GeoStarCore.IActiveView).VisibleExtent;

			GeoStarCore.ITransform2D pTranform2 = pVisibleExtent1 as GeoStarCore.ITransform2D;
			// The moved envelope is assigned back and the view updated, since moving the extent
			// alone does not change the display.
			pTranform2.Move(dXMove, dYMove);
			(pMap as GeoStarCore.IActiveView).VisibleExtent = pVisibleExtent1;

			(pMap as GeoStarCore.IActiveView).Update();
		}


		/// <summary>
		/// Refuses to start when the title or sheet number is empty. A failed load shows a message
		/// and keeps the dialog open for another try.
		/// </summary>
		private void ButtonOK_Click(object sender, EventArgs e)
		{
			if (txtTitle.Text == "" || txtTuNum.Text=="")
			{
				CLayout.m_Help.MsgBox("基本比例尺制图所需信息未完整输入！", "提示");
				return;
			}
			{
				// loadTem uses the template path given in setMapCode.
				if (!loadTem(m_Path))
				{
					CLayout.m_Help.MsgBox("基本比例尺制图失败！", "提示");
				}
				else
				{
					// Setting DialogResult closes the modal dialog, reporting success to the
					// caller.
					this.DialogResult = DialogResult.OK;
				}
			}
		}

		/// <summary>
		/// The button's DialogResult is set to Cancel in InitializeComponent, so clicking it closes
		/// a modal dialog without code here.
		/// </summary>
		private void ButtonCancel_Click(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Releases the designer component container before the base form disposes its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// Designer-built control setup. The adjoining-sheet boxes form a 3×3 grid in groupBox2
		/// with the picture box in the centre cell. The edition box, textBox10 and two of their
		/// labels are created hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.label17 = new System.Windows.Forms.Label();
			this.TxtElevation = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.cmbElevation = new System.Windows.Forms.ComboBox();
			this.cmbCoord = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.txtEditYear = new System.Windows.Forms.TextBox();
			this.txtTypeYear = new System.Windows.Forms.TextBox();
			this.textBox10 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.txtEdition = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.txtDiaoMonth = new System.Windows.Forms.TextBox();
			this.txtDiaoYear = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.txtSurMonth = new System.Windows.Forms.TextBox();
			this.txtSurYear = new System.Windows.Forms.TextBox();
			this.txtAnno = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtUnit = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtSecret = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtArea = new System.Windows.Forms.TextBox();
			this.txtTuNum = new System.Windows.Forms.TextBox();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.txtAdjoin33 = new System.Windows.Forms.TextBox();
			this.txtAdjoin32 = new System.Windows.Forms.TextBox();
			this.txtAdjoin31 = new System.Windows.Forms.TextBox();
			this.txtAdjoin23 = new System.Windows.Forms.TextBox();
			this.txtAdjoin21 = new System.Windows.Forms.TextBox();
			this.txtAdjoin13 = new System.Windows.Forms.TextBox();
			this.txtAdjoin12 = new System.Windows.Forms.TextBox();
			this.txtAdjoin11 = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(354, 388);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(29, 12);
			this.label17.TabIndex = 68;
			this.label17.Text = "米。";
			// 
			// TxtElevation
			// 
			this.TxtElevation.Location = new System.Drawing.Point(297, 385);
			this.TxtElevation.Name = "TxtElevation";
			this.TxtElevation.Size = new System.Drawing.Size(51, 21);
			this.TxtElevation.TabIndex = 69;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(226, 388);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(65, 12);
			this.label16.TabIndex = 67;
			this.label16.Text = "，等高距为";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(227, 367);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(17, 12);
			this.label15.TabIndex = 66;
			this.label15.Text = "°";
			// 
			// cmbElevation
			// 
			this.cmbElevation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbElevation.FormattingEnabled = true;
			this.cmbElevation.Location = new System.Drawing.Point(44, 385);
			this.cmbElevation.Name = "cmbElevation";
			this.cmbElevation.Size = new System.Drawing.Size(180, 20);
			this.cmbElevation.TabIndex = 65;
			// 
			// cmbCoord
			// 
			this.cmbCoord.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCoord.FormattingEnabled = true;
			this.cmbCoord.Location = new System.Drawing.Point(44, 359);
			this.cmbCoord.Name = "cmbCoord";
			this.cmbCoord.Size = new System.Drawing.Size(180, 20);
			this.cmbCoord.TabIndex = 64;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(232, 334);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(53, 12);
			this.label13.TabIndex = 63;
			this.label13.Text = "年出版。";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(101, 334);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(65, 12);
			this.label14.TabIndex = 60;
			this.label14.Text = "年版图式，";
			// 
			// txtEditYear
			// 
			this.txtEditYear.Location = new System.Drawing.Point(172, 329);
			this.txtEditYear.Name = "txtEditYear";
			this.txtEditYear.Size = new System.Drawing.Size(52, 21);
			this.txtEditYear.TabIndex = 62;
			// 
			// txtTypeYear
			// 
			this.txtTypeYear.Location = new System.Drawing.Point(44, 329);
			this.txtTypeYear.Name = "txtTypeYear";
			this.txtTypeYear.Size = new System.Drawing.Size(51, 21);
			this.txtTypeYear.TabIndex = 61;
			// 
			// textBox10
			// 
			this.textBox10.Location = new System.Drawing.Point(480, 297);
			this.textBox10.Name = "textBox10";
			this.textBox10.Size = new System.Drawing.Size(51, 21);
			this.textBox10.TabIndex = 58;
			this.textBox10.Visible = false;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(625, 302);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(29, 12);
			this.label11.TabIndex = 59;
			this.label11.Text = "版。";
			this.label11.Visible = false;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(537, 302);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(29, 12);
			this.label12.TabIndex = 56;
			this.label12.Text = "年第";
			this.label12.Visible = false;
			// 
			// txtEdition
			// 
			this.txtEdition.Location = new System.Drawing.Point(568, 297);
			this.txtEdition.Name = "txtEdition";
			this.txtEdition.Size = new System.Drawing.Size(51, 21);
			this.txtEdition.TabIndex = 57;
			this.txtEdition.Visible = false;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(371, 302);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(53, 12);
			this.label9.TabIndex = 55;
			this.label9.Text = "月调绘。";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(291, 302);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(17, 12);
			this.label10.TabIndex = 52;
			this.label10.Text = "年";
			// 
			// txtDiaoMonth
			// 
			this.txtDiaoMonth.Location = new System.Drawing.Point(314, 297);
			this.txtDiaoMonth.Name = "txtDiaoMonth";
			this.txtDiaoMonth.Size = new System.Drawing.Size(51, 21);
			this.txtDiaoMonth.TabIndex = 54;
			// 
			// txtDiaoYear
			// 
			this.txtDiaoYear.Location = new System.Drawing.Point(234, 297);
			this.txtDiaoYear.Name = "txtDiaoYear";
			this.txtDiaoYear.Size = new System.Drawing.Size(51, 21);
			this.txtDiaoYear.TabIndex = 53;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(178, 302);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(53, 12);
			this.label8.TabIndex = 51;
			this.label8.Text = "月航摄，";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(101, 302);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(17, 12);
			this.label7.TabIndex = 43;
			this.label7.Text = "年";
			// 
			// txtSurMonth
			// 
			this.txtSurMonth.Location = new System.Drawing.Point(124, 297);
			this.txtSurMonth.Name = "txtSurMonth";
			this.txtSurMonth.Size = new System.Drawing.Size(51, 21);
			this.txtSurMonth.TabIndex = 50;
			// 
			// txtSurYear
			// 
			this.txtSurYear.Location = new System.Drawing.Point(44, 297);
			this.txtSurYear.Name = "txtSurYear";
			this.txtSurYear.Size = new System.Drawing.Size(51, 21);
			this.txtSurYear.TabIndex = 49;
			// 
			// txtAnno
			// 
			this.txtAnno.Location = new System.Drawing.Point(479, 360);
			this.txtAnno.Multiline = true;
			this.txtAnno.Name = "txtAnno";
			this.txtAnno.Size = new System.Drawing.Size(265, 41);
			this.txtAnno.TabIndex = 48;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(438, 364);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(35, 12);
			this.label5.TabIndex = 47;
			this.label5.Text = "附注:";
			// 
			// txtUnit
			// 
			this.txtUnit.Location = new System.Drawing.Point(8, 202);
			this.txtUnit.Multiline = true;
			this.txtUnit.Name = "txtUnit";
			this.txtUnit.Size = new System.Drawing.Size(19, 83);
			this.txtUnit.TabIndex = 46;
			this.txtUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label6.Location = new System.Drawing.Point(8, 139);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(17, 48);
			this.label6.TabIndex = 45;
			this.label6.Text = "制\r\n图\r\n单\r\n位";
			// 
			// txtSecret
			// 
			this.txtSecret.Location = new System.Drawing.Point(645, 85);
			this.txtSecret.Name = "txtSecret";
			this.txtSecret.Size = new System.Drawing.Size(100, 21);
			this.txtSecret.TabIndex = 44;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(598, 89);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(35, 12);
			this.label4.TabIndex = 42;
			this.label4.Text = "密级:";
			// 
			// txtArea
			// 
			this.txtArea.Location = new System.Drawing.Point(391, 85);
			this.txtArea.Name = "txtArea";
			this.txtArea.Size = new System.Drawing.Size(157, 21);
			this.txtArea.TabIndex = 41;
			// 
			// txtTuNum
			// 
			this.txtTuNum.Location = new System.Drawing.Point(391, 58);
			this.txtTuNum.Name = "txtTuNum";
			this.txtTuNum.Size = new System.Drawing.Size(157, 21);
			this.txtTuNum.TabIndex = 40;
			// 
			// txtTitle
			// 
			this.txtTitle.Location = new System.Drawing.Point(391, 31);
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(157, 21);
			this.txtTitle.TabIndex = 39;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(330, 89);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(59, 12);
			this.label3.TabIndex = 38;
			this.label3.Text = "所在区域:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(330, 61);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(47, 12);
			this.label2.TabIndex = 37;
			this.label2.Text = "图幅号:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(330, 34);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 12);
			this.label1.TabIndex = 36;
			this.label1.Text = "图名:";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.pictureBox1);
			this.groupBox2.Controls.Add(this.txtAdjoin33);
			this.groupBox2.Controls.Add(this.txtAdjoin32);
			this.groupBox2.Controls.Add(this.txtAdjoin31);
			this.groupBox2.Controls.Add(this.txtAdjoin23);
			this.groupBox2.Controls.Add(this.txtAdjoin21);
			this.groupBox2.Controls.Add(this.txtAdjoin13);
			this.groupBox2.Controls.Add(this.txtAdjoin12);
			this.groupBox2.Controls.Add(this.txtAdjoin11);
			this.groupBox2.Location = new System.Drawing.Point(44, 11);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(264, 104);
			this.groupBox2.TabIndex = 35;
			this.groupBox2.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(92, 47);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(80, 21);
			this.pictureBox1.TabIndex = 9;
			this.pictureBox1.TabStop = false;
			// 
			// txtAdjoin33
			// 
			this.txtAdjoin33.Location = new System.Drawing.Point(178, 74);
			this.txtAdjoin33.Multiline = true;
			this.txtAdjoin33.Name = "txtAdjoin33";
			this.txtAdjoin33.Size = new System.Drawing.Size(80, 21);
			this.txtAdjoin33.TabIndex = 8;
			// 
			// txtAdjoin32
			// 
			this.txtAdjoin32.Location = new System.Drawing.Point(92, 74);
			this.txtAdjoin32.Multiline = true;
			this.txtAdjoin32.Name = "txtAdjoin32";
			this.txtAdjoin32.Size = new System.Drawing.Size(80, 21);
			this.txtAdjoin32.TabIndex = 7;
			// 
			// txtAdjoin31
			// 
			this.txtAdjoin31.Location = new System.Drawing.Point(6, 74);
			this.txtAdjoin31.Multiline = true;
			this.txtAdjoin31.Name = "txtAdjoin31";
			this.txtAdjoin31.Size = new System.Drawing.Size(80, 21);
			this.txtAdjoin31.TabIndex = 6;
			// 
			// txtAdjoin23
			// 
			this.txtAdjoin23.Location = new System.Drawing.Point(178, 47);
			this.txtAdjoin23.Multiline = true;
			this.txtAdjoin23.Name = "txtAdjoin23";
			this.txtAdjoin23.Size = new System.Drawing.Size(80, 21);
			this.txtAdjoin23.TabIndex = 5;
			// 
			// txtAdjoin21
			// 
			this.txtAdjoin21.Location = new System.Drawing.Point(6, 47);
			this.txtAdjoin21.Multiline = true;
			this.txtAdjoin21.Name = "txtAdjoin21";
			this.txtAdjoin21.Size = new System.Drawing.Size(80, 21);
			this.txtAdjoin21.TabIndex = 3;
			// 
			// txtAdjoin13
			// 
			this.txtAdjoin13.Location = new System.Drawing.Point(178, 20);
			this.txtAdjoin13.Multiline = true;
			this.txtAdjoin13.Name = "txtAdjoin13";
			this.txtAdjoin13.Size = new System.Drawing.Size(80, 21);
			this.txtAdjoin13.TabIndex = 2;
			// 
			// txtAdjoin12
			// 
			this.txtAdjoin12.Location = new System.Drawing.Point(92, 20);
			this.txtAdjoin12.Multiline = true;
			this.txtAdjoin12.Name = "txtAdjoin12";
			this.txtAdjoin12.Size = new System.Drawing.Size(80, 21);
			this.txtAdjoin12.TabIndex = 1;
			// 
			// txtAdjoin11
			// 
			this.txtAdjoin11.Location = new System.Drawing.Point(6, 20);
			this.txtAdjoin11.Multiline = true;
			this.txtAdjoin11.Name = "txtAdjoin11";
			this.txtAdjoin11.Size = new System.Drawing.Size(80, 21);
			this.txtAdjoin11.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(44, 121);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(701, 164);
			this.groupBox1.TabIndex = 34;
			this.groupBox1.TabStop = false;
			// 
			// ButtonOK
			// 
			this.ButtonOK.Location = new System.Drawing.Point(625, 431);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(75, 23);
			this.ButtonOK.TabIndex = 70;
			this.ButtonOK.Text = "确定";
			this.ButtonOK.UseVisualStyleBackColor = true;
			this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(706, 431);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.ButtonCancel.TabIndex = 71;
			this.ButtonCancel.Text = "取消";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox3.Controls.Add(this.groupBox2);
			this.groupBox3.Controls.Add(this.groupBox1);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.label17);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.TxtElevation);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.label16);
			this.groupBox3.Controls.Add(this.txtTitle);
			this.groupBox3.Controls.Add(this.label15);
			this.groupBox3.Controls.Add(this.txtTuNum);
			this.groupBox3.Controls.Add(this.cmbElevation);
			this.groupBox3.Controls.Add(this.txtArea);
			this.groupBox3.Controls.Add(this.cmbCoord);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.label13);
			this.groupBox3.Controls.Add(this.txtSecret);
			this.groupBox3.Controls.Add(this.label14);
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Controls.Add(this.txtEditYear);
			this.groupBox3.Controls.Add(this.txtUnit);
			this.groupBox3.Controls.Add(this.txtTypeYear);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.textBox10);
			this.groupBox3.Controls.Add(this.txtAnno);
			this.groupBox3.Controls.Add(this.label11);
			this.groupBox3.Controls.Add(this.txtSurYear);
			this.groupBox3.Controls.Add(this.label12);
			this.groupBox3.Controls.Add(this.txtSurMonth);
			this.groupBox3.Controls.Add(this.txtEdition);
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Controls.Add(this.label9);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.label10);
			this.groupBox3.Controls.Add(this.txtDiaoYear);
			this.groupBox3.Controls.Add(this.txtDiaoMonth);
			this.groupBox3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBox3.Location = new System.Drawing.Point(13, 12);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(764, 412);
			this.groupBox3.TabIndex = 72;
			this.groupBox3.TabStop = false;
			// 
			// LayoutInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(789, 466);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LayoutInfo";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "图廓外注记";
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
