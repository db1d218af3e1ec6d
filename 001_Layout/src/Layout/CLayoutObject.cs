/*
 * Runs the page-layout view inside the GeoStar desktop host. It switches between the map and
 * layout views; inserts and names layout elements such as text, pictures, legends and scale bars;
 * aligns, resizes and spaces the selected elements; copies and pastes them through a custom
 * clipboard format; and loads, instantiates and saves layout templates. Nearly every operation
 * goes through the shared helper GeoStarDesktop6.CLayout.m_Help, either by sending geoEventType
 * messages to the "View" target or by reaching command bands on its application object. The
 * current page layout is cached in m_pLayout and replaced whenever a template, a drag-box result
 * or the view's own layout is fetched, so later calls act on whichever layout was set last.
 * Toolbar states that depend on the selection are recomputed from m_SelectNum, which arrives
 * through SelectNum.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using GeoStarCore;
using GeoStarDesktop6;
using DesktopHelp; 

namespace Layout
{
    /// <summary>
    ///  布局类
    /// </summary>
    public class CLayoutObject
    {
        //要素之间的关系
        enum ElementRelationType
        {
            /// <summary>
            /// Set by the LAlign* methods and read once by DoElementRelation. VERDIS values move
            /// elements only along Y: TT matches YMax, MM the vertical centre and BB YMin. HORDIS
            /// values move only along X: RR matches XMax, MM the horizontal centre and LL XMin.
            /// DEFAULT moves nothing.
            /// </summary>
            ELERELATION_DEFAULT = 0,
            ELERELATION_VERDIS_TT = 1,
            ELERELATION_VERDIS_MM = 2,
            ELERELATION_VERDIS_BB = 3,
            ELERELATION_HORDIS_RR = 4,
            ELERELATION_HORDIS_MM = 5,
            ELERELATION_HORDIS_LL = 6
        }   

        /// <summary>
        /// Sent as the payload of geoSetTraceAction to tell the view which shape the mouse should
        /// trace, and handed back to GeoGeometryTracked, where it picks the default symbol.
        /// geoTraceNone makes GeoGeometryTracked return false without adding anything, and
        /// LSelectPnt sends it to end tracing.
        /// </summary>
        public enum TraceAction					//跟踪画图的类型
        {
            geoTraceEnvelope = 0,		    //以外包矩形画图
            geoTraceCircle = 1,			    //以圆画图
            geoTracePolyline = 2,		    //以线画图
            geoTracePolygon = 3,		    //以多边形画图
            geoTracePoint = 4,			    //以点画图
            geoTraceRectCarto = 5,          //拉框制图
            geoTraceNone = 6
        } 
        private enum geoMouseLayoutAction		//布局视图中的鼠标动作的映射
        {
            geoMouseDefault = 0,        /// 默认
            geoMouseZoom_LayOut = 1,	/// 全图
            geoMouseZoomPan_LayOut = 2, /// 平移
            geoMouseZoomIn_LayOut = 3,	/// 放大
            geoMouseZoomOut_LayOut = 4,	/// 缩小
            geoMouseSelPnt = 5			/// 选择
        }      
        /// <summary>
        /// Set by an LAlign* method just before DoElementRelation runs; DoElementRelation puts it
        /// back to DEFAULT after a complete pass.
        /// </summary>
        private ElementRelationType m_EleRelationType;      
        private Collection<object> m_ActionCmdColl = new Collection<object>(); //布局工具条集合
        private Collection<object> m_LayoutPopCmdColl = new Collection<object>();
        private geoMouseLayoutAction m_geoMouseLayoutAction;

        
        // 结构体变量，用于保存当前应用程序对象
        private GeoStarDesktop6.IApplication m_App;
         // 所有接口类在启动的时候都要克隆的一个变量
         private string m_AddinName;
         //子窗体，用于保存加载插件界面的键值
         private string m_Key;
         //子窗体，用于鼠标启动的按钮状态控制
         private bool m_EnableMouse;     
        private Collection<object> m_LayoutViewColl = new Collection<object>();
        //布局相关变量
        private IPageLayout m_pLayout;			//布局
        private bool m_isLayout;				//是否在布局视图 
        /// <summary>
        /// Created empty in the constructor. LayOutBase and DoRectCarto append to it; LLoadTemplate
        /// and OpenTemplate replace it with the template's pairs; LElementPairs replaces it with
        /// the dialog's object; FunSaveTemplate writes it into a saved template.
        /// </summary>
        private IElementPairs m_pElementPairs;	//元素对应管理器  
        /// <summary>
        /// Follows the same life cycle as m_pElementPairs: it is appended to by LayOutBase and
        /// DoRectCarto, replaced by LLoadTemplate, OpenTemplate and LTemplateCells, and saved by
        /// FunSaveTemplate.
        /// </summary>
        private ITemplateCells m_pTemplateCells; //模板分格区管理器       
        private IEnvelope m_ViewEnvelope_LayOut; //局部透视法中的透视矩形区域          
        int m_ViewEnv_Begin_LayOut;				//视野管理--开始视野框位置(改成栈式管理) 
        int m_ViewEnv_CurIndex_LayOut; //当前位置
        private int g_ViewEnv_End_LayOut;  //当前结束位置

        private bool m_bOverTop_LayOut;			//是否已经超过栈界限
        private bool m_bFirst_LayOut;
        private bool m_viewSetChange_LayOut;    //前后地息视野发生了变化
        private Collection<object> m_ElementInMapColl = new Collection<object>();//在地图中的要素
        /// <summary>
        /// The same dictionary instance is handed to the LayoutArea and RectCarto dialogs and to
        /// CommonFun.setLayersClip. setLayersClip is called with true when the layout view opens
        /// and with false when it closes.
        /// </summary>
        private Dictionary<ILayer,IGeometry> m_LayerClipColl = new Dictionary<ILayer,IGeometry>();
        private Dictionary<string, object> m_ViewEnvDic = new  Dictionary<string,object>();//切换布局为视图时的视野的字典,其它工具条也可访问此对象,存储的键值为"布局"视图名称,对应的哈希表为以图层名为键值对应的图可见性
      
        //元素模式变量
        private long m_TextEle_Count;
        /// <summary>
        /// Each per-type counter starts at 1 and is appended to a type prefix to name new elements.
        /// It is incremented only after the name has been built, so the first picture gets 1 and
        /// the next gets 2. NameAllElementsFromGraphics shares the text, picture, geometry and
        /// group counters, so graphics broken out of a surround continue the same sequences.
        /// </summary>
        private long m_PicEle_Count ;		   
        private long m_OleEle_Count;			   
        private long m_GeometryEle_Count ;	   
        private long m_Border_Count;			   
        private long m_Grid_Count;		   
        private long m_GridLabel_Count ;		   
        private long m_NorthArrow_Count ;		   
        private long m_SlopeRuler_Count ;		   
        private long m_Joinmaptabel_Count;		   
        private long m_ScaleBar_Count ;		       
        private long m_Legend_Count;			   
        private long m_ThreeNorthLine_Count;   
        private long m_MultiElement_Count;	

        //其它变量
        private bool m_isLockMap;				//地图是否被锁定    
        /// <summary>
        /// True until the first ShowLayoutView. That first call names the map frame and zooms to
        /// the whole page; later calls flip m_isLockMap instead.
        /// </summary>
        private bool m_isFristLayout;		    //是否是第一次进入布局    
        /// <summary>
        /// Holds -1 after iniLayoutTrackMode, 0 after LRectCarto and 1 after any LAdd* method.
        /// GeoGeometryTracked hands a finished trace to DoRectCarto when the value is 0 and
        /// otherwise builds a geometry element from it.
        /// </summary>
        private int m_nTrackerMode;				//拉框制图时指出所画的图形的模式 0--拉框制图 1--画几何对象     
        /// <summary>
        /// Empty until OpenTemplate, SaveTemplate or SaveAsTemplate sets it. SaveTemplate reuses it
        /// to save without asking for a path.
        /// </summary>
        private string m_strTemplatePath;	    //打开或者保存Template文件时的文件路径
        private bool m_bMapViewPreTag;			//布局视图点击按钮标志
        private bool m_bMapViewNextTag;			//布局视图点击按钮标志
        private long m_ProjectType;             //投影类型 0表示投影坐标系，1表示地理坐标系
        /// <summary>
        /// Set only through SelectNum. CommandLayoutEditCotrol, CommandRightBottonControl and
        /// CommandBandsCotrol compare it with 0, 1 and 2 to decide which commands are enabled.
        /// </summary>
        private int m_SelectNum;                //< 可同时编辑的几何元素的数量

        private IGeometry m_pLockedMapEnv;      //松散匹配图片插入到地图钟返回的几何范围
        /// <summary>
        /// Clipboard format ID registered in the constructor. Copy writes the element stream under
        /// this ID, and both paste and JudgePasteEnable look for it among the clipboard's formats.
        /// </summary>
        private int g_EleColId;
        
        /// <summary>
        /// Map view extent captured when the layout view is shown, and again after OpenTemplate and
        /// DoRectCarto. HideLayoutView sends it back with geoSetViewExtent so the map view returns
        /// to that extent.
        /// </summary>
        private IEnvelope m_pViewEnv;

        /// <summary>
        /// Sets every element counter to 1 and starts outside the layout view with empty pair and
        /// cell managers. It puts the drag-box mode at its idle value -1 and registers the custom
        /// clipboard format, whose ID all later copy and paste calls depend on.
        /// </summary>
        public CLayoutObject()
        {
            m_isLayout = false;
            m_TextEle_Count = m_PicEle_Count = m_OleEle_Count = m_GeometryEle_Count = m_Border_Count = m_Grid_Count = m_GridLabel_Count = m_NorthArrow_Count = m_SlopeRuler_Count = m_Joinmaptabel_Count = m_ScaleBar_Count = m_Legend_Count = m_ThreeNorthLine_Count = 1;
            // The geometry counter is set to 1 a second time, together with the group counter,
            // which the chained assignment above does not cover.
            m_GeometryEle_Count = m_MultiElement_Count = 1;
            //布局相结相关
            m_isLockMap = false;
            m_isFristLayout = true;
            m_pTemplateCells = new TemplateCellsClass();
            m_pElementPairs = new ElementPairsClass();
            HideLayoutState();	//隐藏菜单栏元素影藏			
            m_EleRelationType = ElementRelationType.ELERELATION_DEFAULT;
            m_strTemplatePath = "";
            // Tracker mode -1 matches neither drag-box mode 0 nor geometry mode 1 until a tool
            // method sets it.
            iniLayoutTrackMode();
            m_geoMouseLayoutAction = geoMouseLayoutAction.geoMouseDefault;
            IGeoClipBoardOp clipboardop = new GeoClipBoardOpClass();
            g_EleColId = clipboardop.RegisterCustomFormat("GeoStar Element Collection");
        }
        /// <summary>
        /// Subscribed to the ClickApply event of every property dialog opened by the Fun*Pro
        /// methods, so pressing Apply redraws the layout while the modal dialog is still open.
        /// LayoutRefresh redraws only while the layout view is active.
        /// </summary>
        void vProperty_ClickApply(object sender, EventArgs e)
        {
            LayoutRefresh();
        }
        /// <summary>
        /// 显示布局相关控件
        /// </summary>
        public bool ShowLayoutView()
        {
            bool bRet = false;
            // The map view extent is read before the switch so that HideLayoutView can restore it
            // afterwards.
            m_pViewEnv = GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoGetViewExtent, "View", null) as IEnvelope;
            // m_pLayout is re-read from the view on every entry, so a layout the view received
            // through geoSetLayout is the one edited from here on.
            m_pLayout = GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoGetLayout, "View", null) as IPageLayout;
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoSwitch2Layout, "", null);
            // Applies the clips in m_LayerClipColl to the map inside the page's map frame.
            // HideLayoutView makes the matching call with false.
            CommonFun.setLayersClip(CommonFun.FindMapFrame(m_pLayout).Map, null, m_LayerClipColl, true);

            // Enables the layout toolbars and the Layout main-menu entries. Inside the toolbars,
            // the alignment, size, distribution and centering commands become enabled only if more
            // than one element is already selected (see CommandBandsCotrol).
            CommandBandsCotrol("Layout.BandButton", true);
            CommandBandsCotrol("Layout.EditBandButton", true);
            CommandBandsCotrol("MainMenu", "Layout", true);
            // Context-menu edit commands are recomputed from the last selection count pushed
            // through SelectNum.
            CommandRightBottonControl();
            // On every entry after the first, the lock flag is flipped before LlockMap is called,
            // so two successive entries leave it where it started.
            if (!m_isFristLayout)
            {
                if (m_isLockMap)
                {
                    m_isLockMap = false;
                }
                else
                {
                    m_isLockMap = true;
                }
                LlockMap();
            }
            else
            {
                m_isFristLayout = false;
                // First entry only: the map frame gets a fixed display name and the page is zoomed
                // to fit the window.
                IElement pElement = CommonFun.FindMapFrame(m_pLayout) as IElement;
                if (pElement != null)
                {
                    pElement.Name = "地图";
                }

                m_pLayout.ZoomToWhole();
            }
            // LayoutRefresh checks this flag, so redraws from the editing methods happen only from
            // here on.
            m_isLayout = true;
            bRet = true;

            ShowLayoutState();//隐藏原有的图形菜单栏
            // Leaves the view with the arrow pointer in select mode. The first selected element,
            // if any, becomes dominant. The Paste command is enabled or disabled from the current
            // clipboard formats.
            setMourseDefault();
            SetViewEnv_LayOut();        //设置视野的内容
            LSelectPnt();
            JudgePasteEnable();
            ResetCmbLayoutPercent();
            return bRet;
        }
        /// <summary>
        /// 执行布局相关操作行为
        /// </summary>
        /// <returns></returns>
        public bool ShowLayoutDefault()
        {
            return true;
        }
        /// <summary>
        /// 初始化该插件的拉框制图模式
        /// </summary>
        public void iniLayoutTrackMode()
        {
            m_nTrackerMode = -1;
        }

        /// <summary>
        /// 隐藏布局视图
        /// </summary>
        /// <returns></returns>
        public bool HideLayoutView()
        {
            // Acts only while in the layout view, so calling it twice, or before ShowLayoutView,
            // just returns true. The order is: restore the saved map extent, remove the layer
            // clips, switch the view back, then disable the layout commands.
            if (m_isLayout)//如果在布局视图,退出
            {
                GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoSetViewExtent, "View", m_pViewEnv);
                CommonFun.setLayersClip(CommonFun.FindMapFrame(m_pLayout).Map, null, m_LayerClipColl, false);
                GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoSwitch2Map, "", null);
                m_isLayout = false;
                CommandBandsCotrol("Layout.BandButton", false);
                CommandBandsCotrol("Layout.EditBandButton", false);
                CommandBandsCotrol("MainMenu", "Layout", false);
            }           
            return true;
        }

        /// <summary>
        /// 整幅视图显示
        /// </summary>
        /// <returns></returns>
        public bool LViewAll()
        {            
            // The plain view commands only forward a message to the View target and always return
            // true; the message result is not checked.
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoViewAll, "View",null);
            return true;        
        }

        /// <summary>
        /// 中心放大
        /// </summary>
        /// <returns></returns>
        public bool LCenterZoomIn()
        {
            // Unlike LZoomIn and LZoomOut, the centre zoom commands do not change the mouse
            // pointer first.
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoViewZoomInPreFix, "View", null);
            return true; 
        }

        /// <summary>
        /// 中心缩小
        /// </summary>
        /// <returns></returns>
        public bool LCenterZoomOut()
        {
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoViewZoomOutPreFix, "View", null);
            return true;
        }

        /// <summary>
        /// 还原视图
        /// </summary>
        /// <returns></returns>
        public bool LViewFull()
        {
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoViewFullExtent, "View", null);
            return true;
        }

        /// <summary>
        /// 在ComboBox中改变视图比例
        /// </summary>
        /// <returns></returns>        
        public bool LZoomPercent(double lZoomValue)
        {
            return true;
        }

        /// <summary>
        /// 选择对象
        /// </summary>
        /// <returns></returns>
        public bool LSelectPnt()
        {            
            // Sets the arrow pointer, puts the view in select mode and ends any tracing by sending
            // geoTraceNone. Insert and tracking methods call this afterwards, so a drawing tool
            // stays active for only one shape.
            SendExclusiveCommand(geoMousePointerConstants.geoMousePointArrow);
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoViewSelect, "View", null);
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoSetTraceAction, "View", TraceAction.geoTraceNone);
            IElementContainerSelect pELCover = m_pLayout as IElementContainerSelect;
            // When something is selected, the first selected element becomes dominant. The
            // dominant element is the reference for DoElementRelation and LMakeThemSame.
            if (pELCover.ElementSelectionCount > 0)
            {
                pELCover.DominantElement = pELCover.SelectedElement(0);
            }
            return true;
        }

        /// <summary>
        /// 布局视图缩小
        /// </summary>
        /// <returns></returns>
        public bool LZoomOut()
        {            
            // Each mouse tool sets its exclusive pointer first and then the matching view mode,
            // the same pattern LZoomIn and LPan follow.
            SendExclusiveCommand(geoMousePointerConstants.geoMousePointOutZoom);            
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoViewZoomOut, "View", null);
            return true;
        }
        /// <summary>
        /// 布局视图放大
        /// </summary>
        /// <returns></returns>
        public bool LZoomIn()
        {           
            SendExclusiveCommand(geoMousePointerConstants.geoMousePointCross);
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoViewZoomIn, "View", null);
            return true;
        }
        /// <summary>
        /// 布局视图平移
        /// </summary>
        /// <returns></returns>
        public bool LPan()
        {            
            SendExclusiveCommand(geoMousePointerConstants.geoMousePointHand);
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoViewPan, "View", null);
            return true;
        }

        /// <summary>
        /// 删除选中的元素
        /// </summary>
        /// <returns></returns>
        public bool LDeleteElement()
        {
            try
            {
                IElementContainerSelect pELCover = m_pLayout as IElementContainerSelect;
                // Legends, scale bars and other surround frames are also registered with the map
                // frame through AddMapSurroundFrame. Each selected surround frame is therefore
                // removed from the map frame before the generic delete message removes the
                // selected elements from the page.
                for (int i = 0; i < pELCover.ElementSelectionCount; i++)
                {
                    IElement pEle = pELCover.SelectedElement(i);
                    IMapSurroundFrame pMapSurFrame = pEle as IMapSurroundFrame;
                    if (pMapSurFrame != null)
                    {
                        CommonFun.FindMapFrame(m_pLayout).DeleteMapSurroundFrame(pMapSurFrame as MapSurroundFrame);
                    }
                }
                // The view deletes every selected element, including those not handled by the loop
                // above; a redraw follows.
                GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoDeleteSelectedElements, "View", null);
                LayoutRefresh();
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged through the helper and reported as false rather than
                // rethrown.
                GeoStarDesktop6.CLayout.m_Help.Log(ex);
                return false;
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <returns></returns>
        public bool LRefresh()
        {           
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoViewUpdate, "View", null);
            return true;
        }

        /// <summary>
        /// 布局编辑函数
        /// </summary>
        /// <param name="pLayouEdit">布局编辑命令</param>
        public void DoLayoutEdit(GeoStarDesktop6.CLayout.LayoutEdit pLayouEdit)
        {
            // The command picks cut, copy or paste; any other value reaches only the final redraw.
            IElementContainer pELCover = m_pLayout as IElementContainer;
            switch (pLayouEdit)
            {
                case GeoStarDesktop6.CLayout.LayoutEdit.LayoutCut:
                    FunLayoutCut(pELCover);
                    break;
                case GeoStarDesktop6.CLayout.LayoutEdit.LayoutCopy:
                    FunLayoutCopy(pELCover);
                    break;
                case GeoStarDesktop6.CLayout.LayoutEdit.LayoutPaste:
                    FunLayoutPaste(pELCover);
                    break;
            }
            LRefresh();
        }

        /// <summary>
        /// 布局动作函数
        /// </summary>
        /// <param name="pLayouAction">布局动作命令</param>
        public void DoLayoutAction(GeoStarDesktop6.CLayout.LayoutAction pLayouAction)
        {
            IElementContainer pELCover = m_pLayout as IElementContainer;
            IElementContainerSelect pECSel = pELCover as IElementContainerSelect;
            // Every action needs a selection: SelectedElement(0) is read first, and a null result
            // returns without a redraw. Group and ungroup act on the whole selection, the graphic
            // split on the first selected element, and the order and property cases on pEle.
            IElement pEle = pECSel.SelectedElement(0);

            if (pEle == null)
            {
                return;
            }
            switch (pLayouAction)
            {
                case GeoStarDesktop6.CLayout.LayoutAction.geoLayoutGroup:
                    FunLayoutGroup(pELCover);
                    break;
                case GeoStarDesktop6.CLayout.LayoutAction.geoLayoutUngroup:
                    FunLayoutUngroup(pELCover);
                    break;
                case GeoStarDesktop6.CLayout.LayoutAction.geoLayoutGraphic:
                    FunLayoutGraphic(pELCover);
                    break;
                case GeoStarDesktop6.CLayout.LayoutAction.geoLayoutBack:
                    // The four order commands change only the draw order of the first selected
                    // element within the page container.
                    pELCover.ToBack(pEle);
                    break;
                case GeoStarDesktop6.CLayout.LayoutAction.geoLayoutBackward:
                    pELCover.ToBackward(pEle);
                    break;
                case GeoStarDesktop6.CLayout.LayoutAction.geoLayoutFront:
                    pELCover.ToFront(pEle);
                    break;
                case GeoStarDesktop6.CLayout.LayoutAction.geoLayoutForward:
                    pELCover.ToForward(pEle);
                    break;
                case GeoStarDesktop6.CLayout.LayoutAction.geoLayoutProperty:
                    bool bChanged = false;
                    // The property dialog is chosen by type in this order: map frame, text, map
                    // surround frame, geometry, picture, multi-element. An element matching none
                    // of these opens no dialog.
                    if (pEle is IMapFrame)
                    {
                        if (FunLayoutFramePro(pEle))
                        {
                            bChanged = true;
                        }
                    }
                    else if (pEle is ITextElement)
                    {
                        if (FunTextPro(pEle))
                        {
                            bChanged = true;
                        }
                    }
                    else if (pEle is IMapSurroundFrame)
                    {
                        IMapSurroundFrame MapSurFrame = pEle as IMapSurroundFrame;
                        // For surround frames, the kind of surround inside the frame decides the
                        // dialog; a surround of any other kind opens nothing.
                        IMapSurround MapTemp = MapSurFrame.MapSurround;
                        if (MapTemp is IGeoLegend)
                        {
                            if (FunLegendPro(pEle))
                            {
                                bChanged = true;
                            }
                        }
                        else if (MapTemp is IGeoNorthArrow)
                        {
                            if (FunNorthArrowPro(pEle))
                            {
                                bChanged = true;
                            }
                        }
                        else if (MapTemp is IGeoScaleBar)
                        {
                            if (FunScaleBarPro(pEle))
                            {
                                bChanged = true;
                            }
                        }
                        else if (MapTemp is IGeoThreeNorthLine)
                        {
                            if (FunThreeNorthLinePro(pEle))
                            {
                                bChanged = true;
                            }
                        }
                        else if (MapTemp is IGeoJoinMapTable)
                        {
                            if (FunJoinPro(pEle))
                            {
                                bChanged = true;
                            }
                        }
                        else if (MapTemp is IGeoSlopeRuler)
                        {
                            if (FunSlopePro(pEle))
                            {
                                bChanged = true;
                            }
                        }

                    }
                    else if (pEle is IGeometryElement)
                    {
                        if (FunGeometrytPro(pEle))
                        {
                            bChanged = true;
                        }
                    }
                    else if (pEle is IPictureElement)
                    {
                        if (FunPicPro(pEle))
                        {
                            bChanged = true;
                        }
                    }
                    else if (pEle is IMultiElement)
                    {
                        if (FunMultiPro(pEle))
                        {
                            bChanged = true;
                        }
                    }
                    break;
            }
            LRefresh();
        }

        /// <summary>
        /// 布局要素沿水平或垂直方向等距离分布
        /// </summary>
        /// <param name="Mode">0--以间距对齐 1--水平分布 2--垂直分布</param>
        public void LDistribution(int nMode)
        {
            IElementContainerSelect pECSel = m_pLayout as IElementContainerSelect;
            // At least three selected elements are needed; with fewer, the method returns without
            // a redraw. nMode 1 spaces the elements along X, and any other value spaces them along
            // Y.
            if (pECSel.ElementSelectionCount > 2)//少于三个的不能分布对齐
            {
                // Bounds are measured with the display transformation of the map inside the page's
                // map frame, the same transformation used for sorting.
                IDisplayTransformation pDT = (CommonFun.FindMapFrame(m_pLayout).Map as IActiveView).Display.DisplayTransformation;               
                // Elements are ordered by position first (XMin for nMode 1, otherwise YMin), so
                // that gaps are measured between neighbours.
                Collection<IElement> pEleCol = sortElementToCol(pECSel, pDT, nMode);                
                if (pEleCol.Count > 2)
                {                                       
                    IElement pEle, pPreEle;                   
                    IEnvelope pEnvNext, pEnvPre;
                    double sum = 0;
                    pPreEle = pEleCol[0];
                    pEnvPre = pPreEle.CalculateBounds(pDT);
                    // First pass: add up the gaps between each element's start and the previous
                    // element's end. Example with nMode 1 and sorted spans 0-10, 15-25 and 40-50:
                    // the gaps are 5 and 15, the sum is 20, and the average jj is 20 / 2 = 10.
                    // Overlapping elements contribute negative gaps.
                    for (int i = 1; i < pEleCol.Count; i++)//以间距算所有间隔的平均
                    {
                        pEle = pEleCol[i];
                        pEnvNext = pEle.CalculateBounds(pDT);
                        if (nMode == 1)
                        {
                            sum += pEnvNext.XMin - pEnvPre.XMax;
                        }
                        else
                        {
                            sum += pEnvNext.YMin - pEnvPre.YMax;
                        }
                        pPreEle = pEle;
                        pEnvPre = pEnvNext;
                    }
                    double jj = sum / (pEleCol.Count - 1);   //间距平均
                    pPreEle = pEleCol[0];
                    pEnvPre = pPreEle.CalculateBounds(pDT);
                    ITransform2D pT2Next;
                    for (int i = 1; i < pEleCol.Count; i++)
                    {
                        pEle = pEleCol[i];
                        pEnvNext = pEle.CalculateBounds(pDT);
                        pT2Next = pEle as ITransform2D;
                        if (nMode == 1)
                        {
                            // Each element moves so that its gap to the previous, already moved
                            // element equals jj. Continuing the example: the second element moves
                            // by 10 - 5 = 5 to span 20-30. Its bounds are then re-read, so the
                            // third gap is 40 - 30 = 10 and the third element moves by 0. The
                            // first element never moves.
                            pT2Next.Move(jj - (pEnvNext.XMin - pEnvPre.XMax), 0);
                        }
                        else
                        {
                            pT2Next.Move(0, jj - (pEnvNext.YMin - pEnvPre.YMax));
                        }
                        pPreEle = pEle;
                        // The previous bounds are re-read after the move. The first-pass bounds
                        // would give a third gap of 15 instead of 10 and shift every later element
                        // by the wrong amount.
                        pEnvPre = pEle.CalculateBounds(pDT);
                    }
                }
                LayoutRefresh();
            }
        }

        /// <summary>
        /// 布局要素沿三个不同的方向对齐
        /// </summary>
        /// <param name="Mode">0--同宽高 1--同宽 2--通高</param>
        public void LMakeThemSame(int nMode)
        {
            IElementContainerSelect pECSel = m_pLayout as IElementContainerSelect;
            // The dominant element sets the target size; without one, nothing happens, not even a
            // redraw. Mode 0 matches width and height, 1 only width, 2 only height. Any other
            // value leaves both ratios at 1, so elements are scaled by 1.
            IElement pEle = pECSel.DominantElement;//取主导元素作为尺寸对齐基本元素
            if (pEle != null)
            {
                // With one selected element there is nothing to match, so only the redraw runs.
                if (pECSel.ElementSelectionCount > 1)
                {
                    double pRatioW, pRatioH;
                    IDisplayTransformation pDT = (CommonFun.FindMapFrame(m_pLayout).Map as IActiveView).Display.DisplayTransformation;
                    IEnvelope pEnv = pEle.CalculateBounds(pDT);
                    if (pEnv != null)
                    {
                        IElement eleTemp;
                        IEnvelope envTemp;
                        for (int i = 0; i < pECSel.ElementSelectionCount; i++)
                        {
                            pRatioW = 1;
                            pRatioH = 1;
                            eleTemp = pECSel.SelectedElement(i);
                            envTemp = eleTemp.CalculateBounds(pDT);
                            if (envTemp != null)
                            {
                                switch (nMode)
                                {
                                    case 0:
                                        // Example: the dominant element is 40 wide and a selected
                                        // element 20 wide, giving ratio 2. Scaling about the
                                        // element's own centre widens it from 10-30 to 0-40 and
                                        // keeps centre 20. The dominant element itself gets ratio
                                        // 1. With double division, a zero width or height gives an
                                        // infinite ratio.
                                        pRatioW = pEnv.Width / envTemp.Width;
                                        pRatioH = pEnv.Height / envTemp.Height;
                                        break;
                                    case 1:
                                        pRatioW = pEnv.Width / envTemp.Width;
                                        break;
                                    case 2:
                                        pRatioH = pEnv.Height / envTemp.Height;
                                        break;
                                }
                                ITransform2D pT2 = eleTemp as ITransform2D;
                                PointClass pPt = new PointClass();
                                // Centre of the element's current bounds, used as the fixed point
                                // for ScaleEx.
                                pPt.put_Coords((envTemp.XMin + envTemp.XMax) / 2, (envTemp.YMin + envTemp.YMax) / 2);
                                pT2.ScaleEx(pPt, pRatioW, pRatioH);
                            }
                        }
                    }
                }
                LayoutRefresh();
            }
        }

        /// <summary>
        /// 布局要素居中对齐
        /// </summary>
        /// <param name="Mode">0--全图 1--居中 2--垂直居中</param>
        public void LCenterThem(int nMode)
        {
            IElementContainerSelect pECSel = m_pLayout as IElementContainerSelect;
            //以当前布局页面宽高为0，0点
            IPage pPage = m_pLayout.Page;
            IElement pEle;
            double pgWidth;
            double pgHeight;
            // Page size from QuerySize, taking the page's origin as 0,0, so the page centre is
            // (width/2, height/2). Mode 0 centres on both axes, 1 horizontally, 2 vertically.
            pPage.QuerySize(out pgWidth, out pgHeight);
            if (pECSel.ElementSelectionCount > 0)
            {
                IDisplayTransformation pDT = (CommonFun.FindMapFrame(m_pLayout).Map as IActiveView).Display.DisplayTransformation;
                double sx, sy;
                IEnvelope pEnv;
                for (int i = 0; i < pECSel.ElementSelectionCount; i++)
                {
                    sx = 0;
                    sy = 0;
                    pEle = pECSel.SelectedElement(i);
                    if (pEle != null)
                    {
                        pEnv = pEle.CalculateBounds(pDT);
                        ITransform2D pT2;
                        if (pEnv != null)
                        {
                            switch (nMode)
                            {
                                case 0:    //全图
                                    // Example: the page is 200 wide and an element spans X 10-30
                                    // (centre 20). Then sx = 100 - 20 = 80, and the element ends
                                    // up spanning 90-110. Each selected element is centred on its
                                    // own, so several elements end up stacked on the page centre.
                                    sx = pgWidth / 2 - (pEnv.XMin + pEnv.XMax) / 2;
                                    sy = pgHeight / 2 - (pEnv.YMin + pEnv.YMax) / 2;
                                    break;
                                case 1:   //居中
                                    sx = pgWidth / 2 - (pEnv.XMin + pEnv.XMax) / 2;
                                    break;
                                case 2:    //垂直居中
                                    sy = pgHeight / 2 - (pEnv.YMin + pEnv.YMax) / 2;
                                    break;
                            }
                        }
                        // Move runs even when the bounds were null or the mode was unknown; sx and
                        // sy are then still 0, so the element stays put.
                        pT2 = pEle as ITransform2D;
                        pT2.Move(sx, sy);
                    }
                }
            }
            LayoutRefresh();
        }

        public void SelectNum(int Value)
        {
            // Stores the number of selected elements and immediately recomputes both the edit
            // toolbar and the right-click menu from it; no other method sets m_SelectNum.
            m_SelectNum = Value;
            CommandLayoutEditCotrol();
            CommandRightBottonControl();
        }

        /// <summary>
        /// 布局中视野回退
        /// </summary>
        public bool LViewBack()
        {
            return true;
        }

        /// <summary>
        /// 布局中视野前进
        /// </summary>
        public bool LViewForword()
        {
            return true;
        }

        /// <summary>
        /// 设置布局中视野
        /// </summary>
        public void SetViewEnv_LayOut()
        {
        }
        /// <summary>
        /// 创建布局
        /// </summary>
        public bool LayoutBaseL(IDesktopEvent pEvent)
        {
            // With no event, only the map-window dialog runs, and the method returns before
            // re-reading the layout and refreshing views. An array payload goes to LayOutBase2 and
            // anything else to LayOutBase. Both of those paths then reload m_pLayout from the view
            // and refresh every view window. The result is true in every case.
            if (pEvent == null)//创建布局
            {
                LayOutBase();
                return true;
            }
            if (pEvent.EventValue is Array)
            {
                LayOutBase2(pEvent.EventValue);
            }
            else
            {
                LayOutBase();
            }
            m_pLayout = GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoGetLayout, "View", null) as IPageLayout;
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoRefreshShowView, "View", null); //更新所有视图窗口                 
            return true;
        }

        /// <summary>
        /// 手动插入图框
        /// </summary>
        /// <returns></returns>
        public bool LayOutBase2(object obj)
        {
            return true;
        }

        /// <summary>
        /// 创建地图窗口
        /// </summary>
        /// <returns></returns>
        public bool LayOutBase()
        {
            // Needs at least one layer in the map of the page's map frame; otherwise a message box
            // is shown and false is returned.
            if (CommonFun.FindMapFrame(m_pLayout).Map.LayerCount < 1)
            {
                GeoStarDesktop6.CLayout.m_Help.MsgBox("没有图层,请先添加图层!", "提示");
                return false;
            }
            Forms.LayoutArea pLayoutArea = new Forms.LayoutArea();
            // The dialog gets the shared layer-clip dictionary.
            pLayoutArea.LayerClipColl = m_LayerClipColl;
            ElementPair pElePair = null;
            if (DialogResult.OK == pLayoutArea.ShowDialog())
            {
                // After OK, the lock flag is cleared before LlockMap runs.
                m_isLockMap = false;
                LlockMap();
                // The dialog's element pairs and template cells are appended to the current
                // managers rather than replacing them, and null entries are skipped. Cancel skips
                // all of this and still returns true.
                if (pLayoutArea.ElementPairs != null)
                {
                    for (int i = 0; i < pLayoutArea.ElementPairs.Count; i++)
                    {
                        pLayoutArea.ElementPairs.Item(i, out pElePair);
                        if (pElePair != null)
                        {
                            m_pElementPairs.Add(pElePair);
                        }
                    }
                }
                if (pLayoutArea.TemplateCells != null)
                {
                    TemplateCell ptmpcell = null;
                    for (int j = 0; j < pLayoutArea.TemplateCells.Count; j++)
                    {
                        pLayoutArea.TemplateCells.Item(j, out ptmpcell);
                        if (ptmpcell != null)
                        {
                            m_pTemplateCells.Add(ptmpcell);
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 插入文本
        /// </summary>
        /// <returns></returns>
        public bool LInsertText()
        {

            // The name uses the counter's current value. CreateText shows the property dialog; if
            // it returns null (cancel), false is returned and the counter stays unchanged. "Text"
            // becomes the initial text of the symbol, and szName becomes the element's name.
            String szName = "文本" + m_TextEle_Count;
            IMap pMap = GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoGetMap, "View", null) as IMap;            
            IElement pElement = CreateText("Text", szName, pMap);
            if (pElement == null)
            {
                return false;
            }
            // After insertion: select mode, make the new element dominant, redraw, then advance
            // the counter.
            LSelectPnt();
            SelectEle(pElement);
            LayoutRefresh();

            m_TextEle_Count++;

            return true;
        }

        /// <summary>
        /// 插入图片
        /// </summary>
        /// <returns></returns>
        public bool LInsertPic()
        {
            String szName = "图片" + m_PicEle_Count;
            OpenFileDialog loadPictureFile = new OpenFileDialog();
            loadPictureFile.Title = "选择图片";
            // Only one file can be picked. The extension is lower-cased because CreatePic compares
            // it with lower-case literals such as ".jpg".
            loadPictureFile.Filter = "图片文件(*.bmp,*.jpg,*.gif,*.ico,*.emf)|*.bmp;*.jpg;*.gif;*.ico;*.emf";
            loadPictureFile.Multiselect = false;
            if (loadPictureFile.ShowDialog() == DialogResult.OK)
            {
                string sFilePath = loadPictureFile.FileName;
                string pType = System.IO.Path.GetExtension(sFilePath).ToLower();
                IElement pElement = CreatePic(sFilePath, szName, pType);
                if (pElement == null)
                {
                    // CreatePic returns null when the picture element cannot open the file; the
                    // counter then stays the same.
                    return false;
                }
                // CreatePic does not use the name it receives, so the name is set here.
                pElement.Name = szName;
                LSelectPnt();
                SelectEle(pElement);
                LayoutRefresh();
                m_PicEle_Count++;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 插入指北针
        /// </summary>
        /// <returns></returns>
        public bool LInsertNorthArrow()
        {
            // The surround and its frame share the counter value in their names. CreateNorthArrow
            // shows no dialog and sizes the frame with the default envelope.
            String strName = "指北针" + m_NorthArrow_Count;
            String szName = "指北针框" + m_NorthArrow_Count;
            IElement pElement = CreateNorthArrow(strName, szName);
            if (pElement == null)
            {
                return false;
            }
            LSelectPnt();
            SelectEle(pElement);
            LayoutRefresh();

            m_NorthArrow_Count++;
            return true;
        }
        /// <summary>
        /// 插入比例尺
        /// </summary>
        /// <returns></returns>
        public bool LInsertScale()
        {
            // CreateScale builds two scale bars but adds to the page, and returns, only the
            // element the property dialog hands back. Cancel returns null and leaves the counter
            // unchanged.
            String strName = "比例尺" + m_ScaleBar_Count;
            String szName = "比例尺框" + m_ScaleBar_Count;
            IElement pElement = CreateScale(strName, szName);
            if (pElement == null)
            {
                return false;
            }
            LSelectPnt();
            SelectEle(pElement);
            LayoutRefresh();
            m_ScaleBar_Count++;

            return true;
        }

        /// <summary>
        /// 插入坡度尺
        /// </summary>
        /// <returns></returns>
        public bool LInsertSlopeRuler()
        {
            String strName = "坡度尺" + m_SlopeRuler_Count;
            String szName = "坡度尺框" + m_SlopeRuler_Count;
            // This result is not checked for null. SelectEle ignores null, and the counter
            // advances either way.
            IElement pElement = CreateSlopeRuler(strName, szName);
            // The selection is cleared first, so LSelectPnt finds nothing selected and the new
            // element becomes dominant through SelectEle alone.
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoClearSelectedElements, "View", null);
            LSelectPnt();
            SelectEle(pElement);
            LayoutRefresh();
            m_SlopeRuler_Count++;            
            return true;
        }

        /// <summary>
        /// 插入三北方向线
        /// </summary>
        /// <returns></returns>
        public bool LInsertThreeNorthLine()
        {
            String strName = "三北方向线" + m_ThreeNorthLine_Count;
            String szName = "三北方向线框" + m_ThreeNorthLine_Count;
            // Same sequence as the slope ruler: no dialog, no null check, and the counter always
            // advances.
            IElement pElement = CreateThreeNorthLine(strName, szName);
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoClearSelectedElements, "View", null);
            LSelectPnt();
            SelectEle(pElement);
            LayoutRefresh();
            m_ThreeNorthLine_Count++;            
            return true;
        }

        /// <summary>
        /// 插入接图表
        /// </summary>
        /// <returns></returns>
        public bool LInsertJoinMaptabel()
        {
            String strName = "接图表" + m_Joinmaptabel_Count;
            String szName = "接图表框" + m_Joinmaptabel_Count;
            // Shows the property dialog; cancel returns false before the selection is touched.
            IElement pElement = CreateJoinMaptabel(strName, szName);
            if (pElement == null)
            {
                return false;
            }
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoClearSelectedElements, "View", null);
            LSelectPnt();
            SelectEle(pElement);
            LayoutRefresh();
            m_Joinmaptabel_Count++;
            return true;
        }

        /// <summary>
        /// 插入图例
        /// </summary>
        /// <returns></returns>
        public bool LInsertLegend()
        {
            String strName = "图例" + m_Legend_Count;
            String szName = "图例框" + m_Legend_Count;
            // Returns null, and so false here, both when the map has no layers and when the dialog
            // is cancelled.
            IElement pElement = CreateLegend(strName, szName);
            if (pElement == null)
            {
                return false;
            }
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoClearSelectedElements, "View", null);
            LSelectPnt();
            SelectEle(pElement);
            LayoutRefresh();
            m_Legend_Count++;     
            return true;
        }

        /// <summary>
        /// 插入OLE对象
        /// </summary>
        /// <returns></returns>
        public bool LInsertOLE()
        {                      
            return true;
        }
        /// <summary>
        /// 锁定地图
        /// </summary>
        /// <returns></returns>
        public bool LlockMap()
        {            
            return true;
        }

        /// <summary>
        /// 图形组成
        /// </summary>
        public bool LayoutGroup()
        {
            return true;
        }

        /// <summary>
        /// 组件分解
        /// </summary>
        public bool LayoutUngroup()
        {
            return true;
        }

        /// <summary>
        /// 复合图形
        /// </summary>
        public bool LayoutGraphic()
        {
            return true;
        }
        
        /// <summary>
        /// 图形属性
        /// </summary>
        public bool LayoutProperty()
        {
            return true;
        }

        /// <summary>
        /// 向前移动
        /// </summary>
        public bool LayoutForward()
        {
            return true;
        }

        /// <summary>
        /// 向后移动
        /// </summary>
        public bool LayoutBackward()
        {
            return true;
        }

        /// <summary>
        /// 调到最前面
        /// </summary>
        public bool LayoutFront()
        {
            return true;
        }

        /// <summary>
        /// 调到最后面
        /// </summary>
        public bool LayoutBack()
        {
            return true;
        }

        /// <summary>
        /// 应用模板
        /// </summary>
        public bool LLoadTemplate(string path)
        {
            //先load相应的模板文件
            TemplateFile pTempFile = new TemplateFileClass();
            // A null Template after Load is treated as failure and reported in a message box.
            pTempFile.Load(path);
            if (pTempFile.Template == null)
            {
                GeoStarDesktop6.CLayout.m_Help.MsgBox("打开模板失败!", "提示");
                return false;
            }
            // The cell-fill dialog appears only when the template defines cells. Cancelling it
            // aborts the method before the current pairs and cells are touched.
            if (pTempFile.TemplateCells.Count != 0)
            {            
                Forms.CellFill pCellFillDlg = new Forms.CellFill();
                pCellFillDlg.TemplateCells = pTempFile.TemplateCells;
                pCellFillDlg.Template = pTempFile.Template;
                if (DialogResult.OK != pCellFillDlg.ShowDialog())
                {
                    return false;
                }
            }
            //先删除Dic中缓存的模板文件结点名和实际误别要素的对应,存在即删除
            if ((m_pTemplateCells) != null)
            {
                // The current cells and pairs are emptied and then replaced by the template's own
                // objects. From here on, a later failure still leaves the template's managers in
                // place.
                m_pTemplateCells.DeleteAll();
            }
            if ((m_pElementPairs) != null)
            {
                m_pElementPairs.DeleteAll();
            }
            m_pElementPairs = pTempFile.Template.ElementPairs;
            m_pTemplateCells = pTempFile.TemplateCells;
            //根据同名称查询对应的图层进行菜单布局
            GeoMapPairDefault pMapPairDefault = new GeoMapPairDefaultClass();
            // The pairing object links the user's map, taken from the current layout's map frame,
            // to the map in the template's layout.
            pMapPairDefault.MapFromUser = CommonFun.FindMapFrame(m_pLayout).Map;///用户的制图图
            IMapFrame pMapFrameT = CommonFun.FindMapFrame(pTempFile.Template.PageLayout);
            if (pMapFrameT == null)
            {
                GeoStarDesktop6.CLayout.m_Help.MsgBox("模板布局中找不到地图框对象！", "提示");
                return false;
            }
            IMap pMapT = CommonFun.FindMapFrame(pTempFile.Template.PageLayout).Map;
            if (pMapT == null)
            {
                GeoStarDesktop6.CLayout.m_Help.MsgBox("Map是空的.", "提示");
                return false;
            }
            pMapPairDefault.MapInTemplate = pMapT;///模板中定义的制图图
            pMapPairDefault.PageLayoutTemplate = pTempFile.Template.PageLayout;
            ILayerPairs pLayerPairs = pMapPairDefault as ILayerPairs;
            // Layers whose names match in both maps are paired automatically; other layers are not
            // paired here.
            pLayerPairs.AutoAddLayerPairBySameName();//如果是同名可以自动添加
            ITemplateInst pTempInst = new TemplateInstClass();
            // The template instance combines the template, its cells and the map pair.
            // Instantialize builds a new page layout, which replaces m_pLayout before the view is
            // asked to show it.
            pTempInst.Template = pTempFile.Template;
            pTempInst.TemplateCells = pTempFile.TemplateCells;
            IMapPairs pMapPairs = pTempInst as IMapPairs;
            pMapPairs.Add(pMapPairDefault as IMapPair);
            IPageLayout pPageL = pTempInst.Instantialize();
            this.m_pLayout = pPageL;
            // The view's reply is unboxed to bool. A false reply is logged with the current stack
            // frame, and the method returns false.
            bool IsSucceed = (bool)GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoSetLayout, "View", m_pLayout);
            if(!IsSucceed)
            {
                GeoStarDesktop6.CLayout.m_Help.LogString(geoLogType.geoLogTypeError, "应用模板失败!", new System.Diagnostics.StackFrame(true).ToString());
                return false;
            }           
            return true;
        }

        /// <summary>
        /// 存储模板
        /// </summary>
        public bool LSaveTemplate(string path)
        {            
            return true;
        }

        /// <summary>
        /// 视图应用模板
        /// </summary>
        public bool LSelTemplate()
        {
            // Requires at least one layer in the current map; an empty path from the dialog means
            // the user cancelled.
            if (CommonFun.FindMapFrame(m_pLayout).Map.LayerCount < 1)
            {
                GeoStarDesktop6.CLayout.m_Help.MsgBox("请先添加图层！", "提示");
                return false;
            }
            string path = CommonFun.OpenTemplateDlg();
            if (path == string.Empty)
            {
                return false;
            }
            // LLoadTemplate shows its own message for most failures; this second message follows
            // every false result, including a cancelled cell dialog.
            if (!LLoadTemplate(path))
            {
                GeoStarDesktop6.CLayout.m_Help.MsgBox("视图应用模板文件失败.", "提示");
                return false;
            }
            // On success every view is refreshed, the select tool is set and the whole layout is
            // shown.
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoRefreshShowView, "View",null);
            LSelectPnt();
            LViewAll();            
            return true;
        }

        /// <summary>
        /// 注记自适应页面
        /// </summary>
        public bool LPageSuited()
        {
            // Resizes the page to the union of all element bounds plus a 10-unit margin on each
            // side. It then shifts every element so the union's lower-left corner sits at (10,10).
            double width=0;
            double height=0;
            this.m_pLayout.Page.QuerySize(out width,out height);

            IElementContainer pCon = this.m_pLayout as IElementContainer;                 
            IMap pMap = GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoGetMap, "View", null) as IMap;
            // Bounds are measured with the display transformation of the map returned by
            // geoGetMap.
            IDisplayTransformation displayTransformation = (pMap as IActiveView).Display.DisplayTransformation;
            
            //注记元素的最大范围
            pCon.Reset();
            // Elements without bounds are skipped. If no element has bounds, the method returns
            // false without changing the page.
            IElement ele = pCon.Next();
            bool isFit = false;
            IEnvelope env1 = new EnvelopeClass();
            while (ele != null)
            {
                IEnvelope env = ele.CalculateBounds(displayTransformation);
                if (env == null)
                {
                    ele = pCon.Next();
                    continue;
                }
                // The first element with bounds seeds env1; the following comparisons only widen
                // it.
                if (!isFit)
                {
                    env1.XMin = env.XMin;
                    env1.XMax = env.XMax;
                    env1.YMin = env.YMin;
                    env1.YMax = env.YMax;
                    isFit = true;
                }
                if (env1.XMin > env.XMin)
                {
                    env1.XMin = env.XMin;
                }
                if (env1.XMax < env.XMax)
                {
                    env1.XMax = env.XMax;
                }
                if (env1.YMin > env.YMin)
                {
                    env1.YMin = env.YMin;
                }
                if (env1.YMax < env.YMax)
                {
                    env1.YMax = env.YMax;
                }               
                ele = pCon.Next();
            }
            if (!isFit)
            {
                return false;
            }            

            //页面大小--消除减法
            double x = 0;
            double y = 0;
            // Example: a union spanning X 50-150 and Y 30-90 gives a 120 x 80 page.
            x = env1.Width + 20;
            y = env1.Height + 20;
            //注记元素的最大范围加上自适应范围
            m_pLayout.Page.StretchElementsWithPage = false;
            // Stretching is switched off while the size changes, so elements are not scaled with
            // the page. It is then set to the user option held in mdlSerialize.g_bStretchElements.
            m_pLayout.Page.FormID = geoPageFormID.geoPageFormIDCustomized;
            m_pLayout.Page.PutCustomSize(x, y);
            m_pLayout.Page.StretchElementsWithPage = mdlSerialize.g_bStretchElements;
            //把注记元素移动到适应的范围
            double offsetX = 10;
            double ptZF = 10;

            // Continuing the example: deltaX = -(50 - 10) = -40 and deltaY = -(30 - 10) = -20. The
            // union moves to X 10-110 and Y 10-70, leaving 10 units on every side of the 120 x 80
            // page.
            double deltaX = -(env1.XMin - offsetX);
            double deltaY = -(env1.YMin - ptZF);
            pCon.Reset();

            ITransform2D pT2 = null;
            ele = pCon.Next();
            while (ele != null)
            {
                pT2 = ele as ITransform2D;
                // Every element moves, including those skipped while measuring because they had no
                // bounds.
                pT2.Move(deltaX, deltaY);
                ele = pCon.Next();
            }
            // LayoutRefresh redraws only in the layout view, while LRefresh always sends a view
            // update.
            LayoutRefresh();
            LRefresh();
            return true;
        }

        /// <summary>
        /// 设置元素对
        /// </summary>
        /// <returns></returns>
        public bool LElementPairs()
        {
            Collection<IElement> pEleCol = new Collection<IElement>();
            // m_pLayout is re-read from the view, and every element in its container is collected
            // for the dialog.
            m_pLayout = GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoGetLayout, "View", null) as IPageLayout;
            IElementContainer pCon = m_pLayout as IElementContainer;
            IElement pEle = null;
            pCon.Reset();
            while (true)
            {
                pEle = pCon.Next();
                if (pEle == null)
                {
                    break;
                }
                pEleCol.Add(pEle);
            }
            // Fewer than two elements on the page aborts with a message and returns false.
            if (pEleCol.Count < 2)
            {
                MessageBox.Show("请添加元素", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            Forms.ElementPairs pEleDlg = new Forms.ElementPairs(m_pElementPairs, pEleCol);
            pEleDlg.ShowDialog();
            // Whatever pairs object the dialog holds afterwards becomes current; the dialog's
            // result is not checked.
            m_pElementPairs = pEleDlg.m_pElementPairs;

            return true;
        }

        /// <summary>
        /// 设置模板分格区
        /// </summary>
        /// <returns></returns>
        public bool LTemplateCells()
        {
            Collection<IElement> pEleCol = new Collection<IElement>();
            // Same collection step as LElementPairs. The dialog's cells object becomes current
            // however the dialog was closed.
            m_pLayout = GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoGetLayout, "View", null) as IPageLayout;
            IElementContainer pCon = m_pLayout as IElementContainer;
            IElement pEle = null;
            pCon.Reset();
            while (true)
            {
                pEle = pCon.Next();
                if (pEle == null)
                {
                    break;
                }
                pEleCol.Add(pEle);
            }
            if (pEleCol.Count < 2)
            {
                MessageBox.Show("请添加元素", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            Forms.TemplateCells pTempCellsDlg = new Forms.TemplateCells(m_pTemplateCells, pEleCol);
            pTempCellsDlg.ShowDialog();
            m_pTemplateCells = pTempCellsDlg.m_pCells;

            return true;
        }

        /// <summary>
        /// 添加点
        /// </summary>
        /// <returns></returns>
        public bool LAddPoint()
        {
            // Each LAdd* method sets tracker mode 1 so GeoGeometryTracked builds a geometry
            // element. It then shows the pencil pointer and tells the view which shape to trace.
            m_nTrackerMode = 1;
            SendExclusiveCommand(geoMousePointerConstants.geoMousePointPencil);       
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoSetTraceAction, "View", TraceAction.geoTracePoint);
            return true;
        }

        /// <summary>
        /// 添加线
        /// </summary>
        /// <returns></returns>
        public bool LAddPolyline()
        {
            m_nTrackerMode = 1;
            SendExclusiveCommand(geoMousePointerConstants.geoMousePointPencil);
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoSetTraceAction, "View", TraceAction.geoTracePolyline);
            return true;
        }

        /// <summary>
        /// 添加圆
        /// </summary>
        /// <returns></returns>
        public bool LAddCircle()
        {
            m_nTrackerMode = 1;
            SendExclusiveCommand(geoMousePointerConstants.geoMousePointPencil);
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoSetTraceAction, "View", TraceAction.geoTraceCircle);
            return true;
        }

        /// <summary>
        /// 添加矩形
        /// </summary>
        /// <returns></returns>
        public bool LAddEnvelope()
        {
            m_nTrackerMode = 1;
            SendExclusiveCommand(geoMousePointerConstants.geoMousePointPencil);
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoSetTraceAction, "View", TraceAction.geoTraceEnvelope);
            return true;
        }

        /// <summary>
        /// 添加多边形
        /// </summary>
        /// <returns></returns>
        public bool LAddPolygon()
        {
            m_nTrackerMode = 1;
            SendExclusiveCommand(geoMousePointerConstants.geoMousePointPencil);
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoSetTraceAction, "View", TraceAction.geoTracePolygon);
            return true;
        }

        /// <summary>
        /// 布局视图画面空间对象左对齐
        /// </summary>
        /// <returns></returns>
        public bool LAlignLeft()
        {            
            // Each LAlign* method only sets the relation type and runs DoElementRelation, which
            // aligns the selection to the dominant element and resets the type.
            m_EleRelationType = ElementRelationType.ELERELATION_HORDIS_LL;
            DoElementRelation();
            return true;
        }

        /// <summary>
        /// 布局视图画面空间对象中对齐
        /// </summary>
        /// <returns></returns>
        public bool LAlignCenter()
        {
            m_EleRelationType = ElementRelationType.ELERELATION_HORDIS_MM;
            DoElementRelation();
            return true;
        }
        
        /// <summary>
        /// 布局视图画面空间对象右对齐
        /// </summary>
        /// <returns></returns>
        public bool LAligRight()
        {
            m_EleRelationType = ElementRelationType.ELERELATION_HORDIS_RR;
            DoElementRelation();
            return true;
        }

        /// <summary>
        /// 布局视图画面空间对象上对齐
        /// </summary>
        /// <returns></returns>
        public bool LAlignTop()
        {
            m_EleRelationType = ElementRelationType.ELERELATION_VERDIS_TT;
            DoElementRelation();
            return true;
        }

        /// <summary>
        /// 布局视图画面空间对象垂直中对齐
        /// </summary>
        /// <returns></returns>
        public bool LAligVerCerter()
        {
            m_EleRelationType = ElementRelationType.ELERELATION_VERDIS_MM;
            DoElementRelation();
            return true;
        }

        /// <summary>
        /// 布局视图画面空间对象下对齐
        /// </summary>
        /// <returns></returns>
        public bool LAlignBotton()
        {
            m_EleRelationType = ElementRelationType.ELERELATION_VERDIS_BB;
            DoElementRelation();
            return true;
        }

        /// <summary>
        /// 布局视图修改图例的符号
        /// </summary>
        /// <param name="pLayer"></param>
        /// <returns></returns>
        public bool LChangeLegends(ILayer pLayer)
        {
            return true;
        }

        /// <summary>
        /// 布局视图另存模板
        /// </summary>
        /// <returns></returns>
        public bool TemplateSaveClick()
        {          
            return true;
        }

        /// <summary>
        /// 布局视图另存模板
        /// </summary>
        /// <returns></returns>
        public bool TemplateSaveAsClick()
        {
            return true;
        }

        /// <summary>
        /// 布局视图修改模板
        /// </summary>
        /// <returns></returns>
        public bool TemplateApplyClick()
        {
            return true;
        }
 
        public void LOpUndo()
        {
        }

        public void LOpRedo()
        {
        }

        /// <summary>
        /// 拉框制图
        /// </summary>
        /// <returns></returns>
        public void LRectCarto()
        {
            // Mode 0 makes GeoGeometryTracked pass the finished rectangle to DoRectCarto instead
            // of drawing it as an element.
            m_nTrackerMode = 0;
            SendExclusiveCommand(geoMousePointerConstants.geoMousePointPencil);
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoSetTraceAction, "View", TraceAction.geoTraceRectCarto);
        }

        /// <summary>
        /// 布局视图视野变动时显示
        /// </summary>
        public void LLayoutEleView()
        {
        }

        /// <summary>
        /// 跟踪画图
        /// </summary>
        public bool GeoGeometryTracked(IGeometry pGeo, TraceAction vTraceAction)
        {            
            ArrayList pArrList;
            // In drag-box mode, the geometry and the fixed value 10000.0 are packed in the order
            // DoRectCarto expects: geometry first, then the value it reads as wid. This branch
            // runs before the null check on pGeo.
            if (m_nTrackerMode == 0)   //拉框制图
            {
                //pGeo--拉框的矩形
                pArrList = new ArrayList();
                pArrList.Add(pGeo);
                pArrList.Add(10000.0);
                return DoRectCarto(pArrList);
            }
            if (pGeo == null)
            {
                return false;
            }
            IElement pElement; 
            pElement = new GeometryElementClass();                        
            IGeometryElement pGEle = pElement as IGeometryElement;
            //默认的几何对象的符号选取                        
            ISimpleFillSymbol pSimFill = new SimpleFillSymbolClass();
            // One multi-layer fill symbol is built on every call and used for envelopes, circles
            // and polygons. Polylines instead get a line symbol of width 1, and points a point
            // symbol of size 8.
            pSimFill.Color = 0xffba74;
            pSimFill.Outline.Width = 0.12;
            pSimFill.Outline.Color = 0xc0c0c0;
            IMultiFillSymbol pMulFill = new MultiFillSymbolClass();
            pMulFill.AddLayer(pSimFill as IFillSymbol);

            //其它默认的几何对象符号选取:线符号 点符号    
            ISimpleLineSymbol pSimLine;
            IMultiLineSymbol pMulLine;
            ISimplePointSymbol pSimPoint;
            IMultiPointSymbol pMulPoint;
            switch (vTraceAction)
            {
                case TraceAction.geoTraceEnvelope: //Envelope画图所选择的符号                        
                    pGEle.Symbol = pMulFill as ISymbol;
                    break;
                case TraceAction.geoTraceCircle:   //Circle画图所选择的符号   
                    pGEle.Symbol = pMulFill as ISymbol;
                    break;
                case TraceAction.geoTracePolyline:  //Polyline画图所选择的符号
                    pSimLine = new SimpleLineSymbolClass();
                    pSimLine.Width = 1.0;
                    pMulLine = new MultiLineSymbolClass();
                    pMulLine.AddLayer(pSimLine as ILineSymbol);
                    pGEle.Symbol = pMulLine as ISymbol;
                    break;
                case TraceAction.geoTracePolygon:  //Polygon画图所选择的符号
                    pGEle.Symbol = pMulFill as ISymbol;
                    break;
                case TraceAction.geoTracePoint:    //Point画图所选择的符号 
                    pSimPoint = new SimplePointSymbolClass();
                    pSimPoint.Size = 8.0;
                    pMulPoint = new MultiPointSymbolClass();
                    pMulPoint.AddLayer(pSimPoint as IPointSymbol);
                    pGEle.Symbol = pMulPoint as ISymbol;
                    break;
                // geoTraceNone returns before the element is added, so the geometry counter is not
                // advanced.
                case TraceAction.geoTraceNone:
                    return false;
            }
            //对两个参数赋值
            pElement.Geometry = pGeo;
            // The counter advances once for each shape added.
            pElement.Name = "几何元素" + m_GeometryEle_Count;
            m_GeometryEle_Count++;
            IElementContainer pCon = m_pLayout as IElementContainer;
            pCon.AddElement(pElement);            
            // The selection is cleared, the new element is made dominant and select mode is
            // restored, so the drawing tool ends after one shape.
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoClearSelectedElements, "View",null);
            //设置选中一个新添加的图形元素
            SelectEle(pElement);
            LSelectPnt();
            return true;
        }

        /// <summary>
        /// 跟踪画图结束
        /// </summary>
        public bool GeoFinishTracked()
        {
            // Only redraws; the element was already added in GeoGeometryTracked.
            LayoutRefresh();
            return true;
        }

        /// <summary>
        /// 打开模板文件
        /// </summary>
        /// <returns></returns>
        public bool OpenTemplate()
        {
            // Asks for confirmation first; any answer other than Yes cancels.
            if (DialogResult.Yes != GeoStarDesktop6.CLayout.m_Help.MsgBox("该操作将清空视图中的图层，是否继续？", "提示", MessageBoxButtons.YesNo, geoMsgBoxType.MesDefault))
            {
                return false;
            }
            string strPath = CommonFun.OpenTemplateDlg();
            if (strPath == string.Empty)
            {
                return false;
            }
            TemplateFile pTempFile = new TemplateFileClass();
            pTempFile.Load(strPath);
            if (pTempFile.Template == null)
            {
                GeoStarDesktop6.CLayout.m_Help.LogString(geoLogType.geoLogTypeError, "打开模板失败!", new System.Diagnostics.StackFrame(true).ToString());
                return false;
            }
            if (pTempFile.Template.PageLayout == null)
            {
                return false;
            }
            // The template's own page layout becomes current as it is, with no instantiation
            // against the user's map (unlike LLoadTemplate). All map surrounds are removed from
            // its map before the view receives it.
            m_pLayout = pTempFile.Template.PageLayout;     
            CommonFun.FindMapFrame(m_pLayout).Map.RemoveAllMapSurround();
            bool IsSucceed = (bool)GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoSetLayout, "View", m_pLayout);
            if (!IsSucceed)
            {
                GeoStarDesktop6.CLayout.m_Help.LogString(geoLogType.geoLogTypeError, "打开模板失败!", new System.Diagnostics.StackFrame(true).ToString());
                return false;
            }

            // The view extent is captured again, so HideLayoutView returns to the extent that goes
            // with the opened layout.
            m_pViewEnv = GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoGetViewExtent, "View", null) as IEnvelope;
            // Pairs and cells are replaced only when the template supplies them; otherwise the
            // previous ones stay.
            if (pTempFile.Template.ElementPairs != null)
            {
                m_pElementPairs = pTempFile.Template.ElementPairs;
            }
            if (pTempFile.TemplateCells != null)
            {
                m_pTemplateCells = pTempFile.TemplateCells;
            }
            // Remembered so that SaveTemplate writes back to the opened file without asking.
            m_strTemplatePath = strPath;          
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoRefreshShowView, "View", null); //更新所有视图窗口
            LSelectPnt();
            LayoutRefresh();     
            return true;
        }

        /// <summary>
        /// 保存模板
        /// </summary>
        /// <returns></returns>
        public bool SaveTemplate()
        {
          
            // Without a remembered path, a save dialog is shown. Cancelling returns true, the same
            // value as a completed save. The chosen path is remembered for later saves.
            if (m_strTemplatePath == string.Empty)//如果没有打开路径
            {
                SaveFileDialog dlgSave = new SaveFileDialog();
                dlgSave.Title = "保存模板文件";
                dlgSave.Filter = "模板文件(*.gst)|*.gst"; ;
                dlgSave.FileName = "";
                if (dlgSave.ShowDialog() == DialogResult.Cancel)
                {
                    return true;
                }
                m_strTemplatePath = dlgSave.FileName;
                return FunSaveTemplate(m_strTemplatePath);
            }
            else
            {
                return FunSaveTemplate(m_strTemplatePath);
            }
        }

        /// <summary>
        /// 另存为模板
        /// </summary>
        /// <returns></returns>
        public bool SaveAsTemplate()
        {
            // Always asks for a path; the new path replaces the remembered one before saving.
            SaveFileDialog dlgSave = new SaveFileDialog();
            dlgSave.Title = "保存模板文件";
            dlgSave.Filter = "模板文件(*.gst)|*.gst"; ;
            dlgSave.FileName = "";
            if (dlgSave.ShowDialog() == DialogResult.Cancel)
            {
                return true;
            }
            m_strTemplatePath = dlgSave.FileName;
            return FunSaveTemplate(m_strTemplatePath);
        }

        /// <summary>
        /// 布局选项
        /// </summary>
        public bool LayoutOption()
        {
            Forms.LayoutOption pLayoutOptionDlg = new Layout.Forms.LayoutOption();
            if (DialogResult.OK == pLayoutOptionDlg.ShowDialog())
            {
                // On OK, the stretch setting held in mdlSerialize.g_bStretchElements is applied to
                // the current page.
                m_pLayout.Page.StretchElementsWithPage = mdlSerialize.g_bStretchElements;
            }
            return true;
        }

        public void StopLayoutButton()
        {
            // Disables the show-layout command on the layout toolbar, plus the show-layout and
            // drag-box entries in the Layout main menu. StartLayoutButton enables the same three
            // controls.
            ICommandBand ICmdBand = GeoStarDesktop6.CLayout.m_Help.m_App.CommadBands["Layout.BandButton"];
            ICommandControl pICmdCon = ICmdBand.Controls["Layout.Showlayout"];
            pICmdCon.Enabled = false;
            ICommandBand ICmdBand2 = GeoStarDesktop6.CLayout.m_Help.m_App.CommadBands["MainMenu"];
            ICommandControlPopup ICmdConp = ICmdBand2.Controls["Layout"] as ICommandControlPopup;
            pICmdCon = ICmdConp.Controls["Layout.Showlayout"];
            pICmdCon.Enabled = false;
            pICmdCon = ICmdConp.Controls["Layout.LRectCarto"];
            pICmdCon.Enabled = false;
        }
        public void StartLayoutButton()
        {
            ICommandBand ICmdBand = GeoStarDesktop6.CLayout.m_Help.m_App.CommadBands["Layout.BandButton"];
            ICommandControl pICmdCon = ICmdBand.Controls["Layout.Showlayout"];
            pICmdCon.Enabled = true;
            ICommandBand ICmdBand2 = GeoStarDesktop6.CLayout.m_Help.m_App.CommadBands["MainMenu"];
            ICommandControlPopup ICmdConp = ICmdBand2.Controls["Layout"] as ICommandControlPopup;
            pICmdCon = ICmdConp.Controls["Layout.Showlayout"];
            pICmdCon.Enabled = true;
            pICmdCon = ICmdConp.Controls["Layout.LRectCarto"];
            pICmdCon.Enabled = true;
        }

        /// <summary>
        /// 布局中对象的编辑相关工具条的控制
        /// </summary>
        private void CommandLayoutEditCotrol()
        {           
            // How commands follow m_SelectNum: 0 disables everything. 1 disables alignment,
            // distribution and size matching but enables the three centering commands. 2 enables
            // alignment, size matching and centering, but not distribution, which needs three. 3
            // or more enables everything. A negative count disables the first three groups and
            // leaves centering as it was.
            ICommandBand ICmdBand = GeoStarDesktop6.CLayout.m_Help.m_App.CommadBands["Layout.EditBandButton"];
            ICommandControl pICmdCon;
            if (m_SelectNum < 2) //只有左右粘贴可用
            {
                //关闭对齐        
                pICmdCon = ICmdBand.Controls["Layout.AlignLeft"];
                pICmdCon.Enabled = false;
                pICmdCon = ICmdBand.Controls["Layout.AlignRight"];
                pICmdCon.Enabled = false;
                pICmdCon = ICmdBand.Controls["Layout.AlignTop"];
                pICmdCon.Enabled = false;
                pICmdCon = ICmdBand.Controls["Layout.AlignBottom"];
                pICmdCon.Enabled = false;
                pICmdCon = ICmdBand.Controls["Layout.AlignVerCenter"];
                pICmdCon.Enabled = false;
                pICmdCon = ICmdBand.Controls["Layout.AlignCenter"];
                pICmdCon.Enabled = false;
                //关闭分布对齐
                pICmdCon = ICmdBand.Controls["Layout.HorDist"];
                pICmdCon.Enabled = false;
                pICmdCon = ICmdBand.Controls["Layout.VerDist"];
                pICmdCon.Enabled = false;
                //关闭尺寸对齐
                pICmdCon = ICmdBand.Controls["Layout.SameWidth"];
                pICmdCon.Enabled = false;
                pICmdCon = ICmdBand.Controls["Layout.SameHeight"];
                pICmdCon.Enabled = false;
                pICmdCon = ICmdBand.Controls["Layout.SameSize"];
                pICmdCon.Enabled = false;
                if (0 == m_SelectNum)
                {
                    pICmdCon = ICmdBand.Controls["Layout.HorCerter"];
                    pICmdCon.Enabled = false;
                    pICmdCon = ICmdBand.Controls["Layout.VerCenter"];
                    pICmdCon.Enabled = false;
                    pICmdCon = ICmdBand.Controls["Layout.AbsCenter"];
                    pICmdCon.Enabled = false;
                    return;
                }
                if (1 == m_SelectNum)//只选中了一个元素
                {
                    pICmdCon = ICmdBand.Controls["Layout.HorCerter"];
                    pICmdCon.Enabled = true;
                    pICmdCon = ICmdBand.Controls["Layout.VerCenter"];
                    pICmdCon.Enabled = true;
                    pICmdCon = ICmdBand.Controls["Layout.AbsCenter"];
                    pICmdCon.Enabled = true;
                }
            }
            else
            {
                //打开对齐工具
                pICmdCon = ICmdBand.Controls["Layout.AlignLeft"];
                pICmdCon.Enabled = true;
                pICmdCon = ICmdBand.Controls["Layout.AlignRight"];
                pICmdCon.Enabled = true;
                pICmdCon = ICmdBand.Controls["Layout.AlignTop"];
                pICmdCon.Enabled = true;
                pICmdCon = ICmdBand.Controls["Layout.AlignBottom"];
                pICmdCon.Enabled = true;
                pICmdCon = ICmdBand.Controls["Layout.AlignVerCenter"];
                pICmdCon.Enabled = true;
                pICmdCon = ICmdBand.Controls["Layout.AlignCenter"];
                pICmdCon.Enabled = true;
                //打开尺寸对齐
                pICmdCon = ICmdBand.Controls["Layout.SameWidth"];
                pICmdCon.Enabled = true;
                pICmdCon = ICmdBand.Controls["Layout.SameHeight"];
                pICmdCon.Enabled = true;
                pICmdCon = ICmdBand.Controls["Layout.SameSize"];
                pICmdCon.Enabled = true;
                //打开中心控制
                pICmdCon = ICmdBand.Controls["Layout.HorCerter"];
                pICmdCon.Enabled = true;
                pICmdCon = ICmdBand.Controls["Layout.VerCenter"];
                pICmdCon.Enabled = true;
                pICmdCon = ICmdBand.Controls["Layout.AbsCenter"];
                pICmdCon.Enabled = true;
                if (2 == m_SelectNum)
                {
                    //关闭两点分布对齐
                    pICmdCon = ICmdBand.Controls["Layout.HorDist"];
                    pICmdCon.Enabled = false;
                    pICmdCon = ICmdBand.Controls["Layout.VerDist"];
                    pICmdCon.Enabled = false;
                    return;
                }
                else if (m_SelectNum > 2)
                {
                    pICmdCon = ICmdBand.Controls["Layout.HorDist"];
                    pICmdCon.Enabled = true;
                    pICmdCon = ICmdBand.Controls["Layout.VerDist"];
                    pICmdCon.Enabled = true;
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// 布局右键菜单中编辑相关命令的控制
        /// </summary>
        private void CommandRightBottonControl()
        {
            // Every context-menu edit command is disabled first, then re-enabled by selection. One
            // element enables cut, copy, layer move and properties, plus ungroup for a
            // multi-element or graphic split for a surround frame; a map frame turns cut and copy
            // back off. Two or more elements enable cut, copy and group. No selection leaves
            // everything off.
            ICommandBand ICmdBand = GeoStarDesktop6.CLayout.m_Help.m_App.CommadBands["View.LayoutBandButton"];
            ICommandControl pICmdCon;
            //关闭右击菜单按钮
            pICmdCon = ICmdBand.Controls["Layout.Shear"];
            pICmdCon.Enabled = false;//剪切
            pICmdCon = ICmdBand.Controls["Layout.Copy"];
            pICmdCon.Enabled = false;//复制
            pICmdCon = ICmdBand.Controls["Layout.Group"];
            pICmdCon.Enabled = false;//图形组成
            pICmdCon = ICmdBand.Controls["Layout.Ungroup"];
            pICmdCon.Enabled = false;//图形分解
            pICmdCon = ICmdBand.Controls["Layout.Graphic"];
            pICmdCon.Enabled = false;//复合图形
            pICmdCon = ICmdBand.Controls["Layout.LevelMove"];
            pICmdCon.Enabled = false;//图形层次移动
            pICmdCon = ICmdBand.Controls["Layout.Property"];
            pICmdCon.Enabled = false;//图形属性
            if (1 == m_SelectNum)
            {
                //打开剪切，复制，区别层次移动，图形属性；区别组成，分解、复合图形             
                pICmdCon = ICmdBand.Controls["Layout.Shear"];
                pICmdCon.Enabled = true;
                pICmdCon = ICmdBand.Controls["Layout.Copy"];
                pICmdCon.Enabled = true;
                pICmdCon = ICmdBand.Controls["Layout.LevelMove"];
                pICmdCon.Enabled = true;
                pICmdCon = ICmdBand.Controls["Layout.Property"];
                pICmdCon.Enabled = true;
                IElementContainerSelect pELCover = m_pLayout as IElementContainerSelect;
                // The first selected element's type is read from the layout itself, not from
                // m_SelectNum.
                IElement pEle = pELCover.SelectedElement(0);
                if (pEle is IMultiElement)
                {
                    pICmdCon = ICmdBand.Controls["Layout.Ungroup"];
                    pICmdCon.Enabled = true;
                    return;
                }
                else if (pEle is IMapSurroundFrame)
                {
                    //复合图形细分
                    pICmdCon = ICmdBand.Controls["Layout.Graphic"];
                    pICmdCon.Enabled = true;
                    return;
                }
                else if (pEle is IMapFrame)
                {
                    //地图框不能剪切和复制
                    pICmdCon = ICmdBand.Controls["Layout.Shear"];
                    pICmdCon.Enabled = false;
                    pICmdCon = ICmdBand.Controls["Layout.Copy"];
                    pICmdCon.Enabled = false;
                    return;
                }
            }
            else if (m_SelectNum > 1)
            {
                //打开剪切，复制，和图形组成
                pICmdCon = ICmdBand.Controls["Layout.Shear"];
                pICmdCon.Enabled = true;
                pICmdCon = ICmdBand.Controls["Layout.Copy"];
                pICmdCon.Enabled = true;
                pICmdCon = ICmdBand.Controls["Layout.Group"];
                pICmdCon.Enabled = true;
            }
            return;
        }

        private void CommandBandsCotrol(string CommandsName, bool Enabled)
        {
            // Walks every control on the named band. The show-layout command gets its check mark
            // set to Enabled. The alignment, size, distribution and centering commands are enabled
            // only when Enabled is true and more than one element is selected. Every other control
            // follows Enabled. Centering is in that group, so with a single selection it stays off
            // here until SelectNum recomputes it.
            ICommandBand ICmdBand = GeoStarDesktop6.CLayout.m_Help.m_App.CommadBands[CommandsName];
            ICommandControl pICmdCon;
            bool Ableness = false;
            if (Enabled && 1 < m_SelectNum)
            {
                Ableness = true;
            }
            foreach (Object civ in ICmdBand.Controls)//遍历所有子菜单命令控件
            {
                pICmdCon = civ as ICommandControl;
                if (pICmdCon.Name == "Layout.Showlayout")
                {
                    pICmdCon.Checked = Enabled;
                }
                else if (pICmdCon.Name == "Layout.AlignLeft" || pICmdCon.Name == "Layout.AlignRight" || pICmdCon.Name == "Layout.AlignTop" || pICmdCon.Name == "Layout.AlignBottom" || pICmdCon.Name == "Layout.AlignVerCenter" || pICmdCon.Name == "Layout.AlignCenter" || pICmdCon.Name == "Layout.SameWidth" || pICmdCon.Name == "Layout.SameHeight" || pICmdCon.Name == "Layout.SameSize" || pICmdCon.Name == "Layout.HorDist" || pICmdCon.Name == "Layout.VerDist" || pICmdCon.Name == "Layout.HorCerter" || pICmdCon.Name == "Layout.VerCenter" || pICmdCon.Name == "Layout.AbsCenter") //布局和布局对齐控制工具条是由Control属性进行判断是否应打开的个别项目
                {
                    pICmdCon.Enabled = Ableness;
                }
                else
                {
                    pICmdCon.Enabled = Enabled;
                }
            }
        }
        private void CommandBandsCotrol(string CommandsName, string CommandsName2, bool Enabled)
        {
            // Popup variant: walks the submenu CommandsName2 on band CommandsName. Show-layout is
            // checked rather than enabled, and the drag-box entry is enabled afterwards whatever
            // Enabled is, so it also stays usable after HideLayoutView.
            ICommandBand ICmdBand = GeoStarDesktop6.CLayout.m_Help.m_App.CommadBands[CommandsName];
            ICommandControl pICmdCon = ICmdBand.Controls[CommandsName2];
            ICommandControlPopup pICmdConp = pICmdCon as ICommandControlPopup;
            foreach (Object civ in pICmdConp.Controls)//遍历所有子菜单命令控件
            {
                pICmdCon = civ as ICommandControl;
                if (pICmdCon.Name != "Layout.Showlayout")
                {
                    pICmdCon.Enabled = Enabled;
                }
                else
                {
                    pICmdCon.Checked = Enabled;
                }
                if (pICmdCon.Name == "Layout.LRectCarto")
                {
                    pICmdCon.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Builds a legend with a title symbol and a format, fills it with one item per renderer of
        /// each feature layer in the current map, binds it to the page's map frame through a new
        /// surround frame, and shows the property dialog. The element is added to the page only on
        /// OK. A map without layers returns null before any frame is made.
        /// </summary>
        private IElement CreateLegend(string name, string SFname)//布局视图增加图例
        {
            IMapFrame pMapFrame = CommonFun.FindMapFrame(m_pLayout);
            IGeoLegend pGeoLequm = new GeoLegendClass_2();
            pGeoLequm.Name = name; //给控件命名为图片名            

            //实例新的文本线对象用于初始化新的图例对象
            ITextSymbol pTextSymbol = new TextSymbolClass();
            pTextSymbol.Height = 8;
            pTextSymbol.Width = 8;
            pTextSymbol.Text = "图例";
            pTextSymbol.Font = "黑体";
            pGeoLequm.Title = pTextSymbol;

            //加入地图的图例时候，要产生一个比较好的与地图相适应的页面格式            
            IGeoLegendFormat pFm = new GeoLegendFormatClass();
            // Layout settings of the new legend: fixed ratio, gap to the frame, gap between items,
            // gap between symbol and label, and initial symbol width.
            pFm.FixedRatio = true;//固定图大小
            pFm.EdgeSpace = 3;//和外框的间距
            pFm.VerticalItemGap = 3;//图例符号之间的间距
            pFm.TitleGap = 5;//图例符号和注记的间距
            pFm.ClassWidth = 100;//初始化图例符号的大小
            pGeoLequm.LegendFormat = pFm as GeoLegendFormat;
            IFeatureLayer pLayer = null;
            IMap pMap = GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoGetMap, "View", null) as IMap;
            ArrayList pLayerList = CommonFun.GetAllLayerFormMap(pMap);//获取当前地图中的所有图层
            if (pLayerList.Count < 1)
                return null;
            for (int i = 0; i < pLayerList.Count; i++)
            {
                // Layers that are not feature layers are skipped; each renderer of a feature layer
                // contributes its own legend item, labelled with the layer's name.
                pLayer = pLayerList[i] as IFeatureLayer;
                if (pLayer != null)
                {
                    IDisplayLayer pDisp = pLayer as IDisplayLayer;
                    for (int j = 0; j < pDisp.RendererCount; j++)
                    {
                        IFeatureRenderer pRenderer = pDisp.get_Renderer(j);
                        IGeoLegendInfo pInfo = pRenderer as IGeoLegendInfo;
                        IGeoLegendItem pLegendItem = pInfo.LegendItem;
                        pLegendItem.Layer = pLayer as ILayer;
                        pLegendItem.Name = pLayer.Name;
                        //标志符的注记
                        pLegendItem.LayernameSymbol.Text = pLayer.Name;
                        //最后把一个图层要素加入到图例中
                        pGeoLequm.AddItem(pLegendItem as GeoLegendItem);
                    }
                }
            }
            pLayerList.Clear();
            pGeoLequm.LegendColumns = 1;
            // A single column. The legend's map is the map of the page's map frame, while the
            // items were collected from the map returned by geoGetMap.
            pGeoLequm.Map = pMapFrame.Map;
            IMapSurround pMapSurroundTemp = pGeoLequm as IMapSurround;
            IMapSurroundFrame pMapSurroundFrame = new MapSurroundFrameClass();
            pMapSurroundFrame.MapSurround = pMapSurroundTemp;
            pMapFrame.AddMapSurroundFrame(pMapSurroundFrame as MapSurroundFrame);
            IElement pElement = pMapSurroundFrame as IElement;
            if (pElement == null)
            {
                return null;
            }
            pElement.Name = SFname; //给控件命名            
            // CreateEnvelope(0, 0) gives the default box: a tenth of the page in each direction,
            // starting from the centre of the visible extent.
            pElement.Geometry = CreateEnvelope(0, 0);
            ArrayList arVal = new ArrayList();
            arVal.Add(pElement);
            Forms.Property pProperty = new Layout.Forms.Property(GeoStarDesktop6.CLayout.FormType.InsertNew, GeoStarDesktop6.CLayout.ElementType.Legend, arVal);
            if (pProperty.ShowDialog() == DialogResult.OK)
            {
                IElementContainer pCon = m_pLayout as IElementContainer;
                pCon.AddElement(pElement); //最后把该要素值插入到该区域                
                return pElement;
            }
            return null;
        }
        /// <summary>
        /// Builds a text element with a default symbol and a provisional 30 x 25 box, then shows
        /// the property dialog. On OK, the dialog's element replaces the local one, its box is
        /// resized to the measured text and it is added to the page. Cancel returns null and adds
        /// nothing.
        /// </summary>
        private IElement CreateText(string name, string SFname, IMap pMap)
        {
            double width = 30;
            double height = 25;           
            IMapFrame pMapFrame = CommonFun.FindMapFrame(m_pLayout); 
            
            ITextSymbol pTextSymbol = new TextSymbolClass();
            pTextSymbol.Text = name;
            pTextSymbol.Height = width;
            pTextSymbol.Width = height;
            pTextSymbol.Font = "黑体";
            pTextSymbol.Color = 0;
            IGeometry pGm = CreateEnvelope(width, height);
            TextElement pTextElement = new TextElementClass();
            (pTextElement as ITextElement).Symbol = pTextSymbol;
            IElement pElement = pTextElement as IElement;
            pElement.Geometry = pGm;
            pElement.Name = SFname;
            ArrayList arVal = new ArrayList();
            arVal.Add(pElement);
            Forms.Property pProperty = new Layout.Forms.Property(GeoStarDesktop6.CLayout.FormType.InsertNew, GeoStarDesktop6.CLayout.ElementType.Text, arVal);
            if (pProperty.ShowDialog() == DialogResult.OK)
            {
                pElement= pProperty.Element;
                //计算元素所占的大小
                GeoStarCore.IPoint p =new PointClass();
                // The boundary of the local text symbol is queried at point (0,0) on the map
                // display; only the width and height of the result are used.
                p.X=0;
                p.Y=0;
                IGeometry pGeo = p as IGeometry;
                ISymbol pISymbol = pTextSymbol as ISymbol;
                Polygon pPolygon = new PolygonClass();
                IActiveView av = pMap as IActiveView;
                try
                {
                    // Any exception from QueryBoundary is ignored. A polygon without an envelope
                    // then gives 0 x 0, and CreateEnvelope turns a zero size into a tenth of the
                    // page.
                    pISymbol.QueryBoundary((int)(av.Display.hWnd), av.Display.DisplayTransformation, pGeo, pPolygon);
                }
                catch (Exception)
                {
                }
                if (pPolygon.Envelope == null)
                {
                    width = 0;
                    height = 0;
                }
                else
                {
                    width = pPolygon.Envelope.Width;
                    height = pPolygon.Envelope.Height;
                }
                pElement.Geometry = CreateEnvelope(width, height);                
                IElementContainer pCon = m_pLayout as IElementContainer;
                pCon.AddElement(pElement); 
                return pElement;
            }
            return null;
        }
        private IElement CreatePic(string path, string SFname, string pType)
        {
            IElement pElement;
            IPictureElement pPictureElement = new PictureElementClass();
            // Open returning false means the file could not be loaded as a picture element, and
            // null is returned. Otherwise the picture is sized from the image file and added to
            // the page.
            if (pPictureElement.Open(path))
            {
                ISimpleLineSymbol pSimLine = new SimpleLineSymbolClass();
                pSimLine.Color = 0xffffff;
                pPictureElement.Symbol = pSimLine as ISymbol;
                pElement = pPictureElement as IElement;
                IGeometry pGm = CreateEnvelope(0, 0);
                double width = 0;
                double height = 0;
                if (pType == ".bmp" || pType == ".jpg" || pType == ".gif" || pType == ".emf")
                {
                    Image img = Image.FromFile(path);
                    // Integer division: a 1024 x 768 image gets a 204 x 153 box. Icons keep their
                    // pixel size. Any other extension keeps 0 x 0, so the box collapses to a
                    // point.
                    width = img.Width / 5;
                    height = img.Height / 5;
                }
                else if (pType == ".ico")
                {
                    Icon ic = new Icon(path);
                    width = ic.Width;
                    height = ic.Height;
                }
                // The box starts at the visible extent's centre, taken from CreateEnvelope(0, 0),
                // and its upper-right corner is reset from the picture size.
                IEnvelope pEn = pGm as IEnvelope;
                pEn.XMax = pEn.XMin + width;
                pEn.YMax = pEn.YMin + height;
                pElement.Geometry = pGm;
                IElementContainer pCon = m_pLayout as IElementContainer;
                pCon.AddElement(pElement); //最后把该要素值插入到该区域
            }
            else
            {
                return null;
            }
            return pElement;
        }
        private IElement CreateNorthArrow(string name, string SFname)
        {
            // No dialog: the arrow is wrapped in a surround frame, registered with the page's map
            // frame and added to the page at the default box size.
            IMapFrame pMapFrame = CommonFun.FindMapFrame(m_pLayout);
            IGeoNorthArrow pGeoNorthArrow = new GeoNorthArrowClass();
            pGeoNorthArrow.Name = name; 
            IMapSurround pMapSurroundTemp = pGeoNorthArrow as IMapSurround;
            IMapSurroundFrame pMapSurroundFrame = new MapSurroundFrameClass();
            pMapSurroundFrame.MapSurround = pMapSurroundTemp;
            pMapFrame.AddMapSurroundFrame(pMapSurroundFrame as MapSurroundFrame);
            IElement pElement = pMapSurroundFrame as IElement;
            if (pElement == null)
            {
                return null;
            }
            pElement.Name = SFname; 
            pElement.Geometry = CreateEnvelope(0, 0);
            IElementContainer pCon = m_pLayout as IElementContainer;
            pCon.AddElement(pElement); 
            return pElement;
        }

        private IElement CreateScale(string name, string SFname)
        {
            // Two scale bars of different classes get the same name, map settings and map. Each is
            // wrapped in its own surround frame, the two frames share one box, and both elements
            // go to the property dialog. On OK, only the element returned by the dialog is added.
            // Neither frame is passed to AddMapSurroundFrame here, unlike the other surround
            // builders.
            IGeoScaleBar pGeoScaleLine = new GeoScaleLineClass();
            IGeoScaleBar pGeoScale = new GeoComplexScaleClass();
            pGeoScaleLine.Name = name; 
            pGeoScaleLine.UseMapSetting();
            pGeoScale.Name = name; 
            pGeoScale.UseMapSetting();

            IMapFrame pMapFrame = CommonFun.FindMapFrame(m_pLayout);
            pGeoScaleLine.Map = pMapFrame.Map;
            pGeoScale.Map = pMapFrame.Map;
            IMapSurroundFrame pMapSurroundFrameScaleLine = new MapSurroundFrameClass();
            pMapSurroundFrameScaleLine.MapSurround = pGeoScaleLine as IMapSurround;
            IMapSurroundFrame pMapSurroundFrameScale = new MapSurroundFrameClass();            
            pMapSurroundFrameScale.MapSurround = pGeoScale as IMapSurround;
            IElement pElementLine = pMapSurroundFrameScaleLine as IElement;
            pElementLine.Name = SFname;
            pElementLine.Geometry = CreateEnvelope(0, 0);
            IElement pElement = pMapSurroundFrameScale as IElement;
            pElement.Name = SFname;           
            pElement.Geometry = pElementLine.Geometry;
            ArrayList arVal = new ArrayList();
            arVal.Add(pElementLine);
            arVal.Add(pElement);
            Forms.Property pProperty = new Layout.Forms.Property(GeoStarDesktop6.CLayout.FormType.InsertNew, GeoStarDesktop6.CLayout.ElementType.Scale, arVal);
            if (pProperty.ShowDialog() == DialogResult.OK)
            {
                pElementLine = pProperty.Element;                
                IElementContainer pCon = m_pLayout as IElementContainer;
                pCon.AddElement(pElementLine); 
                return pElementLine;
            }
            return null;
        }

        private IElement CreateJoinMaptabel(string name, string SFname)
        {
            // The join table gets a fixed 39 x 21 size, and the frame box uses the same numbers.
            // The element is added to the page only on OK.
            IMapFrame pMapFrame = CommonFun.FindMapFrame(m_pLayout);
            IGeoJoinMapTable pGeoJoinMapTable = new GeoJoinMapTableClass();
            pGeoJoinMapTable.Name = name;
            pGeoJoinMapTable.Height = 21;
            pGeoJoinMapTable.Width = 39;
            pGeoJoinMapTable.Map = pMapFrame.Map;
            IMapSurround pMapSurroundTemp = pGeoJoinMapTable as IMapSurround;
            IMapSurroundFrame pMapSurroundFrame = new MapSurroundFrameClass();
            pMapSurroundFrame.MapSurround = pMapSurroundTemp;           
            pMapFrame.AddMapSurroundFrame(pMapSurroundFrame as MapSurroundFrame);
            IElement pElement = pMapSurroundFrame as IElement;
            if (pElement == null)
            {
                return null;
            }
            pElement.Name = SFname; 
            pElement.Geometry = CreateEnvelope(39, 21);
            ArrayList arVal = new ArrayList();
            arVal.Add(pElement);
            Forms.Property pProperty = new Layout.Forms.Property(GeoStarDesktop6.CLayout.FormType.InsertNew, GeoStarDesktop6.CLayout.ElementType.Maptable, arVal);
            if (pProperty.ShowDialog() == DialogResult.OK)
            {          
                
                IElementContainer pCon = m_pLayout as IElementContainer;
                pCon.AddElement(pElement); 
                return pElement;
            }
            return null;
        }

        private IElement CreateThreeNorthLine(string name, string SFname)
        {
            // Same pattern as the north arrow, with the surround's map set to the page's map; no
            // dialog.
            IMapFrame pMapFrame = CommonFun.FindMapFrame(m_pLayout);
            IGeoThreeNorthLine pGeoThree = new GeoThreeNorthLineClass();
            pGeoThree.Name = name;
            pGeoThree.Map = pMapFrame.Map;
            IMapSurround pMapSurroundTemp = pGeoThree as IMapSurround;
            IMapSurroundFrame pMapSurroundFrame = new MapSurroundFrameClass();
            pMapSurroundFrame.MapSurround = pMapSurroundTemp;
            pMapFrame.AddMapSurroundFrame(pMapSurroundFrame as MapSurroundFrame);
            IElement pElement = pMapSurroundFrame as IElement;
            if (pElement == null)
            {
                return null;
            }
            pElement.Name = SFname;
            pElement.Geometry = CreateEnvelope(0, 0);
            IElementContainer pCon = m_pLayout as IElementContainer;
            pCon.AddElement(pElement);
            return pElement;           
        }

        private void LayoutRefresh()
        {
            // Redraws only while the layout view is active; outside it, edits are not drawn until
            // the next redraw.
            if (m_isLayout)
            {
                IActiveView pAView = m_pLayout as IActiveView;
                pAView.Update();//做操作后的刷新
            }
        }

        private void SelectEle(IElement vEle)//设置选中一个新添加的图形元素
        {
            // Only the dominant element is set here; a null element is ignored.
            if (vEle == null)
            {
                return;
            }
            IElementContainerSelect pELCoverTmp = m_pLayout as IElementContainerSelect;
            pELCoverTmp.DominantElement = vEle;
        }
        private IElement CreateSlopeRuler(string name, string SFname)
        {
            // Same pattern as the north arrow, with title gap 5 and the surround's map set; no
            // dialog.
            IMapFrame pMapFrame = CommonFun.FindMapFrame(m_pLayout);
            IGeoSlopeRuler pGeoLegend = new GeoSlopeRulerClass();
            pGeoLegend.Name = name;
            pGeoLegend.Map = pMapFrame.Map;
            pGeoLegend.TitleGap = 5;
            IMapSurround pMapSurroundTemp = pGeoLegend as IMapSurround;
            IMapSurroundFrame pMapSurroundFrame = new MapSurroundFrameClass();
            pMapSurroundFrame.MapSurround = pMapSurroundTemp;
            pMapFrame.AddMapSurroundFrame(pMapSurroundFrame as MapSurroundFrame);
            IElement pElement = pMapSurroundFrame as IElement;
            if (pElement == null)
            {
                return null;
            }
            pElement.Name = SFname;
            pElement.Geometry = CreateEnvelope(0, 0);
            IElementContainer pCon = m_pLayout as IElementContainer;
            pCon.AddElement(pElement);
            return pElement;
        }
        private IGeometry CreateEnvelope(double w, double h)
        {
            // Returns a box whose lower-left corner is the visible extent's centre shifted by half
            // the requested size, so a nonzero size is centred there. A zero width or height
            // becomes a tenth of the page width or height, measured from the centre. Example with
            // visible X 0-200 and page width 210: w 30 gives X 85-115, and w 0 gives 100-121.
            // Returns null without a layout.
            if (m_pLayout == null) { return null; }
            IPage pPage = m_pLayout.Page;
            double wx = 0, wy = 0;
            pPage.QuerySize(out wx, out wy);
            IEnvelope pEnv = new EnvelopeClass();
            double rx = 0, ry = 0;
            IActiveView av = m_pLayout as IActiveView;
            pEnv = av.VisibleExtent;
            rx = (pEnv.XMin + pEnv.XMax) / 2;
            ry = (pEnv.YMin + pEnv.YMax) / 2;
            pEnv.XMin = rx - w / 2;
            pEnv.YMin = ry - h / 2;
            if (w == 0)
            {
                pEnv.XMax = pEnv.XMin + wx / 10;
            }
            else
            {
                pEnv.XMax = pEnv.XMin + w;
            }
            if (h == 0)
            {
                pEnv.YMax = pEnv.YMin + wy / 10;
            }
            else
            {
                pEnv.YMax = pEnv.YMin + h;
            }
            return pEnv;
        }

        /// <summary>
        /// 隐藏菜单栏元素
        /// </summary>
        private void HideLayoutState()
        {                      
        }

        /// <summary>
        /// 显示菜单栏元素隐藏布局菜单工具栏
        /// </summary>
        private void ShowLayoutState()
        {
            if (m_ActionCmdColl == null)
            {
                return;
            }
            int Count = m_ActionCmdColl.Count;
        }
        /// <summary>
        /// 增加布局视野框//未用过
        /// </summary>
        private void ViewCurEnv_LayOut()
        {
        }

        /// <summary>
        /// 插入边框
        /// </summary>
        /// <returns></returns>
        private bool LInsertBorder()
        {
            return true;
        }

        /// <summary>
        /// 插入格网
        /// </summary>
        /// <returns></returns>
        private bool LInsertGrid()
        {
            return true;
        }

        /// <summary>
        /// 插入格网标记
        /// </summary>
        /// <returns></returns>
        private bool LInsertGridLabel()
        {
            return true;
        }

        //全部到拉框的区域为鼠标默认位置
        private void setMourseDefault()
        {
            SendExclusiveCommand(geoMousePointerConstants.geoMousePointArrow);
        }

        /// <summary>
        /// 刷新工具条
        /// </summary>
        private void JudgeBtnEnabled()
        {           
        }

        /// <summary>
        /// 影藏布局鼠标状态
        /// </summary>
        private void ClearGeoSpaceState()
        {            
        }

        /// <summary>
        /// 设置右键功能启动
        /// </summary>
        private void SetLayoutPopuTool()
        {
        }

        /// <summary>
        /// 排序容器并且移走选择项目，把剩余的容器项目返回
        /// </summary>
        /// <param name="iEC">IElementContainer容器对象</param>
        /// <returns>IMultiElement</returns>
        private IMultiElement sortContainer(IElementContainer iEC)
        {
            // Walks the whole container and moves every element that is also selected into a new
            // multi-element, deleting it from the container. The group's order follows the
            // container's draw order. Returns null when the container has no selection interface,
            // and an empty group when nothing is selected.
            IElementContainerSelect pESelet = iEC as IElementContainerSelect;
            if (pESelet == null)
            {
                return null;
            }
            IMultiElement pIEleCol = new MultiElementClass();

            IElement pIEle=null;
            IElement pIESel=null;
            iEC.Reset();
            pIEle = iEC.Next();
            while (true)
            {//整个的工作都是把ele移动到iEleCol并且从iEC中删除
                if (pIEle == null)
                    break;
                for (int k = 0; k < pESelet.ElementSelectionCount; k++)
                {
                    pIESel = pESelet.SelectedElement(k);
                    if (pIESel == pIEle)// order moved in this loop              
                    {
                        pIEleCol.Add(pIESel);
                        iEC.DeleteElement(pIEle);
                    }
                }
                pIEle = iEC.Next();
            }
            return pIEleCol;//返回的只有其中选中的那些元素
        }

        /// <summary>
        /// 布局视图中图形组成
        /// </summary>
        /// <param name="iContainer"></param>
        private void FunLayoutGroup(IElementContainer iContainer)
        {
            // The new group is added back to the page as one element, named from the group
            // counter, made dominant and selected.
            IElement pElement = sortContainer(iContainer) as IElement; //  把其中选中的要素组装成一个要素
            iContainer.AddElement(pElement);//得到的要素加入地图中
            pElement.Name = "组合元素" + m_MultiElement_Count;
            m_MultiElement_Count++;
            IElementContainerSelect pESelet = iContainer as IElementContainerSelect;
            pESelet.DominantElement = pElement;
            pESelet.SelectElement(pElement);
        }

        /// <summary>
        /// 布局视图中组件分解
        /// </summary>
        /// <param name="iContainer"></param>
        private void FunLayoutUngroup(IElementContainer iContainer)
        {
            IElementContainerSelect pESelet = iContainer as IElementContainerSelect;
            // Acts only when exactly one element is selected and it is a multi-element. Its
            // children are added to the page and selected one by one; the group is then emptied,
            // deleted and unselected, and the first selected element becomes dominant.
            if (pESelet.ElementSelectionCount == 1) //如果只选了一个
            {
                IElement pElement = null;
                IElement pElement1 = pESelet.SelectedElement(0);
                if (pElement1 is IMultiElement)
                {
                    IMultiElement pMulEle = pElement1 as IMultiElement;//把选中的元素转变为复合元素
                    for (int i = 0; i < pMulEle.Count; i++)
                    {
                        pElement = pMulEle.get_Element(i);
                        iContainer.AddElement(pElement);//把转变后的元素的各个子元素加到布局页面上
                        pESelet.SelectElement(pElement);
                    }
                    pMulEle.Clear();//把子元素清空
                    iContainer.DeleteElement(pElement1);//主元素删除                    
                    pESelet.UnselectElement(pElement1);//不再被选中
                    pESelet.DominantElement = pESelet.SelectedElement(0);//主导元素设为0
                }
            }
        }

        /// <summary>
        /// 布局视图中复合图形
        /// </summary>
        /// <param name="iContainer"></param>
        private void FunLayoutGraphic(IElementContainer iContainer)
        {
            // Only map surround frames are converted: the surround's graphics for the layout
            // display are collected into a new multi-element. For any other element type the group
            // stays empty and nothing changes.
            IElementContainerSelect pELCoverTemp = iContainer as IElementContainerSelect;
            IElement pElement = pELCoverTemp.SelectedElement(0);
            IElement pEle = null;
            IMultiElement pMultEle = new MultiElementClass();

            if (pElement is IMapSurroundFrame)//如果这个要素是地图辅助要素
            {
                IMapSurroundFrame pMFrame = pElement as IMapSurroundFrame;//得到地图辅助要素图形接口
                IMapSurround pMapSurr = pMFrame.MapSurround;//创建地图辅助要素图层接口

                //得到Graphic接口在其中获得的元素成为一个多元素
                IGraphicsComposite pGraphicComp = pMapSurr as IGraphicsComposite;
                // The graphics are produced for the layout's display, so they match what the
                // surround shows on the page.
                IActiveView av = m_pLayout as IActiveView;
                IEnumElement pEnumEle = pGraphicComp.get_Graphics(av.Display,null);//应该是只有一个多元素
                pEnumEle.Reset();
                do
                {
                    pEnumEle.Next(ref pEle);//获得其中的元素遍历全部
                    if (pEle == null)
                    {
                        break;
                    }
                    pMultEle.Add(pEle);
                } while (true);

                pEle = pMultEle as IElement;

                //如果为一个元素返回这一个元素但是如果有多个元素就返回多元素了
                if ((pMultEle.Count == 1) && (pMultEle.get_Element(0) is IMultiElement))
                {
                    // A single multi-element child is used directly instead of being wrapped in a
                    // second group.
                    pEle = pMultEle.get_Element(0);
                }
                // The surround is detached from the map frame and its map, and its frame element
                // is deleted from the page before the converted graphics are added.
                CommonFun.FindMapFrame(m_pLayout).DeleteMapSurroundFrame(pMFrame as MapSurroundFrame);//删除在地图框中的地图辅助因素进行统一进行图层的更新
                pMapSurr.Map = null;//把map设置为空
                iContainer.DeleteElement(pElement);//插入地图中的要素删除
            }
            // Only when graphics were produced: the result is added, named recursively and made
            // the dominant, selected element.
            if (pMultEle.Count > 0)//再次存放这个数目
            {
                iContainer.AddElement(pEle);
                NameAllElementsFromGraphics(pEle);//把所有元素命名存入集合
                pELCoverTemp.DominantElement = pEle;
                pELCoverTemp.SelectElement(pEle);
            }
        }

        /// <summary>
        /// 命名所有通过布局切割后得到的元素
        /// </summary>
        private void NameAllElementsFromGraphics(IElement pEle)
        {
            // Names a group and then, recursively, each child, drawing on the counters the insert
            // methods use, so numbering continues across both. Example with the group counter at 3
            // and a group of two geometry elements with the geometry counter at 5: the names end
            // in 3, 5 and 6, and the counters move to 4 and 7. Elements of other types keep their
            // names.
            if (pEle is IMultiElement)
            {
                pEle.Name = "组合元素" + m_MultiElement_Count;
                m_MultiElement_Count++;
                IMultiElement pMEle = pEle as IMultiElement;
                IElement pEleTemp = null;
                for (int k = 0; k < pMEle.Count; k++)
                {
                    //递回调用自己
                    pEleTemp = pMEle.get_Element(k);
                    NameAllElementsFromGraphics(pEleTemp);
                }
            }
            if (pEle is IGeometryElement)
            {
                pEle.Name = "几何元素" + m_GeometryEle_Count;
                m_GeometryEle_Count++;
            }
            else if (pEle is ITextElement)
            {
                pEle.Name = "文本" + m_TextEle_Count;
                m_TextEle_Count++;
            }
            else if (pEle is IPictureElement)
            {
                pEle.Name = "图片" + m_PicEle_Count;
                m_PicEle_Count++;
            }
        }

        /// <summary>
        /// 布局视图得到选中的元素
        /// </summary>
        /// <returns></returns>
        private Collection<IElement> GetEleContainSel()
        {
            // Copies the current selection into a list in selection order.
            Collection<IElement> pArr = new Collection<IElement>();
            IElementContainerSelect pELCover = m_pLayout as IElementContainerSelect;
            for (int i = 0; i < pELCover.ElementSelectionCount; i++)
            {
                pArr.Add(pELCover.SelectedElement(i));
            }
            return pArr;
        }

        /// <summary>
        /// 布局图框属性设置
        /// </summary>
        /// <returns>替换地图</returns>
        private bool FunLayoutFramePro(IElement pEle)
        {

            // Each Fun*Pro method opens the shared property form in view mode for one element type
            // and hooks Apply to a redraw. After the form closes, it returns the form's
            // PropertyChanged flag.
            ArrayList vAry = new ArrayList();
            vAry.Add(pEle);
            //不管怎样这个类型都是布局
            Layout.Forms.Property pProperty = new Layout.Forms.Property(GeoStarDesktop6.CLayout.FormType.ViewProperty, GeoStarDesktop6.CLayout.ElementType.geoLayout, vAry);
            pProperty.ClickApply += new EventHandler(vProperty_ClickApply);
            pProperty.ShowDialog();
            return pProperty.PropertyChanged;
        }

        /// <summary>
        /// 布局图例属性设置
        /// </summary>
        /// <returns>替换地图</returns>
        private bool FunLegendPro(IElement pEle)
        {
            ArrayList vAry = new ArrayList();
            vAry.Add(pEle);
            Layout.Forms.Property pProperty = new Layout.Forms.Property(GeoStarDesktop6.CLayout.FormType.ViewProperty, GeoStarDesktop6.CLayout.ElementType.Legend, vAry);
            pProperty.ClickApply += new EventHandler(vProperty_ClickApply);
            pProperty.ShowDialog();
            return pProperty.PropertyChanged;
        }

        /// <summary>
        /// 布局指北针属性设置
        /// </summary>
        /// <returns>替换地图</returns>
        private bool FunNorthArrowPro(IElement pEle)
        {
            ArrayList vAry = new ArrayList();
            vAry.Add(pEle);
            Layout.Forms.Property pProperty = new Layout.Forms.Property(GeoStarDesktop6.CLayout.FormType.ViewProperty, GeoStarDesktop6.CLayout.ElementType.NorthArrow, vAry);
            pProperty.ClickApply += new EventHandler(vProperty_ClickApply);
            pProperty.ShowDialog();
            return pProperty.PropertyChanged;
        }

        /// <summary>
        /// 布局中比例尺属性设置
        /// </summary>
        /// <returns>替换地图</returns>
        private bool FunScaleBarPro(IElement pEle)
        {
            ArrayList vAry = new ArrayList();
            vAry.Add(pEle);
            Layout.Forms.Property pProperty = new Layout.Forms.Property(GeoStarDesktop6.CLayout.FormType.ViewProperty, GeoStarDesktop6.CLayout.ElementType.Scale, vAry);
            pProperty.ClickApply += new EventHandler(vProperty_ClickApply);
            pProperty.ShowDialog();
            return pProperty.PropertyChanged;
        }

        /// <summary>
        /// 布局三北方向线属性设置
        /// </summary>
        /// <returns>替换地图</returns>
        private bool FunThreeNorthLinePro(IElement pEle)
        {
            ArrayList vAry = new ArrayList();
            vAry.Add(pEle);
            Layout.Forms.Property pProperty = new Layout.Forms.Property(GeoStarDesktop6.CLayout.FormType.ViewProperty, GeoStarDesktop6.CLayout.ElementType.ThreeNorth, vAry);
            pProperty.ClickApply += new EventHandler(vProperty_ClickApply);
            pProperty.ShowDialog();
            return pProperty.PropertyChanged;
        }

        /// <summary>
        /// 布局接图表属性设置
        /// </summary>
        /// <returns>替换地图</returns>
        private bool FunJoinPro(IElement pEle)
        {
            ArrayList vAry = new ArrayList();
            vAry.Add(pEle);
            Layout.Forms.Property pProperty = new Layout.Forms.Property(GeoStarDesktop6.CLayout.FormType.ViewProperty, GeoStarDesktop6.CLayout.ElementType.Maptable, vAry);
            pProperty.ClickApply += new EventHandler(vProperty_ClickApply);
            pProperty.ShowDialog();
            return pProperty.PropertyChanged;
        }

        /// <summary>
        /// 布局坡度尺属性设置
        /// </summary>
        private bool FunSlopePro(IElement pEle)
        {
            ArrayList vAry = new ArrayList();
            vAry.Add(pEle);
            Layout.Forms.Property pProperty = new Layout.Forms.Property(GeoStarDesktop6.CLayout.FormType.ViewProperty, GeoStarDesktop6.CLayout.ElementType.SlopeRuler, vAry);
            pProperty.ClickApply += new EventHandler(vProperty_ClickApply);
            pProperty.ShowDialog();
            return pProperty.PropertyChanged;
        }

        /// <summary>
        /// 布局文本属性设置
        /// </summary>
        /// <returns>替换地图</returns>
        private bool FunTextPro(IElement pEle)
        {
            ArrayList vAry = new ArrayList();
            vAry.Add(pEle);
            Layout.Forms.Property pProperty = new Layout.Forms.Property(GeoStarDesktop6.CLayout.FormType.ViewProperty, GeoStarDesktop6.CLayout.ElementType.Text, vAry);
            pProperty.ClickApply += new EventHandler(vProperty_ClickApply);
            pProperty.ShowDialog();
            return pProperty.PropertyChanged;
        }

        /// <summary>
        /// 布局中图片属性设置
        /// </summary>
        private bool FunPicPro(IElement pEle)
        {
            ArrayList vAry = new ArrayList();
            vAry.Add(pEle);
            Layout.Forms.Property pProperty = new Layout.Forms.Property(GeoStarDesktop6.CLayout.FormType.ViewProperty, GeoStarDesktop6.CLayout.ElementType.Picture, vAry);
            pProperty.ClickApply += new EventHandler(vProperty_ClickApply);
            pProperty.ShowDialog();
            return pProperty.PropertyChanged;
        }

        /// <summary>
        /// 布局中对象属性设置
        /// </summary>
        private bool FunGeometrytPro(IElement pEle)
        {
            ArrayList vAry = new ArrayList();
            vAry.Add(pEle);
            Layout.Forms.Property pProperty = new Layout.Forms.Property(GeoStarDesktop6.CLayout.FormType.ViewProperty, GeoStarDesktop6.CLayout.ElementType.Geometry, vAry);
            pProperty.ClickApply += new EventHandler(vProperty_ClickApply);
            pProperty.ShowDialog();
            return pProperty.PropertyChanged;
        }

        /// <summary>
        /// 布局中复合属性设置
        /// </summary>
        private bool FunMultiPro(IElement pEle)
        {
            ArrayList vAry = new ArrayList();
            vAry.Add(pEle);
            Layout.Forms.Property pProperty = new Layout.Forms.Property(GeoStarDesktop6.CLayout.FormType.ViewProperty, GeoStarDesktop6.CLayout.ElementType.MultiElement, vAry);
            pProperty.ClickApply += new EventHandler(vProperty_ClickApply);
            pProperty.ShowDialog();
            return pProperty.PropertyChanged;
        }

        /// <summary>
        /// 保存模板
        /// </summary>
        private bool FunSaveTemplate(string strPath)
        {            
            //Templatefile用作读取Template，而Template可以从布局中获取到
            TemplateFile pTplFile = new TemplateFileClass();
            // Packs the current page layout, element pairs and template cells into a template file
            // and saves it to strPath; null managers are left out. Returns true once Save returns,
            // and an exception from Save reaches the caller.
            ITemplate pTpl = new TemplateClass();

            //这是给模板赋值：赋值元素对表和分隔格矩形区域
            pTpl.PageLayout = m_pLayout;
            if (m_pElementPairs != null)
            {
                pTpl.ElementPairs = m_pElementPairs as ElementPairs;
            }
            pTplFile.Template = pTpl as Template;
            if (m_pTemplateCells != null)
            {
                pTplFile.TemplateCells = m_pTemplateCells as TemplateCells;
            }
            pTplFile.Save(strPath);
            return true;
        }

        /// <summary>
        /// 布局中元素对齐操作
        /// </summary>
        private void DoElementRelation()
        {
            // Aligns every selected element to the dominant one along the axis chosen by
            // m_EleRelationType. Needs a dominant element with bounds and at least two selected
            // elements; otherwise it returns with the type unchanged.
            IElementContainerSelect pElCoverSel = (IElementContainerSelect)m_pLayout;
            IElement pEle = pElCoverSel.DominantElement; //得到主要的编辑元素        
            if (pEle == null)
            {
                return;
            }
            int nCount = pElCoverSel.ElementSelectionCount;
            if (nCount < 2) // 没有要素可以选择或没有足够的要素可以选择
            {
                return;
            }
            IMap pMap = GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoGetMap, "View", null) as IMap;
            // All bounds are measured with the display transformation of the map returned by
            // geoGetMap.
            IEnvelope pDesEnv = pEle.CalculateBounds((pMap as IActiveView).Display.DisplayTransformation);//主导元素的边界                   
            if (pDesEnv == null)
            {
                return;
            }
            IEnvelope pSrcEnv = null;
            double x = 0;
            double y = 0;
            for (int i = 0; i < nCount; i++)
            {
                pSrcEnv = pElCoverSel.SelectedElement(i).CalculateBounds((pMap as IActiveView).Display.DisplayTransformation); //每个选择的要素的边界 
                // An element without bounds stops the method at once: elements already handled
                // stay moved, the relation type is not reset and nothing is redrawn.
                if (pSrcEnv == null)
                {
                    return;
                }
                
                switch (m_EleRelationType)//计算选择编辑元素x和y方向需要移动的偏移量
                {
                    case ElementRelationType.ELERELATION_VERDIS_TT:
                        x = 0;
                        // Offsets are source minus target, and the element is moved by their
                        // negation. Example for left alignment: target XMin 20 and element XMin 50
                        // give x = 30 and Move(-30, 0), so the element's XMin becomes 20. The
                        // dominant element itself gets a 0 offset.
                        y = pSrcEnv.YMax - pDesEnv.YMax;
                        break;
                    case ElementRelationType.ELERELATION_VERDIS_MM:
                        x = 0;
                        y = (pSrcEnv.YMax + pSrcEnv.YMin) / 2 - (pDesEnv.YMax + pDesEnv.YMin) / 2;
                        break;
                    case ElementRelationType.ELERELATION_VERDIS_BB:
                        x = 0;
                        y = pSrcEnv.YMin - pDesEnv.YMin;
                        break;
                    case ElementRelationType.ELERELATION_HORDIS_RR:
                        x = pSrcEnv.XMax - pDesEnv.XMax;
                        y = 0;
                        break;
                    case ElementRelationType.ELERELATION_HORDIS_MM:
                        x = (pSrcEnv.XMax + pSrcEnv.XMin) / 2 - (pDesEnv.XMax + pDesEnv.XMin) / 2;
                        y = 0;
                        break;
                    case ElementRelationType.ELERELATION_HORDIS_LL:
                        x = pSrcEnv.XMin - pDesEnv.XMin;
                        y = 0;
                        break;
                    case ElementRelationType.ELERELATION_DEFAULT:
                        break;
                }

                //把偏移量传到外面完成元素的移动
                ITransform2D pT2D = pElCoverSel.SelectedElement(i) as ITransform2D;
                pT2D.Move( - x, -y);
            }

            m_EleRelationType = ElementRelationType.ELERELATION_DEFAULT;//进行各元素对齐后各元素间的关系初始化
            LayoutRefresh();
        }

        /// <summary>
        /// 布局中元素宽度排序
        /// </summary>
        /// <param name="direction">排序的方向</param>
        private void moveElements(long direction)
        { 
        }

        /// <summary>
        /// 改变图例中图层的图例//作废
        /// </summary>
        /// <param name="pLegend"></param>
        /// <param name="pLayer"></param>
        /// <returns></returns>
        private bool LChangeLegend(IGeoLegend pLegend, ILayer pLayer)
        {
            return true;
        }

        /// <summary>
        /// 改变图例中图层的图例类型//作废
        /// </summary>
        /// <param name="pLegend"></param>
        /// <param name="pLayer"></param>
        /// <param name="pClassFormat"></param>
        /// <param name="Index"></param>
        /// <returns></returns>
        private bool LChangeItem(IGeoLegend pLegend, ILayer pLayer, GeoLegendClassFormat pClassFormat, int Index)
        {
            return true;
        }
        /// <summary>
        /// 重新设置布局工具条
        /// </summary>
        private void ResetCmbLayoutPercent()
        {            
        }

        /// <summary>
        /// 布局图形剪切
        /// </summary>
        /// <param name="iContainer"></param>
        private void FunLayoutCut(IElementContainer iContainer)
        {
            // Copies to the clipboard, then deletes through LDeleteElement, which also unregisters
            // surround frames and redraws.
            PutAllElementSelToClipboard(iContainer);
            LDeleteElement();            
        }

        /// <summary>
        /// 布局图形拷贝
        /// </summary>
        /// <param name="iContainer"></param>
        private void FunLayoutCopy(IElementContainer iContainer)
        {
            PutAllElementSelToClipboard(iContainer);
        }

        /// <summary>
        /// 布局图形粘贴
        /// </summary>
        /// <param name="iContainer"></param>
        private void FunLayoutPaste(IElementContainer iContainer)
        {
            // Clears the selection and reads the clipboard's format list. Element data in the
            // custom format is read back, and each element is shifted by 10 on both axes, added
            // and made dominant. Otherwise, if format 13 is present, a new text element is made
            // through CreateText and its dialog. The clipboard is closed at the end in both cases.
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoClearSelectedElements, "View", null);
            IGeoClipBoardOp clipboardop = new GeoClipBoardOpClass();
            clipboardop.OpenClipboard();
            Array clipboardformatids = clipboardop.GetAllClipboardFormatID();
            Collection<int> ids = new Collection<int>();
            foreach (int id in clipboardformatids)
            {
                ids.Add(id);
            }
            IElement pEle = null;
            int hGlobal = 0;
            
            if (ids.Contains(g_EleColId))
            {
                hGlobal = clipboardop.GetClipboardDataByID(g_EleColId);
                if (hGlobal != 0)
                {
                    IGeoElements pEles = clipboardop.ConvertStreamToElementCollection(hGlobal);
                    ITransform2D pT2D = null;
                    for (int i = 0; i < pEles.Count; i++)
                    {
                        pEles.Item(i, out pEle);
                        pT2D = pEle as ITransform2D;
                        // Example: an element copied at X 20-40 is pasted at 30-50, so a paste
                        // over the original shows up as an offset copy.
                        pT2D.Move(10.0, 10.0);//两个坐标方向都移动10
                        iContainer.AddElement(pEle);
                        SelectEle(pEle);
                    }
                }
            }
            else if (ids.Contains(13))
            {
                hGlobal = clipboardop.GetClipboardDataByID(13);
                if (hGlobal != 0)
                {
                    String szName = "文本" + m_TextEle_Count;
                    IMap pMap = GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoGetMap, "View", null) as IMap;
                    // The clipboard handle is only checked for being nonzero; the text element's
                    // content comes from CreateText and its dialog.
                    pEle = CreateText("Text", szName, pMap);
                    if (pEle != null)
                    {
                        m_TextEle_Count++;
                        SelectEle(pEle);
                    }
                }
            }
            LSelectPnt();
            LayoutRefresh();
            clipboardop.CloseClipboard();
        }

        /// <summary>
        /// 布局中把选中的图形放入剪切板
        /// </summary>
        /// <param name="iContainer"></param>
        private void PutAllElementSelToClipboard(IElementContainer iContainer)
        {
            // Collects the selected elements except map frames. With nothing selected, it returns
            // before touching the clipboard.
            IGeoClipBoardOp clipboardop = new GeoClipBoardOpClass();
            IElementContainerSelect pELCover = iContainer as IElementContainerSelect;
            if (pELCover.ElementSelectionCount < 1)
            {
                return;
            }
            IGeoElements pEles = new GeoElementsClass();
            IElement pEle;
            for (int i = 0; i < pELCover.ElementSelectionCount; i++)
            {
                pEle = pELCover.SelectedElement(i);
                if (pEle is MapFrame)
                {
                    continue;
                }
                pEles.Add(pEle);
            }
            clipboardop.OpenClipboard();
            // The clipboard is emptied, then two forms are stored: a rendered picture under format
            // 14, and a stream under the custom format that paste reads back.
            clipboardop.EmptyClipboard();
            IActiveView pActView = m_pLayout as IActiveView;
            int hGlobal = clipboardop.ConvertElementCollectionToPicture(pEles as GeoElements, pActView.Display.DisplayTransformation, (short)2);
            if (hGlobal != 0)
            {
                clipboardop.SetClipboadDataByID(14, hGlobal);
            }
            hGlobal = clipboardop.ConvertElementCollectionToStream(pEles as GeoElements);
            if (hGlobal != 0)
            {
                clipboardop.SetClipboadDataByID(g_EleColId, hGlobal);
            }
            clipboardop.CloseClipboard();
        }
        /// <summary>
        /// 布局中判断是否可粘贴
        /// </summary>
        private void JudgePasteEnable()
        {
            // Enables Paste on the layout context band when the clipboard holds the custom element
            // format or format 13, the same two formats FunLayoutPaste accepts.
            IGeoClipBoardOp clipboardop = new GeoClipBoardOpClass();
            clipboardop.OpenClipboard();
            Array clipboardformatids = clipboardop.GetAllClipboardFormatID();
            Collection<int> ids = new Collection<int>();
            foreach (int id in clipboardformatids)
            {
                ids.Add(id);
            }
            ICommandControl civ = GeoStarDesktop6.CLayout.m_Help.m_App.CommadBands["View.LayoutBandButton"].Controls["Layout.Paste"];

            if (ids.Contains(g_EleColId) || ids.Contains(13))
            {
                civ.Enabled = true;
            }
            else
            {
                civ.Enabled = false;
            }
            clipboardop.CloseClipboard();
        }

        private void set2DviewMouseAction()
        {
        }

        /// <summary>
        /// 计算元素的大小
        /// </summary>
        /// <param name="iEle"></param>
        /// <param name="dfSize"></param>
        /// <returns></returns>
        private double getPointElementSize(IElement iEle, double dfSize)
        {
            double dfRetSize = 0;  
            return dfRetSize;
        }

        /// <summary>
        /// 拉框制图执行操作
        /// </summary>
        /// <param name="vArrList">两个参数的ArryList:一个几何对象,拉框的框架;另一个为比例尺</param>
        private bool DoRectCarto(ArrayList vArrList)
        {
            //pt--拉的矩形框架
            //dScale--拉的矩形所代表的比例尺
            IGeometry pt = vArrList[0] as IGeometry;
            // Reads the dragged geometry and the second list item as wid; a null geometry envelope
            // returns false.
            double wid = System.Convert.ToDouble(vArrList[1]);
            IEnvelope envl = pt.Envelope;
            if (envl == null)
            {
                return false;
            }
            IMap pMap = GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoGetMap, "View", null) as IMap;
            IEnvelope envlMap = (pMap as IActiveView).VisibleExtent;
            // The map's visible extent is intersected with the dragged box.
            envlMap.Intersect(envl);
            if (envlMap == null)
            {
                return false;
            }            
            IEnvelope _pTemplateEnvlope = new EnvelopeClass();
            _pTemplateEnvlope.XMin = envlMap.XMin;
            _pTemplateEnvlope.XMax = envlMap.XMax;
            _pTemplateEnvlope.YMin = envlMap.YMin;
            _pTemplateEnvlope.YMax = envlMap.YMax;
            _pTemplateEnvlope.SpatialReference = pMap.SpatialReference;

            //调用显示所有模板文件
            string path = DesktopHelp.CDesktopHelp.ExeAbsoluteFile("..\\Data\\Layout\\ThematicBorder.gst");

            // The dialog gets a fixed border template from the data folder, the wid value, the
            // shared layer-clip dictionary and the dragged geometry as its border.
            Forms.RectCarto pRectCartoDlg = new Forms.RectCarto(this);
            
            pRectCartoDlg.setMapCode("拉框制图", path, wid, null, m_LayerClipColl);
            pRectCartoDlg.BorderGeometry = pt;           
            if (DialogResult.Cancel == pRectCartoDlg.ShowDialog())
            {
                return false;
            }
            // Cancel, or a missing pairs, cells or page layout in the dialog, returns false with
            // the current layout unchanged.
            if (pRectCartoDlg.ElementPairs == null || pRectCartoDlg.TemplateCells == null || pRectCartoDlg.PageLayout == null)
            {
                return false;
            }
            // The dialog's layout and view extent become current, so HideLayoutView will restore
            // that extent.
            this.m_pLayout = pRectCartoDlg.PageLayout;
            this.m_pViewEnv = pRectCartoDlg.ViewEnvelop;
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoRefreshShowView, "View", null);            
            // LlockMap runs again only while the map is marked locked.
            if (m_isLockMap)
            {
                LlockMap();
            }
            //元素对表清空--对布局中使用的对表元素数组重新加载
            m_pElementPairs.DeleteAll();
            {
                ElementPair pElementPair;
                // Pairs and cells are cleared and refilled from the dialog, skipping null entries.
                for (int i = 0; i < pRectCartoDlg.ElementPairs.Count; i++)
                {
                    pRectCartoDlg.ElementPairs.Item(i, out pElementPair);
                    if (pElementPair != null)
                    {
                        m_pElementPairs.Add(pElementPair);
                    }
                }
            }

            //模板绘制分隔区域清空--在布局中添加由拉框制图页面加载过来的分格区元素数组中的所有元素
            m_pTemplateCells.DeleteAll();
            {
                TemplateCell pTmpCell;
                for (int i = 0; i < pRectCartoDlg.TemplateCells.Count; i++)
                {
                    pRectCartoDlg.TemplateCells.Item(i, out pTmpCell); if (pTmpCell != null) { m_pTemplateCells.Add(pTmpCell); }
                }
            }
            // Select mode, full view and a redraw finish the drag-box operation.
            LSelectPnt();
            LViewAll();
            LayoutRefresh();
            return true;
        }
        private void SendExclusiveCommand(geoMousePointerConstants geoMousePtConstant)
        {
            // Sets the view's mouse pointer through geoSetMouseState; every tool method calls this
            // before switching the view mode.
            GeoStarDesktop6.CLayout.m_Help.SendMessage(geoEventType.geoSetMouseState, "View", geoMousePtConstant);
        }
        /// <summary>
        /// 将可编辑对象以拉框位置进行排序,返回的数组可用于布局编排
        /// </summary>
        /// <param name="pECSel">可编辑对象的集合</param>
        /// <param name="pDT">目标图空间大小等参数</param>
        /// <param name="nMode">编排的方式:1按x方向2按y方向</param>
        /// <returns>电排序后的对象集合</returns>
        private Collection<IElement> sortElementToCol(IElementContainerSelect pECSel, IDisplayTransformation pDT, int nMode)
        {
            // Returns the selected elements ordered by XMin when nMode is 1, otherwise by YMin.
            // All bounds are read once into arrEnvelope before the passes start.
            Collection<IElement> arrElement = new Collection<IElement>();
            Collection<IEnvelope> arrEnvelope = new Collection<IEnvelope>();
            IElement pEle;
            IEnvelope pEnv;
            for (int i = 0; i < pECSel.ElementSelectionCount; i++)//得到所有的对象
            {
                pEle = pECSel.SelectedElement(i);
                pEnv = pEle.CalculateBounds(pDT);//得到对象的范围
                arrEnvelope.Add(pEnv);
            }
            int indexFirst = 1;
            double yValuePre = -999;
            double yValueMin;
            double yValue;
            //对每一个对象进行包络的偏序排序
            for (int i = 0; i < pECSel.ElementSelectionCount; i++)
            {
                // Each pass picks the element whose coordinate is the smallest value above the
                // previous pick and no greater than 999; ties go to the later index. Example: XMin
                // values 30, 10 and 20 at indexes 0-2 give picks 10, 20, 30, that is indexes 1, 2,
                // 0. A pass finding no candidate adds the previous pass's element again.
                yValueMin = 999;
                for (int j = 0; j < pECSel.ElementSelectionCount; j++)
                {
                    pEnv = arrEnvelope[j];
                    if (nMode == 1)//以x坐标排序
                    {
                        yValue = pEnv.XMin;
                    }
                    else//以y坐标排序
                    {
                        yValue = pEnv.YMin;
                    }
                    //此次排序结果从小到大
                    if (yValue > yValuePre && yValue <= yValueMin)
                    {
                        yValueMin = yValue;
                        indexFirst = j;
                    }
                }
                yValuePre = yValueMin;
                pEle = pECSel.SelectedElement(indexFirst);
                arrElement.Add(pEle);
            }
            return arrElement;
        }
        /// <summary>
        /// 只获得布局视图状态
        /// </summary>
        public bool isLayout
        {
            get
            {
                // True between ShowLayoutView and HideLayoutView.
                return m_isLayout;
            }
        }
        /// <summary>
        /// 获得或设置应用程序对象
        /// </summary>
        public GeoStarDesktop6.IApplication Application
        {
            get
            {
                // Stored only; every command-band lookup in this class goes through
                // GeoStarDesktop6.CLayout.m_Help.m_App instead of this value.
                return m_App;
            }
            set
            {
                m_App = value;
            }
        }


        /// <summary>
        /// 获取或设置创建的插件的键值信息
        /// </summary>
        public string key
        {
            get
            {
                return m_Key;
            }
            set
            {
                m_Key = value;
            }
        }

        /// <summary>
        /// 获得或设置鼠标控制开关
        /// </summary>
        public bool EnableMouse
        {
            get
            {
                return m_EnableMouse;
            }
            set
            {
                m_EnableMouse = value;
            }
        }

        /// <summary>
        /// 布局工具条集合
        /// </summary>
        public Collection<object> ActionCmdColl
        {
            get
            {
                // The setter replaces the collection; ShowLayoutState returns early when it is
                // null.
                return m_ActionCmdColl;
            }
            set
            {
                m_ActionCmdColl = value;
            }
        }

        /// <summary>
        /// 布局中的右击菜单
        /// </summary>
        public Collection<object> LayoutPopCmdColl
        {
            get
            {
                return m_LayoutPopCmdColl;
            }
            set
            {
                m_LayoutPopCmdColl = value;
            }
        }
        private Collection<object> LayoutViewColl
        {
            get
            {
                return m_LayoutViewColl;
            }
            set
            {
                m_LayoutViewColl = value;
            }
        }
        /// <summary>
        /// 添加子项的标题名称
        /// </summary>
        public string AddinName
        {
            set
            {
                m_AddinName = value;
            }
        }
    } //布局管理
}
