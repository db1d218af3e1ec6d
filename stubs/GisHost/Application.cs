// Stand-in for the GIS host application's add-in API: the
// application object, its command bands, events, and the view that answers the add-in's
// requests. The host itself can't be had; stubs/GisHostApp shows this view in a window.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace GeoStarDesktop6
{
    /// <summary>Host events sent to the add-in, and the requests it sends back through SendMessage.</summary>
    public enum geoEventType
    {
        geoEventApplicationButtonClick, geoEventLayoutButtonClick, geoEventLayoutButtonStart,
        geoEventApplicationComboBoxChanged, geoEventLayoutTrackFinish, geoEventMapTrackPoint,
        geoEventMapTrackPolyline, geoEventMapTrackPolygon, geoEventMapTrackEnvelope, geoEventMapTrackCircle,
        geoEventLayoutSelect, geoEventLayoutDeleteElement,
        geoGetLayout, geoMsgCmdGeoLayoutCurrent, geoGetMap, geoeventViewGetter,
        geoMsgCmdGeoLayoutCurrentMapSpatialRef, geoGetViewExtent, geoSetViewExtent, geoSetLayout,
        geoMsgCmdGeoSetLayout, geoSwitch2Layout, geoSwitch2Map, geoViewAll, geoViewFullExtent, geoViewPan,
        geoViewSelect, geoViewUpdate, geoViewZoomIn, geoViewZoomOut, geoViewZoomInPreFix, geoViewZoomOutPreFix,
        geoSetMouseState, geoSetTraceAction, geoClearSelectedElements, geoDeleteSelectedElements,
        geoMsgCmdGeoSelectAll, geoRefreshShowView, geoMsgCmdRefreshLayout, geoMsgCmdGeoSetLayoutPageSize,
        geoMsgCmdGeoSetLayoutPageMouth,
    }
    public interface IApplication { }
}

namespace GeoStarCore
{
    using GeoStarDesktop6;

    public enum geoEventTypeConstants { geoEventLayoutButtonClick, geoEventLayoutButtonStart }
    public enum enumGeoMessage { Geo_WM_GET_PREDEFINE = 1024 }
    public enum geoMousePointerConstants { geoMousePointArrow, geoMousePointCross, geoMousePointHand, geoMousePointOutZoom, geoMousePointPencil }
    public enum geoMsgBoxType { MesDefault }
    public enum geoLogType { geoLogTypeError, geoLogError }
    public class ConnectProperties { }

    public interface IExtensibility
    {
        bool OnConnection(object appObj, string szAddInName);
        bool OnDisconnection();
        bool OnInstanceCreated(object appObj, object ObjList, string szInstanceName);
        bool OnInstanceDestroyed();
        bool OnStartupComplete(object appObj);
    }
    public interface IDesktopEvent { geoEventType Type { get; } object EventValue { get; } string From { get; } }
    public interface IDealEvent { bool DealEvent(IDesktopEvent pEvent); }
    public interface IEventManager { void SubscibeMessage(geoEventTypeConstants type, string to, bool subscribe); }
    public interface IApplication { ICommandBands CommadBands { get; } }
    public interface ICommandBands { ICommandBand this[string name] { get; } }
    public interface ICommandBand { ICommandControls Controls { get; } }
    public interface ICommandControls : IEnumerable { ICommandControl this[string name] { get; } }
    public interface ICommandControl { string Name { get; } bool Enabled { get; set; } bool Checked { get; set; } }
    public interface ICommandControlPopup : ICommandControl { ICommandControls Controls { get; } }

    public class DesktopEventClass : IDesktopEvent
    {
        public DesktopEventClass(geoEventType type, object value, string from) { Type = type; EventValue = value; From = from; }
        public geoEventType Type { get; private set; }
        public object EventValue { get; private set; }
        public string From { get; private set; }
    }

    public class CommandControlClass : ICommandControl
    {
        bool m_enabled, m_checked;
        public CommandControlClass(string name, string caption) { Name = name; Caption = caption; }
        public string Name { get; private set; }
        public string Caption { get; private set; }
        public bool Enabled { get { return m_enabled; } set { m_enabled = value; Changed?.Invoke(); } }
        public bool Checked { get { return m_checked; } set { m_checked = value; Changed?.Invoke(); } }
        /// <summary>Raised when Enabled or Checked changes, so the host's menu item follows.</summary>
        public event Action Changed;
    }
    public class CommandPopupClass : CommandControlClass, ICommandControlPopup
    {
        public CommandPopupClass(string name, string caption) : base(name, caption) { }
        public ICommandControls Controls { get; } = new CommandControlsClass();
    }
    public class CommandControlsClass : List<CommandControlClass>, ICommandControls
    {
        public ICommandControl this[string name] { get { return this.FirstOrDefault(c => c.Name == name); } }
    }
    public class CommandBandClass : ICommandBand
    {
        public CommandBandClass(string name) { Name = name; }
        public string Name { get; private set; }
        public ICommandControls Controls { get; } = new CommandControlsClass();
    }
    public class CommandBandsClass : List<CommandBandClass>, ICommandBands
    {
        public ICommandBand this[string name] { get { return this.FirstOrDefault(b => b.Name == name); } }
    }

