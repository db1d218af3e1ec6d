// Stand-in for the GIS desktop host (no window): creates the application object with the
// command bands the layout plug-in fills and its open map, loads the plug-in and turns host actions
// (clicks, traced shapes, selection, Delete, leaving the page) into the events it handles.
using System;
using System.Collections.Generic;
using System.Linq;
using GeoStarCore;
using GeoStarDesktop6;

namespace GisHostApp
{
    public class HostSession
    {
        public static readonly string[][] Commands =
        {
            new[] { "Layout.Showlayout", "布局视图" }, new[] { "Layout.LayoutSelect", "选择" }, new[] { "Layout.ZoomIn", "放大" },
            new[] { "Layout.ZoomOut", "缩小" }, new[] { "Layout.Pan", "平移" }, new[] { "Layout.CenterZoomIn", "中心放大" },
            new[] { "Layout.CenterZoomOut", "中心缩小" }, new[] { "Layout.ViewAll", "整幅显示" }, new[] { "Layout.ViewFull", "还原视图" },
            new[] { "Layout.Refresh", "刷新" }, new[] { "Layout.InsertText", "文本" }, new[] { "Layout.InsertPicture", "图片" },
            new[] { "Layout.InsertNorthArrow", "指北针" }, new[] { "Layout.InsertScale", "比例尺" }, new[] { "Layout.InsertLegend", "图例" },
            new[] { "Layout.InsertMaptable", "接图表" }, new[] { "Layout.InsertSlopeRuler", "坡度尺" }, new[] { "Layout.InsertThreeNorth", "三北方向线" },
            new[] { "Layout.AddPoint", "点" }, new[] { "Layout.AddLine", "线" }, new[] { "Layout.AddRound", "圆" },
            new[] { "Layout.AddEnvelope", "矩形" }, new[] { "Layout.AddArea", "多边形" },
        };
        public static readonly string[][] EditCommands =
        {
            new[] { "Layout.AlignLeft", "左对齐" }, new[] { "Layout.AlignRight", "右对齐" }, new[] { "Layout.AlignTop", "上对齐" },
            new[] { "Layout.AlignBottom", "下对齐" }, new[] { "Layout.AlignVerCenter", "垂直中对齐" }, new[] { "Layout.AlignCenter", "水平中对齐" },
            new[] { "Layout.HorDist", "水平分布" }, new[] { "Layout.VerDist", "垂直分布" }, new[] { "Layout.SameWidth", "等宽" },
            new[] { "Layout.SameHeight", "等高" }, new[] { "Layout.SameSize", "等大" }, new[] { "Layout.HorCerter", "水平居中" },
            new[] { "Layout.VerCenter", "垂直居中" }, new[] { "Layout.AbsCenter", "页面居中" },
        };
        public static readonly string[][] RightCommands =
        {
            new[] { "Layout.Shear", "剪切" }, new[] { "Layout.Copy", "复制" }, new[] { "Layout.Paste", "粘贴" },
            new[] { "Layout.Group", "组合" }, new[] { "Layout.Ungroup", "分解" }, new[] { "Layout.Graphic", "转为图形" },
            new[] { "Layout.LevelMove", "层次" }, new[] { "Layout.Property", "属性" },
        };
        public static readonly string[][] LevelCommands =
        {
            new[] { "Layout.Forward", "上移一层" }, new[] { "Layout.Backward", "下移一层" }, new[] { "Layout.Front", "置于顶层" }, new[] { "Layout.Back", "置于底层" },
        };
        public static readonly string[][] MenuOnlyCommands =
        {
            new[] { "Layout.LRectCarto", "拉框制图" }, new[] { "Layout.LayoutBase", "基本比例尺制图" }, new[] { "Layout.OpenTemplate", "打开模板" },
            new[] { "Layout.TemplateApply", "应用模板" }, new[] { "Layout.SaveTemplate", "保存模板" }, new[] { "Layout.SaveAs", "模板另存为" },
            new[] { "Layout.TemplateCells", "模板分格区" }, new[] { "Layout.ElementPairs", "元素位置关系" }, new[] { "Layout.PageSuited", "页面自适应" },
            new[] { "Layout.Option", "布局选项" },
        };

        public HostApplication App { get; } = new HostApplication();
        public IDealEvent AddIn { get; }
        public HostView View { get { return App.View; } }

        public HostSession()
        {
            App.Bands.Add(Band("Layout.BandButton", Commands));
            App.Bands.Add(Band("Layout.EditBandButton", EditCommands));
            var right = Band("View.LayoutBandButton", RightCommands.Where(c => c[0] != "Layout.LevelMove").ToArray());
            var level = new CommandPopupClass("Layout.LevelMove", "层次");
            ((CommandControlsClass)level.Controls).AddRange(LevelCommands.Select(c => new CommandControlClass(c[0], c[1]) { Enabled = true }));
            ((CommandControlsClass)right.Controls).Insert(6, level);
            App.Bands.Add(right);
            var menu = new CommandPopupClass("Layout", "布局") { Enabled = true };
            foreach (var list in new[] { Commands, MenuOnlyCommands, EditCommands, RightCommands.Where(c => c[0] != "Layout.LevelMove").ToArray(), LevelCommands })
                ((CommandControlsClass)menu.Controls).AddRange(list.Select(c => new CommandControlClass(c[0], c[1])));
            var main = new CommandBandClass("MainMenu");
            ((CommandControlsClass)main.Controls).Add(menu);
            App.Bands.Add(main);

            StartMap.Fill((MapClass)View.Map);
            var addIn = new CLayout();
            ((IExtensibility)addIn).OnConnection(App, "Layout");
            AddIn = addIn;
            // A map is open: the layout buttons may start.
            if (App.Subscribed.Contains(geoEventTypeConstants.geoEventLayoutButtonStart)) Send(geoEventType.geoEventLayoutButtonStart, null);
        }

