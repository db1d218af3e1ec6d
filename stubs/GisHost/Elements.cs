// Stand-in for the GIS host's page-layout library: the page, its ordered element
// list with one shared cursor, selection, and the element kinds with real move/scale
// arithmetic. The host itself can't be had.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace GeoStarCore
{
    public enum geoPageFormID { geoPageFormIDA4, geoPageFormIDA3, geoPageFormIDCustomized }

    public interface IElement { string Name { get; set; } IGeometry Geometry { get; set; } IEnvelope CalculateBounds(IDisplayTransformation transformation); }
    public interface IPage
    {
        void QuerySize(out double width, out double height);
        bool StretchElementsWithPage { get; set; }
        geoPageFormID FormID { get; set; }
        void PutCustomSize(double width, double height);
    }
    public interface IPageLayout { IPage Page { get; } void ZoomToWhole(); }
    public interface IElementContainer
    {
        void AddElement(IElement element);
        void DeleteElement(IElement element);
        void Reset();
        IElement Next();
        void ToBack(IElement element);
        void ToBackward(IElement element);
        void ToFront(IElement element);
        void ToForward(IElement element);
    }
    public interface IElementContainerSelect
    {
        int ElementSelectionCount { get; }
        IElement SelectedElement(int index);
        IElement DominantElement { get; set; }
        void SelectElement(IElement element);
        void UnselectElement(IElement element);
    }
    public interface IMultiElement { int Count { get; } IElement get_Element(int index); void Add(IElement element); void Clear(); }
    public interface IEnumElement { void Reset(); void Next(ref IElement element); }
    public interface IGraphicsComposite { IEnumElement get_Graphics(IDisplay display, object options); }
    public interface IGeometryElement { ISymbol Symbol { get; set; } }
    public interface ITextElement { ITextSymbol Symbol { get; set; } }
    public interface TextElement : ITextElement, IElement { }
    public interface IPictureElement { bool Open(string path); ISymbol Symbol { get; set; } }
    public interface IMapSurround { string Name { get; set; } IMap Map { get; set; } }
    public interface IMapSurroundFrame { IMapSurround MapSurround { get; set; } }
    public interface MapSurroundFrame : IMapSurroundFrame, IElement { }
    public interface IMapGrid
    {
        string Name { get; set; }
        /// <summary>Distance between grid lines: map units for a measured grid, degrees for a graticule.</summary>
        double XIntervalSize { get; set; }
        double YIntervalSize { get; set; }
        ILineSymbol LineSymbol { get; set; }
    }
    public interface IMapGrids { int Count { get; } IMapGrid get_MapGrid(int index); void ClearMapGrids(); void AddMapGrid(IMapGrid grid); }
    public interface IPageTransformation
    {
        void MapToPage(double mx, double my, out double px, out double py);
        void PageToMap(double px, double py, out double mx, out double my);
    }
    public interface IMapFrame
    {
        IMap Map { get; set; }
        void AddMapSurroundFrame(MapSurroundFrame frame);
        void DeleteMapSurroundFrame(MapSurroundFrame frame);
        int MapSurroundFrameCount { get; }
        IMapSurroundFrame GetMapSurroundFrame(int index);
        GeoMapBorder MapBorder { get; set; }
        IGeoStandardBorder StandardBorder { get; }
    }
    public interface MapFrame : IMapFrame, IElement { }

    /// <summary>Every element: its bounds are its geometry's envelope, and moving it moves that geometry.</summary>
    public abstract class ElementBase : IElement, ITransform2D
    {
        public string Name { get; set; }
        public virtual IGeometry Geometry { get; set; }
        public IEnvelope CalculateBounds(IDisplayTransformation transformation) { return Geometry?.Envelope; }
        public virtual void Move(double dx, double dy) { (Geometry as ITransform2D)?.Move(dx, dy); }
        public virtual void ScaleEx(IPoint origin, double sx, double sy) { (Geometry as ITransform2D)?.ScaleEx(origin, sx, sy); }
    }

    public class GeometryElementClass : ElementBase, IGeometryElement { public ISymbol Symbol { get; set; } }
    public class TextElementClass : ElementBase, TextElement { public ITextSymbol Symbol { get; set; } = new TextSymbol(); }
    public class PictureElementClass : ElementBase, IPictureElement
    {
        public string Path;
        [NonSerialized] Image m_image;
        public ISymbol Symbol { get; set; }
        /// <summary>The picture, read again from its file after a copy or a template load.</summary>
        public Image Image { get { if (m_image == null && Path != null && System.IO.File.Exists(Path)) m_image = Image.FromFile(Path); return m_image; } }
        public bool Open(string path)
        {
            try { m_image = Image.FromFile(path); Path = path; return true; }
            catch (Exception) { return false; }
        }
    }

    public class MultiElementClass : ElementBase, IMultiElement
    {
        public List<IElement> Elements = new List<IElement>();
        public int Count { get { return Elements.Count; } }
        public IElement get_Element(int index) { return Elements[index]; }
        public void Add(IElement element) { Elements.Add(element); }
        public void Clear() { Elements.Clear(); }
        /// <summary>The envelope around all parts.</summary>
        public override IGeometry Geometry
        {
            get
            {
                var b = Elements.Select(e => e.CalculateBounds(null)).Where(e => e != null).ToList();
                return b.Count == 0 ? null : new EnvelopeClass(b.Min(e => e.XMin), b.Min(e => e.YMin), b.Max(e => e.XMax), b.Max(e => e.YMax));
            }
            set { }
        }
        public override void Move(double dx, double dy) { foreach (ITransform2D e in Elements) e.Move(dx, dy); }
        public override void ScaleEx(IPoint o, double sx, double sy) { foreach (ITransform2D e in Elements) e.ScaleEx(o, sx, sy); }
    }

    public class MapSurroundFrameClass : ElementBase, MapSurroundFrame
    {
        IMapSurround m_surround;
        public IMapSurround MapSurround
        {
            get { return m_surround; }
            set { m_surround = value; if (value is SurroundBase s) s.Frame = this; }
        }
    }

    public class MapFrameClass : ElementBase, MapFrame, IMapGrids, IPageTransformation
    {
        public List<MapSurroundFrame> SurroundFrames = new List<MapSurroundFrame>();
        public List<IMapGrid> Grids = new List<IMapGrid>();
        IMap m_map;
        public MapFrameClass() { Map = new MapClass(); }
        public IMap Map
        {
            get { return m_map; }
            set { m_map = value; if (value is MapClass m) m.Frame = this; }
        }
        public GeoMapBorder MapBorder { get; set; }
        public IGeoStandardBorder StandardBorder { get; set; }
        public void AddMapSurroundFrame(MapSurroundFrame frame) { SurroundFrames.Add(frame); }
        /// <summary>Removes the frame and takes its surround off the map's list (the surround keeps its map).</summary>
        public void DeleteMapSurroundFrame(MapSurroundFrame frame)
        {
            SurroundFrames.Remove(frame);
            (Map as MapClass)?.Surrounds.Remove(frame?.MapSurround);
        }
        public int MapSurroundFrameCount { get { return SurroundFrames.Count; } }
        public IMapSurroundFrame GetMapSurroundFrame(int index) { return SurroundFrames[index]; }
        public int Count { get { return Grids.Count; } }
        public IMapGrid get_MapGrid(int index) { return Grids[index]; }
        public void ClearMapGrids() { Grids.Clear(); }
        public void AddMapGrid(IMapGrid grid) { Grids.Add(grid); }

        /// <summary>The map's visible extent fills the frame at one scale, centred.</summary>
        double Fit(out IEnvelope frame, out IEnvelope map)
        {
            frame = Geometry.Envelope;
            map = ((IActiveView)Map).VisibleExtent;
            return Math.Min(frame.Width / map.Width, frame.Height / map.Height);
        }
        public void MapToPage(double mx, double my, out double px, out double py)
        {
            IEnvelope f, m;
            double s = Fit(out f, out m);
            px = (f.XMin + f.XMax) / 2 + (mx - (m.XMin + m.XMax) / 2) * s;
            py = (f.YMin + f.YMax) / 2 + (my - (m.YMin + m.YMax) / 2) * s;
        }
        public void PageToMap(double px, double py, out double mx, out double my)
        {
            IEnvelope f, m;
            double s = Fit(out f, out m);
            mx = (m.XMin + m.XMax) / 2 + (px - (f.XMin + f.XMax) / 2) / s;
            my = (m.YMin + m.YMax) / 2 + (py - (f.YMin + f.YMax) / 2) / s;
        }
        /// <summary>Scale denominator of the map in the frame (map metres per page millimetre × 1000).</summary>
        public double MapScale { get { IEnvelope f, m; return 1000 / Fit(out f, out m); } }
    }

    public class EnumElementClass : IEnumElement
    {
        readonly List<IElement> m_list;
        int m_pos;
        public EnumElementClass(IEnumerable<IElement> elements) { m_list = elements.ToList(); }
        public void Reset() { m_pos = 0; }
        public void Next(ref IElement element) { element = m_pos < m_list.Count ? m_list[m_pos++] : null; }
    }

    /// <summary>An ordered element list (first = drawn first) with the one shared cursor of Reset/Next.</summary>
    public class ElementContainerBase : ActiveViewBase, IElementContainer
    {
        public List<IElement> Elements = new List<IElement>();
        int m_cursor;
        public virtual void AddElement(IElement element) { Elements.Add(element); }
        public virtual void DeleteElement(IElement element)
        {
            int i = Elements.IndexOf(element);
            if (i < 0) return;
            Elements.RemoveAt(i);
            if (i < m_cursor) m_cursor--;
        }
        public void Reset() { m_cursor = 0; }
        public IElement Next() { return m_cursor < Elements.Count ? Elements[m_cursor++] : null; }
        void MoveTo(IElement e, Func<int, int> to)
        {
            int i = Elements.IndexOf(e);
            if (i < 0) return;
            Elements.RemoveAt(i);
            Elements.Insert(Math.Max(0, Math.Min(Elements.Count, to(i))), e);
        }
        public void ToBack(IElement e) { MoveTo(e, i => 0); }
        public void ToBackward(IElement e) { MoveTo(e, i => i - 1); }
        public void ToFront(IElement e) { MoveTo(e, i => int.MaxValue); }
        public void ToForward(IElement e) { MoveTo(e, i => i + 1); }
    }

    public class ElementLayerClass : ElementContainerBase, IElementLayer, ILayerProperty
    {
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public IGeometry ClipGeometry { get; set; }
    }

    public class PageClass : IPage
    {
        public double Width = 297, Height = 210;
        public PageLayoutClass Owner;
        public void QuerySize(out double width, out double height) { width = Width; height = Height; }
        public bool StretchElementsWithPage { get; set; }
        public geoPageFormID FormID { get; set; }
        /// <summary>Sets a customised size; with StretchElementsWithPage the elements scale with the page.</summary>
        public void PutCustomSize(double width, double height)
        {
            if (FormID != geoPageFormID.geoPageFormIDCustomized) return;
            if (StretchElementsWithPage && Owner != null)
                foreach (ITransform2D e in Owner.Elements) e.ScaleEx(new PointClass(), width / Width, height / Height);
            Width = width;
            Height = height;
        }
    }

    public class PageLayoutClass : ElementContainerBase, IPageLayout, IElementContainerSelect
    {
        public List<IElement> Selection = new List<IElement>();
        public PageClass PageData;
        public PageLayoutClass() { PageData = new PageClass { Owner = this }; }
        public IPage Page { get { return PageData; } }
        public IEnvelope PageExtent { get { return new EnvelopeClass(-10, -10, PageData.Width + 10, PageData.Height + 10); } }
        public void ZoomToWhole() { VisibleExtent = PageExtent; }
        public MapFrameClass MapFrame { get { return Elements.OfType<MapFrameClass>().FirstOrDefault(); } }

        /// <summary>An A4 landscape page with one map frame holding an empty map.</summary>
        public static PageLayoutClass CreateDefault()
        {
            var layout = new PageLayoutClass();
            layout.AddElement(new MapFrameClass { Name = "地图", Geometry = new EnvelopeClass(15, 15, 282, 195) });
            layout.ZoomToWhole();
            return layout;
        }

        public override void DeleteElement(IElement element)
        {
            base.DeleteElement(element);
            UnselectElement(element);
        }
        public int ElementSelectionCount { get { return Selection.Count; } }
        public IElement SelectedElement(int index) { return index >= 0 && index < Selection.Count ? Selection[index] : null; }
        public IElement DominantElement { get; set; }
        public void SelectElement(IElement element) { if (element != null && !Selection.Contains(element)) Selection.Add(element); }
        public void UnselectElement(IElement element)
        {
            Selection.Remove(element);
            if (DominantElement == element) DominantElement = null;
        }
        public void ClearSelection() { Selection.Clear(); DominantElement = null; }
    }
}
