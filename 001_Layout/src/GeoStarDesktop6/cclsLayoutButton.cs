namespace GeoStarDesktop6
{
    using System;
    using Layout;
    using GeoStarCore;
    using DesktopHelp;

    public class CLayout : GeoStarCore.IExtensibility, GeoStarCore.IDealEvent
    {
        /// <summary>
        /// Add-in name received in OnConnection; nothing else in this class reads it.
        /// </summary>
        private string m_sAddinName;
        /// <summary>
        /// Host application, cast from the object passed to OnConnection. It is cast again to
        /// IEventManager there, so it must be set before the subscriptions.
        /// </summary>
        private GeoStarCore.IApplication m_App;
        /// <summary>
        /// The one layout object for the lifetime of this add-in. Every button command and every
        /// forwarded event acts on it, and its isLayout flag chooses between the show and hide
        /// paths.
        /// </summary>
        private CLayoutObject m_LayoutObj = new CLayoutObject();
        /// <summary>
        /// Static help object, built in OnConnection from the host application and add-in name.
        /// Because it is static internal, other classes in the assembly reach it through the type
        /// rather than through an instance.
        /// </summary>
        static internal CDesktopHelp m_Help;


        /// <summary>
        /// Translates a command control's Name into exactly one call on m_LayoutObj. A name that
        /// matches no case does nothing. The method returns true whatever the name was, so the
        /// result cannot tell a caller whether the command was recognised, and DealEvent ignores it
        /// anyway.
        /// </summary>
        private bool DealButtonClick(object objCommand)
        {
            GeoStarCore.ICommandControl pCmd = objCommand as GeoStarCore.ICommandControl;
            switch (pCmd.Name)
            {
                // Works as a toggle: when isLayout is false the view is shown, and when it is true
                // the same command hides it.
                case "Layout.Showlayout":
                    if (!m_LayoutObj.isLayout)
                        m_LayoutObj.ShowLayoutView();
                    else
                        m_LayoutObj.HideLayoutView();
                    break;
                case "Layout.LayoutSelect":
                    m_LayoutObj.LSelectPnt();
                    break;
                case "Layout.ZoomIn":
                    m_LayoutObj.LZoomIn();
                    break;
                case "Layout.ZoomOut":
                    m_LayoutObj.LZoomOut();
                    break;
                case "Layout.Pan":
                    m_LayoutObj.LPan();
                    break;
                case "Layout.CenterZoomIn":
                    m_LayoutObj.LCenterZoomIn();
                    break;
                case "Layout.CenterZoomOut":
                    m_LayoutObj.LCenterZoomOut();
                    break;
                case "Layout.ViewAll":
                    m_LayoutObj.LViewAll();
                    break;
                case "Layout.Refresh":
                    m_LayoutObj.LRefresh();
                    break;
                case "Layout.ViewFull":
                    m_LayoutObj.LViewFull();
                    break;
                case "Layout.LRectCarto":
                    m_LayoutObj.LRectCarto();
                    break;
                case "Layout.InsertText":
                    m_LayoutObj.LInsertText();
                    break;
                case "Layout.InsertPicture":
                    m_LayoutObj.LInsertPic();
                    break;
                case "Layout.InsertNorthArrow":
                    m_LayoutObj.LInsertNorthArrow();
                    break;
                case "Layout.InsertScale":
                    m_LayoutObj.LInsertScale();
                    break;
                case "Layout.InsertSlopeRuler":
                    m_LayoutObj.LInsertSlopeRuler();
                    break;
                case "Layout.InsertThreeNorth":
                    m_LayoutObj.LInsertThreeNorthLine();
                    break;
                case "Layout.InsertMaptable":
                    m_LayoutObj.LInsertJoinMaptabel();
                    break;
                case "Layout.InsertLegend":
                    m_LayoutObj.LInsertLegend();
                    break;
                case "Layout.OpenTemplate":
                    m_LayoutObj.OpenTemplate();
                    break;
                // Opens the layout base with a null argument; no value is passed from the command.
                case "Layout.LayoutBase":
                    m_LayoutObj.LayoutBaseL(null);
                    break;
                case "Layout.SaveTemplate":
                    m_LayoutObj.SaveTemplate();
                    break;
                case "Layout.SaveAs":
                    m_LayoutObj.SaveAsTemplate();
                    break;
                case "Layout.TemplateApply":
                    m_LayoutObj.LSelTemplate();
                    break;
                case "Layout.TemplateCells":
                    m_LayoutObj.LTemplateCells();
                    break;
                case "Layout.Option":
                    m_LayoutObj.LayoutOption();
                    break;
                // The cut command is named "Shear" here and maps to LayoutEdit.LayoutCut.
                case "Layout.Shear":
                    m_LayoutObj.DoLayoutEdit(LayoutEdit.LayoutCut);
                    break;
                case "Layout.Copy":
                    m_LayoutObj.DoLayoutEdit(LayoutEdit.LayoutCopy);
                    break;
                case "Layout.Paste":
                    m_LayoutObj.DoLayoutEdit(LayoutEdit.LayoutPaste);
                    break;
                // Grouping, z-order and property commands all go through one entry point, told
                // apart only by the LayoutAction value.
                case "Layout.Group":
                    m_LayoutObj.DoLayoutAction(LayoutAction.geoLayoutGroup);
                    break;
                case "Layout.Ungroup":
                    m_LayoutObj.DoLayoutAction(LayoutAction.geoLayoutUngroup);
                    break;
                case "Layout.Graphic":
                    m_LayoutObj.DoLayoutAction(LayoutAction.geoLayoutGraphic);
                    break;
                case "Layout.Forward":
                    m_LayoutObj.DoLayoutAction(LayoutAction.geoLayoutForward);
                    break;
                case "Layout.Backward":
                    m_LayoutObj.DoLayoutAction(LayoutAction.geoLayoutBackward);
                    break;
                case "Layout.Front":
                    m_LayoutObj.DoLayoutAction(LayoutAction.geoLayoutFront);
                    break;
                case "Layout.Back":
                    m_LayoutObj.DoLayoutAction(LayoutAction.geoLayoutBack);
                    break;
                case "Layout.Property":
                    m_LayoutObj.DoLayoutAction(LayoutAction.geoLayoutProperty);
                    break;
                case "Layout.AddPoint":
                    m_LayoutObj.LAddPoint();
                    break;
                case "Layout.AddLine":
                    m_LayoutObj.LAddPolyline();
                    break;
                case "Layout.AddRound":
                    m_LayoutObj.LAddCircle();
                    break;
                case "Layout.AddEnvelope":
                    m_LayoutObj.LAddEnvelope();
                    break;
                case "Layout.AddArea":
                    m_LayoutObj.LAddPolygon();
                    break;
                case "Layout.AlignLeft":
                    m_LayoutObj.LAlignLeft();
                    break;
                case "Layout.AlignRight":
                    m_LayoutObj.LAligRight();
                    break;
                case "Layout.AlignTop":
                    m_LayoutObj.LAlignTop();
                    break;
                case "Layout.AlignBottom":
                    m_LayoutObj.LAlignBotton();
                    break;
                case "Layout.AlignVerCenter":
                    m_LayoutObj.LAligVerCerter();
                    break;
                case "Layout.AlignCenter":
                    m_LayoutObj.LAlignCenter();
                    break;
                // Distribution passes 1 for the horizontal command and 2 for the vertical one.
                case "Layout.HorDist":
                    m_LayoutObj.LDistribution(1);
                    break;
                case "Layout.VerDist":
                    m_LayoutObj.LDistribution(2);
                    break;
                // LMakeThemSame uses 1 for width, 2 for height and 0 for SameSize, so 0 is the
                // combined case.
                case "Layout.SameWidth":
                    m_LayoutObj.LMakeThemSame(1);
                    break;
                case "Layout.SameHeight":
                    m_LayoutObj.LMakeThemSame(2);
                    break;
                case "Layout.SameSize":
                    m_LayoutObj.LMakeThemSame(0);
                    break;
                // LCenterThem follows the same numbering as LMakeThemSame: 1 for the horizontal
                // command, 2 for vertical, and 0 for the absolute-centre command that covers both.
                case "Layout.HorCerter":
                    m_LayoutObj.LCenterThem(1);
                    break;
                case "Layout.VerCenter":
                    m_LayoutObj.LCenterThem(2);
                    break;
                case "Layout.AbsCenter":
                    m_LayoutObj.LCenterThem(0);
                    break;
                case "Layout.PageSuited":
                    m_LayoutObj.LPageSuited();
                    break;
                case "Layout.ElementPairs":
                    m_LayoutObj.LElementPairs();
                    break;
            }
            return true;
        }
        #region IExtensibility 成员
        /// <summary>
        /// Stores the add-in name and application first, because the help object and the event
        /// manager cast both need m_App. It then subscribes to the two layout button event types
        /// under the name "Layout", and finally resets the static layout settings. It always
        /// reports success.
        /// </summary>
        bool GeoStarCore.IExtensibility.OnConnection(object appObj, string szAddInName)
        {
            m_sAddinName = szAddInName;
            m_App = appObj as GeoStarCore.IApplication;
            m_Help = new CDesktopHelp(m_App, szAddInName);

            // The same application object also serves as the event manager. The two event types
            // subscribed here are the ones DealEvent handles as geoEventLayoutButtonClick and
            // geoEventLayoutButtonStart.
            IEventManager pEventManager = m_App as IEventManager;
            pEventManager.SubscibeMessage(geoEventTypeConstants.geoEventLayoutButtonClick, "Layout", true);
            pEventManager.SubscibeMessage(geoEventTypeConstants.geoEventLayoutButtonStart, "Layout", true);

            // Fills the static template paths and flags in mdlSerialize, so they hold fresh values
            // after every connection.
            mdlSerialize.InitPartialPeremeters();	

            return true;
        }
        /// <summary>
        /// This lifecycle hook and the three after it do no work and return true.
        /// </summary>
        bool GeoStarCore.IExtensibility.OnDisconnection()
        {
            return true;
        }

        bool GeoStarCore.IExtensibility.OnInstanceCreated(object appObj, object ObjList, string szInstanceName)
        {
            return true;
        }

        bool GeoStarCore.IExtensibility.OnInstanceDestroyed()
        {
            return true;
        }

        bool GeoStarCore.IExtensibility.OnStartupComplete(object appObj)
        {
            return true;
        }
        #endregion

        #region IDealEvent 成员

        /// <summary>
        /// Dispatches by event type. Button clicks, selection, deletion and combo-box changes fall
        /// through to a final true. The track events instead return whatever the layout object
        /// reports, so their result reaches the caller.
        /// </summary>
        bool GeoStarCore.IDealEvent.DealEvent(GeoStarCore.IDesktopEvent pEvent)
        {
            switch (pEvent.Type)
            {
                // Passes the event value to DealButtonClick as the command object, whose Name
                // picks the action.
                case geoEventType.geoEventApplicationButtonClick://按钮事件
                    DealButtonClick(pEvent.EventValue);
                    break;
                // Both layout button events act only while the layout view is not shown; while it
                // is shown they are ignored. Note that the click event calls Stop and the start
                // event calls Start.
                case geoEventType.geoEventLayoutButtonClick://布局器按钮点击
                    if (!m_LayoutObj.isLayout)
                        m_LayoutObj.StopLayoutButton();
                    break;
                case geoEventType.geoEventLayoutButtonStart://布局器按钮点击
                    if (!m_LayoutObj.isLayout)
                        m_LayoutObj.StartLayoutButton();
                    break;
                // A combo-box change from any source other than "Layout" closes an open layout
                // view. string.Compare is case-sensitive here, so a source of "layout" would also
                // close it.
                case geoEventType.geoEventApplicationComboBoxChanged:
                    if (m_LayoutObj.isLayout)
                        if (string.Compare(pEvent.From, "Layout") != 0)
                            m_LayoutObj.HideLayoutView();
                    break;
                // The layout object's answer to finishing a track is returned directly.
                case geoEventType.geoEventLayoutTrackFinish:
                    return m_LayoutObj.GeoFinishTracked();
                // Each map-track event hands over its value as an IGeometry, which is null if the
                // value is not one, together with the TraceAction that matches the event type.
                case geoEventType.geoEventMapTrackPoint:
                    return m_LayoutObj.GeoGeometryTracked(pEvent.EventValue as IGeometry,
                        CLayoutObject.TraceAction.geoTracePoint);
                case geoEventType.geoEventMapTrackPolyline:
                    return m_LayoutObj.GeoGeometryTracked(pEvent.EventValue as IGeometry,
                        CLayoutObject.TraceAction.geoTracePolyline);
                case geoEventType.geoEventMapTrackPolygon:
                    return m_LayoutObj.GeoGeometryTracked(pEvent.EventValue as IGeometry,
                        CLayoutObject.TraceAction.geoTracePolygon);
                case geoEventType.geoEventMapTrackEnvelope:
                    return m_LayoutObj.GeoGeometryTracked(pEvent.EventValue as IGeometry,
                        CLayoutObject.TraceAction.geoTraceEnvelope);
                case geoEventType.geoEventMapTrackCircle:
                    return m_LayoutObj.GeoGeometryTracked(pEvent.EventValue as IGeometry,
                        CLayoutObject.TraceAction.geoTraceCircle);
                // The event value is unboxed to int, so it must be a boxed int; any other value
                // makes the cast throw.
                case geoEventType.geoEventLayoutSelect:
                    m_LayoutObj.SelectNum((int)pEvent.EventValue);
                    break;
                // Deletion takes no argument; it works on whatever the layout object currently has
                // selected.
                case geoEventType.geoEventLayoutDeleteElement:
                    m_LayoutObj.LDeleteElement();
                    break;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Values are numbered explicitly from 1, so stored or compared numbers stay stable even if
        /// members are reordered.
        /// </summary>
        public enum ElementType : int
        {
            Text = 1,
            Picture = 2,
            NorthArrow = 3,
            Scale = 4,
            SlopeRuler = 5,
            ThreeNorth = 6,
            Maptable = 7,
            Legend = 8,
            Geometry = 9,
            Graticul = 10,
            geoLayout = 11,
            MultiElement = 12,
        }

        public enum FormType : int
        {
            InsertNew = 1,
            ViewProperty = 2,
        }

        /// <summary>
        /// Values 0 to 7 are passed to DoLayoutAction by the button commands; Back is 0 and
        /// Property is 7.
        /// </summary>
        public enum LayoutAction : int
        {
            geoLayoutBack = 0,
            geoLayoutFront = 1,
            geoLayoutForward = 2,
            geoLayoutBackward = 3,
            geoLayoutGroup = 4,
            geoLayoutUngroup = 5,
            geoLayoutGraphic = 6,
            geoLayoutProperty = 7,
        }

        /// <summary>
        /// Cut, copy and paste values are passed to DoLayoutEdit.
        /// </summary>
        public enum LayoutEdit : int
        {
            LayoutCut = 0,
            LayoutCopy = 1,
            LayoutPaste = 2,
        }
    }
}

namespace Layout
{
    using System;
    using GeoStarCore;
    using DesktopHelp;

    /// <summary>
    /// 主要是文件中的加载
    /// 保存模板
    /// </summary>
    class mdlSerialize
    {
        public const string m_cstrStorageName = "GeoDesktop_Layout";//GeoStar_GDB 6.0 Layout Document
        public const int m_clngCounter = 18;
        /// <summary>
        /// Reset to false each time InitPartialPeremeters runs.
        /// </summary>
        public static bool g_bMetaAutoAdd;
        public static bool g_bStretchElements;//是否缩放
        /// <summary>
        /// Not set by InitPartialPeremeters, so it keeps whatever value was last assigned
        /// elsewhere.
        /// </summary>
        public static GeoStarCore.ConnectProperties g_connMetaLast;//数据源对象
        public static bool g_isReadingWell;

        /// <summary>
        /// Set to 1 by InitPartialPeremeters.
        /// </summary>
        public static int g_MapsVersion;

        /// <summary>
        /// These nine paths are all filled by InitPartialPeremeters and all point into the same
        /// Layout data folder.
        /// </summary>
        public static string g_strTemplatePath500;
        public static string g_strTemplatePath1K;
        public static string g_strTemplatePath2K;
        public static string g_strTemplatePath5K;
        public static string g_strTemplatePath1W;
        public static string g_strTemplatePath25K;
        public static string g_strTemplatePath5W;
        public static string g_strTemplatePath10W;
        public static string g_strTemplatePath25W;

        /// <summary>
        /// Resolves the folder from the relative path through CDesktopHelp.ExeAbsoluteFile, then
        /// builds each template path by plain concatenation, with no check that the files exist.
        /// For example, if fullpath is C:\G\Data\Layout, then g_strTemplatePath1K becomes
        /// C:\G\Data\Layout\1000Standard.gst.
        /// </summary>
        public static void InitPartialPeremeters()
        {
            g_bMetaAutoAdd = false;
            g_bStretchElements = false;//之前没有这句，默认为true，操作较人性化
            string fullpath = CDesktopHelp.ExeAbsoluteFile("..\\Data\\Layout");
            g_strTemplatePath25W = fullpath + "\\25wStandard.gst";
            g_strTemplatePath10W = fullpath + "\\10wStandard.gst";
            g_strTemplatePath5W = fullpath + "\\5wStandard.gst";
            g_strTemplatePath25K = fullpath + "\\2.5wStandard.gst";
            g_strTemplatePath1W = fullpath + "\\1wStandard.gst";
            g_strTemplatePath5K = fullpath + "\\5000Standard.gst";
            g_strTemplatePath2K = fullpath + "\\2000Standard.gst";
            g_strTemplatePath1K = fullpath + "\\1000Standard.gst";
            g_strTemplatePath500 = fullpath + "\\500Standard.gst";
            g_MapsVersion = 1;
        }

    }

    class CommonFun
    {
        #region 打开文件对话框
        /// <summary>
        /// Shows a file dialog limited to .gst files and returns FileName without looking at the
        /// dialog result. Because FileName starts empty, a cancelled dialog gives an empty string,
        /// which callers should treat as no selection.
        /// </summary>
        public static string OpenTemplateDlg()
        {
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.Title = "选择模板文件";
            dlg.Filter = "模板文件(*.gst)|*.gst";
            dlg.FileName = string.Empty;
            dlg.ShowDialog();
            return dlg.FileName;
        }
        #endregion

        #region 比例尺
        /// <summary>
        /// Returns the first ASCII byte of a one-character string; for example, "A" gives 65.
        /// ASCIIEncoding replaces a non-ASCII character with '?', so such input yields 63. Any
        /// length other than 1 throws System.Exception.
        /// </summary>
        static public int Asc(string character)
        {
            if (character.Length == 1)
            {
                System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
                int intAsciiCode = (int)ascii.GetBytes(character)[0];
                return (intAsciiCode);
            }
            else
            {
                throw new System.Exception("Character is not valid.");
            }

        }
        #endregion

        /// <summary>
        /// Flattens a map's layers into one list of leaf layers in depth-first order, expanding
        /// every multi-layer through GetAllLayerFormMultiLayer so no multi-layer itself is added. A
        /// null map gives an empty list, and null top-level entries are skipped.
        /// </summary>
        public static System.Collections.ArrayList GetAllLayerFormMap(IMap pMap)
        {
            System.Collections.ArrayList vArrList = new System.Collections.ArrayList();
            if (pMap == null)
                return vArrList;

            ILayer pLayer = null;
            IMultiLayer pMultiLayer = null;

            for (int i = 0; i < pMap.LayerCount; i++)
            {
                pLayer = pMap.get_Layer(i);
                if (pLayer != null)
                {
                    pMultiLayer = pLayer as IMultiLayer;
                    if (pMultiLayer != null)
                    {
                        GetAllLayerFormMultiLayer(pMultiLayer, vArrList);
                    }
                    else
                    {
                        vArrList.Add(pLayer);
                    }
                }
            }
            return vArrList;
        }

        /// <summary>
        /// Appends into the caller's list instead of returning a new one, which lets the recursion
        /// build one shared list across every nesting level.
        /// </summary>
        public static void GetAllLayerFormMultiLayer(IMultiLayer pMulLyr, System.Collections.ArrayList vArrList)
        {
            ILayer pLayer = null;
            IMultiLayer pMultiLayer = null;

            for (int i = 0; i < pMulLyr.Count; i++)
            {
                pLayer = pMulLyr.get_Layer(i);
                pMultiLayer = pLayer as IMultiLayer;
                if (pMultiLayer != null)
                {
                    GetAllLayerFormMultiLayer(pMultiLayer, vArrList);
                }
                else
                {
                    vArrList.Add(pLayer);
                }
            }
        }

        /// <summary>
        /// 根据颜色值获取颜色对象
        /// </summary>
        /// <param name="ColorValue">颜色值</param>
        /// <returns>返回颜色对象</returns>
        static public System.Drawing.Color GetColorFormArgb(int ColorValue)
        {
            // Reads the low byte as red, the next byte as green and the third byte as blue; the
            // top byte is ignored and alpha comes out as 255. For example, 0xFF8000 gives R=0,
            // G=128, B=255.
            return System.Drawing.Color.FromArgb(ColorValue & 0xFF, (ColorValue & 0xFF00) >> 8, (ColorValue & 0xFF0000) >> 16);
        }

        /// <summary>
        /// 根据颜色对象获取颜色值
        /// </summary>
        /// <param name="IntValue">颜色对象</param>
        /// <returns>返回颜色值 </returns>
        static public int GetColorToArgb(System.Drawing.Color IntValue)
        {
            // Inverse of GetColorFormArgb: red goes in the low byte and blue in the third, and
            // alpha is dropped. For example, R=0, G=128, B=255 gives 0 + 32768 + 16711680 =
            // 16744448, which is 0xFF8000, so the pair round-trips.
            return IntValue.R + IntValue.G * 256 + IntValue.B * 256 * 256;
        }

        /// <summary>
        /// 根据度分秒获取度数
        /// </summary>
        static public void setDFMtoD(int Du, int Fen, int Miao, out double Dis)
        {
            // For example, 30°15'36" gives 30 + 15/60.0 + 36/3600.0 = 30.26. The divisors are
            // doubles, so integer division does not drop the fractions.
            Dis = Du + Fen / 60.0 + Miao / 3600.0;
        }

        /// <summary>
        /// 度数转度分秒
        /// </summary>
        static public void setDtoDFM(double Dis, out int Du, out int Fen, out int Miao)
        {
            // Each part is found by truncating toward zero; for example, 30.5 gives 30°30'0".
            // Floating-point error can leave seconds at 60 after truncation, so the checks below
            // carry into minutes and then into degrees. A negative input gives negative or zero
            // parts, which the carry checks leave untouched.
            Du = (int)Dis;
            Fen = (int)((Dis - Du) * 60);
            Miao = (int)((Dis - Du - (Fen / 60.0)) * 3600);
            if (Miao >= 60)
            {
                Miao -= 60;
                Fen += 1;
            }
            if (Fen >= 60)
            {
                Fen -= 60;
                Du += 1;
            }
        }

        /// <summary>
        /// 克隆一个对象关系对
        /// </summary>
        public static ElementPair ClonePair(ElementPair InPair)
        {
            // Builds a new pair and copies the six properties listed here: both elements, both
            // geometry-used values and the relationship type and content.
            ElementPair vPair = new ElementPairClass();
            vPair.FromElement = InPair.FromElement;
            vPair.FromEleGeometryUsed = InPair.FromEleGeometryUsed;
            vPair.ToElement = InPair.ToElement;
            vPair.ToEleGeometryUsed = InPair.ToEleGeometryUsed;
            vPair.RelationshipType = InPair.RelationshipType;
            vPair.RelationshipContent = InPair.RelationshipContent;
            return vPair;
        }

        /// <summary>
        /// 克隆一个对象关系集
        /// </summary>
        public static IElementPairs ClonePairs(IElementPairs InPairs)
        {
            // Reads each pair by index through the out parameter of Item, clones it and adds the
            // clone, keeping the input order. An empty input gives an empty new collection.
            IElementPairs vPairs = new ElementPairsClass();
            ElementPair pPair = null;
            ElementPair vPair = null;
            for (int i = 0; i < InPairs.Count; i++)
            {
                InPairs.Item(i, out pPair);
                vPair = ClonePair(pPair);
                vPairs.Add(vPair);
            }
            return vPairs;
        }


        /// <summary>
        /// This sets or clears clip geometry, and the INSIDE filter of polygon layers, on the layers
        /// whose keys are in vColl, and it recurses into multi-layers. It returns false when vColl is empty or the chosen container
        /// has no layers. The multi-layer takes precedence when both pMap and pMultiLayer are
        /// given.
        /// </summary>
        public static bool setLayersClip(IMap pMap, IMultiLayer pMultiLayer, System.Collections.Generic.Dictionary<ILayer, IGeometry> vColl, bool bClip)
        {
            if (vColl.Count < 1)
            {
                return false;
            }

            int lLyrCount = 0;
            bool bMap = false;
            if (pMap != null)
            {
                lLyrCount = pMap.LayerCount;
                bMap = true;
            }
            if (pMultiLayer != null)
            {
                lLyrCount = pMultiLayer.Count;
                bMap = false;
            }

            if (lLyrCount < 1)
            {
                return false;
            }

            ILayer pLayer = null;
            // When a nested multi-layer is found, the recursive call passes a null map so it reads
            // from that multi-layer; the recursive call's return value is not used.
            for (int i = 0; i < lLyrCount; i++)
            {

                if (bMap)
                    pLayer = pMap.get_Layer(i);
                else
                    pLayer = pMultiLayer.get_Layer(i);

                if (pLayer != null)
                {
                    if (pLayer is IMultiLayer)
                    {
                        setLayersClip(null, pLayer as IMultiLayer, vColl, bClip);
                    }
                    else if (pLayer is ILayerProperty)
                    {
                        // Only layers that appear as keys in vColl are changed; other leaf layers
                        // are left untouched.
                        if (vColl.ContainsKey(pLayer))
                        {
                            if (pLayer is ILayerProperty)
                            {
                                ILayerProperty pLyrPro = pLayer as ILayerProperty;
                                if (bClip)
                                {
                                    pLyrPro.ClipGeometry = vColl[pLayer];
                                }
                                else
                                {
                                    pLyrPro.ClipGeometry = null;
                                }
                                // Polygon feature layers also get a display filter. When clearing,
                                // pPro stays null, so assigning it removes the filter along with
                                // the clip.
                                IFeatureLayer pFeaLayer = pLayer as IFeatureLayer;
                                if (pFeaLayer != null && pFeaLayer.GeometryType == geoGEOMETRYTYPE.geoPolygon)
                                {
                                    ISpatialQueryFilter pPro = null;
                                    if (bClip)
                                    {
                                        pPro = new SpatialQueryFilterClass();
                                        pPro.Geometry = vColl[pLayer];
                                        pPro.FilterType = "INSIDE";
                                    }
                                    (pFeaLayer as IDisplayLayer).DisplayFilter = pPro;
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Works in two phases depending on pDic. With an empty dictionary it records each
        /// top-level layer's visibility and sets every one to bVis. With a filled dictionary it
        /// restores the saved values and ignores bVis. It only handles top-level layers, does not
        /// recurse into multi-layers, and always returns true.
        /// </summary>
        public static bool setLayersVis(IMap pMap, System.Collections.Generic.Dictionary<ILayer, bool> pDic, bool bVis)
        {
            ILayer pLayer = null;
            bool bAdd = false;
            if (pDic.Count > 0)
            {
                bAdd = true;
            }
            for (int i = 0; i < pMap.LayerCount; i++)
            {
                pLayer = pMap.get_Layer(i);
                if (pLayer != null)
                {
                    if (bAdd == false)
                    {
                        pDic.Add(pLayer, pLayer.Visible);
                        pLayer.Visible = bVis;
                    }
                    else
                    {
                        if (pDic.ContainsKey(pLayer))
                        {
                            pLayer.Visible = pDic[pLayer];
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Applies pGeo as the clip geometry to every non-element layer, recursing into
        /// multi-layers, and records each clipped layer in pDic. That dictionary has the form
        /// setLayersClip takes, so the same clip can later be cleared with bClip false. pDic must
        /// not already hold these layers, because Add throws on a duplicate key.
        /// </summary>
        public static bool DoLayersCilp(IMap pMap, IMultiLayer pMultiLayer, IGeometry pGeo, System.Collections.Generic.Dictionary<ILayer, IGeometry> pDic)
        {

            ILayer pLayer = null;
            // Unlike setLayersClip, the map wins here when it is non-null; the multi-layer is only
            // used when pMap is null.
            int lLyrCount = pMap != null ? pMap.LayerCount : pMultiLayer.Count;
            for (int i = 0; i < lLyrCount; i++)
            {
                pLayer = pMap != null ? pMap.get_Layer(i) : pMultiLayer.get_Layer(i);
                if (pLayer is IMultiLayer)
                {
                    DoLayersCilp(null, pLayer as IMultiLayer, pGeo, pDic);
                }
                else if (pLayer is ILayerProperty)
                {
                    // Element layers are skipped completely: they are neither clipped nor recorded
                    // in pDic.
                    if (pLayer is IElementLayer == false)
                    {
                        if (pLayer is IFeatureLayer)
                        {
                            IFeatureLayer pFeaLayer = pLayer as IFeatureLayer;
                            // Only polygon feature layers get the INSIDE display filter, but every
                            // non-element layer with layer properties gets ClipGeometry.
                            if (pFeaLayer.GeometryType == geoGEOMETRYTYPE.geoPolygon)
                            {
                                IDisplayLayer pDis = pFeaLayer as IDisplayLayer;
                                ISpatialQueryFilter pPro = new SpatialQueryFilterClass();
                                pPro.Geometry = pGeo;
                                pPro.FilterType = "INSIDE";
                                pDis.DisplayFilter = pPro;
                            }
                        }

                        ILayerProperty pLyrPro = pLayer as ILayerProperty;
                        pLyrPro.ClipGeometry = pGeo;
                        pDic.Add(pLayer, pGeo);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Resets the container before scanning so the search starts at the first element, whatever
        /// enumeration happened before. It then walks Next until it returns null and returns the
        /// first element that is a map frame, or null if there is none.
        /// </summary>
        public static IMapFrame FindMapFrame(IPageLayout pLayout)
        {
            IElementContainer pElementCon = pLayout as IElementContainer;
            pElementCon.Reset();
            IElement pElement = pElementCon.Next();
            while (pElement != null)
            {
                IMapFrame pMapFrame = pElement as IMapFrame;
                if (pMapFrame != null)
                {
                    return pMapFrame;
                }
                pElement = pElementCon.Next();
            }
            return null;
        }
    }

}