        /// <summary>A band of commands, all disabled until the plug-in enables them.</summary>
        static CommandBandClass Band(string name, string[][] commands)
        {
            var band = new CommandBandClass(name);
            ((CommandControlsClass)band.Controls).AddRange(commands.Select(c => new CommandControlClass(c[0], c[1])));
            return band;
        }

        /// <summary>All controls of all bands, popups included.</summary>
        public IEnumerable<CommandControlClass> AllControls
        {
            get
            {
                var todo = new Stack<CommandControlClass>(App.Bands.SelectMany(b => ((CommandControlsClass)b.Controls)));
                while (todo.Count > 0)
                {
                    var c = todo.Pop();
                    yield return c;
                    if (c is CommandPopupClass p) foreach (var x in (CommandControlsClass)p.Controls) todo.Push(x);
                }
            }
        }

        public bool Send(geoEventType type, object value, string from = "View")
        {
            return AddIn.DealEvent(new DesktopEventClass(type, value, from));
        }

        /// <summary>A click on a command: the add-in gets that control.</summary>
        public bool Click(ICommandControl control) { return Send(geoEventType.geoEventApplicationButtonClick, control); }
        public bool Click(string name) { return Click(AllControls.First(c => c.Name == name)); }

        /// <summary>A shape traced while a trace action is set: the matching track event, then track finish.</summary>
        public bool Track(IGeometry shape)
        {
            geoEventType[] kinds = { geoEventType.geoEventMapTrackEnvelope, geoEventType.geoEventMapTrackCircle, geoEventType.geoEventMapTrackPolyline,
                geoEventType.geoEventMapTrackPolygon, geoEventType.geoEventMapTrackPoint, geoEventType.geoEventMapTrackEnvelope };
            if (View.TraceAction >= kinds.Length) return false;
            bool done = Send(kinds[View.TraceAction], shape);
            Send(geoEventType.geoEventLayoutTrackFinish, null);
            return done;
        }

        /// <summary>The user selected these elements on the page (replacing the selection).</summary>
        public void Select(params IElement[] elements)
        {
            View.Layout.ClearSelection();
            foreach (var e in elements) View.Layout.SelectElement(e);
            if (elements.Length > 0) View.Layout.DominantElement = elements[0];
            Send(geoEventType.geoEventLayoutSelect, View.Layout.ElementSelectionCount);
        }

        public void PressDelete() { Send(geoEventType.geoEventLayoutDeleteElement, null); }

        /// <summary>The user switched the host's view selector away from the page.</summary>
        public void LeavePage() { Send(geoEventType.geoEventApplicationComboBoxChanged, null, "View"); }
    }

    /// <summary>The map the host has open: a lake, and a group of a road and a village, in Gauss-Kruger metres inside sheet J50G002033.</summary>
    public static class StartMap
    {
        public static void Fill(MapClass map)
        {
            var sr = (SpatialReferenceClass)map.SpatialReference;
            Func<double[], PathClass, PathClass> path = (ll, p) =>
            {
                for (int i = 0; i + 1 < ll.Length; i += 2) { var xy = sr.Project(ll[i], ll[i + 1]); p.AddPoint(xy[0], xy[1]); }
                return p;
            };
            var lake = new PolygonClass();
            lake.Add(path(new[] { 116.01, 39.93, 116.03, 39.95, 116.05, 39.93, 116.01, 39.93 }, new RingClass()));
            var village = sr.Project(116.04, 39.945);
            var group = new GroupLayerClass { Name = "交通与居民地" };
            group.Layers.Add(Layer("道路", geoGEOMETRYTYPE.geoPolyline, new SimpleLineSymbolClass { Color = 0x3060c0, Width = 0.4 },
                path(new[] { 116.0, 39.925, 116.0625, 39.955 }, new PolylineClass())));
            group.Layers.Add(Layer("居民地", geoGEOMETRYTYPE.geoPoint, new SimplePointSymbolClass { Color = 0x0000c0, Size = 3 }, new PointClass { X = village[0], Y = village[1] }));
            map.Layers.AddRange(new ILayer[] { Layer("水系", geoGEOMETRYTYPE.geoPolygon, new SimpleFillSymbolClass { Color = 0xf0c080 }, lake), group });
            ((IActiveView)map).VisibleExtent = map.FullExtent;
        }

        static FeatureLayerClass Layer(string name, geoGEOMETRYTYPE type, ISymbol symbol, params IGeometry[] features)
        {
            var layer = new FeatureLayerClass { Name = name, GeometryType = type };
            layer.Features.AddRange(features);
            layer.Renderers.Add(new SimpleRendererClass { Symbol = symbol, Label = name });
            return layer;
        }
    }
}