    /// <summary>The host application object handed to the add-in: command bands, subscriptions and the view.</summary>
    public class HostApplication : IApplication, IEventManager
    {
        public ICommandBands CommadBands { get { return Bands; } }
        public CommandBandsClass Bands { get; } = new CommandBandsClass();
        public HostView View { get; } = new HostView();
        public HashSet<geoEventTypeConstants> Subscribed { get; } = new HashSet<geoEventTypeConstants>();
        public void SubscibeMessage(geoEventTypeConstants type, string to, bool subscribe)
        {
            if (subscribe) Subscribed.Add(type); else Subscribed.Remove(type);
        }
    }

    /// <summary>
    /// The host's view: holds the current page layout, whether the page or the map is shown, the
    /// mouse tool and trace action, and answers the add-in's requests (CDesktopHelp.SendMessage).
    /// </summary>
    public class HostView
    {
        public enum Tool { Select, ZoomIn, ZoomOut, Pan }
        public const int TraceNone = 6;

        public PageLayoutClass Layout { get; set; } = PageLayoutClass.CreateDefault();
        public bool ShowingLayout { get; private set; }
        public Tool CurrentTool { get; private set; }
        public int TraceAction { get; private set; } = TraceNone;
        public geoMousePointerConstants MouseState { get; private set; }
        /// <summary>Raised whenever the shown view must be drawn again.</summary>
        public static event Action Repaint;
        public static void RequestRepaint() { Repaint?.Invoke(); }

        public IMap Map { get { return Layout.MapFrame?.Map; } }
        public IActiveView ActiveView { get { return ShowingLayout ? (IActiveView)Layout : (IActiveView)Map; } }

        public object Handle(geoEventType type, object value)
        {
            IActiveView av = ActiveView;
            switch (type)
            {
                case geoEventType.geoGetLayout:
                case geoEventType.geoMsgCmdGeoLayoutCurrent:
                    return Layout;
                case geoEventType.geoGetMap:
                case geoEventType.geoeventViewGetter:
                case (geoEventType)(int)enumGeoMessage.Geo_WM_GET_PREDEFINE:
                    return Map;
                case geoEventType.geoMsgCmdGeoLayoutCurrentMapSpatialRef:
                    return Map.SpatialReference ?? new SpatialReferenceClass();
                case geoEventType.geoGetViewExtent:
                    return (Map as IActiveView).VisibleExtent;
                case geoEventType.geoSetViewExtent:
                    if (value is IEnvelope env) (Map as IActiveView).VisibleExtent = env;
                    break;
                case geoEventType.geoSetLayout:
                case geoEventType.geoMsgCmdGeoSetLayout:
                    if (!(value is PageLayoutClass layout) || layout.MapFrame == null) return false;
                    Layout = layout;
                    layout.ZoomToWhole();
                    RequestRepaint();
                    return true;
                case geoEventType.geoSwitch2Layout:
                case geoEventType.geoSwitch2Map:
                    ShowingLayout = type == geoEventType.geoSwitch2Layout;
                    RequestRepaint();
                    break;
                case geoEventType.geoViewAll:
                case geoEventType.geoViewFullExtent:
                    av.VisibleExtent = ShowingLayout ? Layout.PageExtent : ((MapClass)Map).FullExtent;
                    RequestRepaint();
                    break;
                case geoEventType.geoViewZoomInPreFix:
                case geoEventType.geoViewZoomOutPreFix:
                    Zoom(av, type == geoEventType.geoViewZoomInPreFix ? 0.5 : 2, null);
                    break;
                case geoEventType.geoViewSelect: CurrentTool = Tool.Select; break;
                case geoEventType.geoViewZoomIn: CurrentTool = Tool.ZoomIn; break;
                case geoEventType.geoViewZoomOut: CurrentTool = Tool.ZoomOut; break;
                case geoEventType.geoViewPan: CurrentTool = Tool.Pan; break;
                case geoEventType.geoSetMouseState:
                    MouseState = (geoMousePointerConstants)value;
                    break;
                case geoEventType.geoSetTraceAction:
                    TraceAction = Convert.ToInt32(value);
                    break;
                case geoEventType.geoClearSelectedElements:
                    Layout.ClearSelection();
                    RequestRepaint();
                    break;
                case geoEventType.geoDeleteSelectedElements:
                    foreach (var e in Layout.Selection.Where(e => !(e is MapFrameClass)).ToList()) Layout.DeleteElement(e);
                    RequestRepaint();
                    break;
                case geoEventType.geoMsgCmdGeoSelectAll:
                    foreach (var e in Layout.Elements) Layout.SelectElement(e);
                    RequestRepaint();
                    break;
                case geoEventType.geoViewUpdate:
                case geoEventType.geoRefreshShowView:
                case geoEventType.geoMsgCmdRefreshLayout:
                    RequestRepaint();
                    break;
            }
            return null;
        }

        /// <summary>Scales the visible extent by factor about a point (default: its centre).</summary>
        public static void Zoom(IActiveView av, double factor, double[] at)
        {
            IEnvelope e = av.VisibleExtent;
            double cx = at?[0] ?? (e.XMin + e.XMax) / 2, cy = at?[1] ?? (e.YMin + e.YMax) / 2;
            ((ITransform2D)e).ScaleEx(new PointClass { X = cx, Y = cy }, factor, factor);
            av.VisibleExtent = e;
            RequestRepaint();
        }
    }
}
