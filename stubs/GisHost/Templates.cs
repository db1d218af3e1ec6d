// Stand-in for the GIS host's template library: element-position pairs, template
// cells, templates saved to and loaded from a text file, and template instantiation with the
// user's map. The host itself can't be had.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GeoStarCore
{
    /// <summary>Source edge/centre against target edge/centre: nine horizontal, then nine vertical.</summary>
    public enum geoElementRelationshipType
    {
        geoHorLeftLeft, geoHorLeftCenter, geoHorLeftRight, geoHorCenterLeft, geoHorCenterCenter, geoHorCenterRight,
        geoHorRightLeft, geoHorRightCenter, geoHorRightRight, geoVerTopTop, geoVerTopCenter, geoVerTopBottom,
        geoVerCenterTop, geoVerCenterCenter, geoVerCenterBottom, geoVerBottomTop, geoVerBottomCenter, geoVerBottomBottom,
    }
    public interface ElementPair
    {
        IElement FromElement { get; set; }
        IElement ToElement { get; set; }
        int FromEleGeometryUsed { get; set; }
        int ToEleGeometryUsed { get; set; }
        geoElementRelationshipType RelationshipType { get; set; }
        double RelationshipContent { get; set; }
    }
    public interface IElementPairs { int Count { get; } void Item(int index, out ElementPair pair); void Add(ElementPair pair); void Delete(int index); void DeleteAll(); }
    public interface ElementPairs : IElementPairs { }
    public interface TemplateCell { string ID { get; set; } string Name { get; set; } string Tag { get; set; } object FillContent { get; set; } }
    public interface ITemplateCells { int Count { get; } void Item(int index, out TemplateCell cell); void Add(TemplateCell cell); void DeleteAll(); }
    public interface TemplateCells : ITemplateCells { }
    public interface ITemplate { IPageLayout PageLayout { get; set; } ElementPairs ElementPairs { get; set; } void FindElementByID(string id, out GeoEnumUnknown elements); }
    public interface Template : ITemplate { }
    public interface ITemplateFile { void Load(string path); void Save(string path); Template Template { get; set; } TemplateCells TemplateCells { get; set; } }
    public interface TemplateFile : ITemplateFile { }
    public interface IMapPair { }
    public interface IMapPairs { void Add(IMapPair pair); }
    public interface ILayerPairs { void AutoAddLayerPairBySameName(); }
    public interface IGeoMapPairDefault : IMapPair { IMap MapFromUser { get; set; } IMap MapInTemplate { get; set; } IPageLayout PageLayoutTemplate { get; set; } }
    public interface GeoMapPairDefault : IGeoMapPairDefault { }
    public interface ITemplateInst { ITemplate Template { get; set; } ITemplateCells TemplateCells { get; set; } IPageLayout Instantialize(); }

    public class GeoEnumUnknown
    {
        readonly List<object> m_items;
        int m_pos;
        public GeoEnumUnknown(IEnumerable<object> items) { m_items = items.ToList(); }
        public void Reset() { m_pos = 0; }
        public void Next(out object item) { item = m_pos < m_items.Count ? m_items[m_pos++] : null; }
    }

    public class ElementPairClass : ElementPair
    {
        public IElement FromElement { get; set; }
        public IElement ToElement { get; set; }
        public int FromEleGeometryUsed { get; set; }
        public int ToEleGeometryUsed { get; set; }
        public geoElementRelationshipType RelationshipType { get; set; }
        public double RelationshipContent { get; set; }
    }

    /// <summary>
    /// Position rules. Add silently refuses a conflicting pair: one that relates an element to
    /// itself, or places an element along an axis on which a rule already places it, or undoes
    /// an existing rule by placing its target from its source on the same axis.
    /// </summary>
    public class ElementPairsClass : ElementPairs
    {
        public List<ElementPair> Pairs = new List<ElementPair>();
        public int Count { get { return Pairs.Count; } }
        public void Item(int index, out ElementPair pair) { pair = Pairs[index]; }
        public void Delete(int index) { Pairs.RemoveAt(index); }
        public void DeleteAll() { Pairs.Clear(); }
        public void Add(ElementPair pair)
        {
            if (pair == null || pair.FromElement == pair.ToElement || Pairs.Any(p => Conflicts(p, pair))) return;
            Pairs.Add(pair);
        }
        static bool Horizontal(ElementPair p) { return (int)p.RelationshipType < 9; }
        public static bool Conflicts(ElementPair a, ElementPair b)
        {
            return Horizontal(a) == Horizontal(b) && (a.FromElement == b.FromElement || (a.FromElement == b.ToElement && a.ToElement == b.FromElement));
        }
    }

    public class TemplateCellClass : TemplateCell
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string Tag { get; set; }
        public object FillContent { get; set; }
    }
    public class TemplateCellsClass : TemplateCells
    {
        public List<TemplateCell> Cells = new List<TemplateCell>();
        public int Count { get { return Cells.Count; } }
        public void Item(int index, out TemplateCell cell) { cell = Cells[index]; }
        public void Add(TemplateCell cell) { Cells.Add(cell); }
        public void DeleteAll() { Cells.Clear(); }
    }

    public class TemplateClass : Template
    {
        public IPageLayout PageLayout { get; set; }
        public ElementPairs ElementPairs { get; set; } = new ElementPairsClass();
        /// <summary>Elements named id: on the page (also inside groups) and in the maps' element layers.</summary>
        public List<IElement> Find(string id)
        {
            var page = PageLayout as ElementContainerBase;
            if (page == null) return new List<IElement>();
            var all = Flatten(page.Elements).ToList();
            foreach (var frame in page.Elements.OfType<MapFrameClass>())
                all.AddRange(MapClass.AllLayers(((MapClass)frame.Map).Layers).OfType<ElementLayerClass>().SelectMany(l => Flatten(l.Elements)));
            return all.Where(e => e.Name == id).ToList();
        }
        static IEnumerable<IElement> Flatten(IEnumerable<IElement> list)
        {
            foreach (var e in list)
            {
                yield return e;
                if (e is MultiElementClass m) foreach (var c in Flatten(m.Elements)) yield return c;
            }
        }
        public void FindElementByID(string id, out GeoEnumUnknown elements)
        {
            var found = Find(id);
            elements = found.Count == 0 ? null : new GeoEnumUnknown(found);
        }
    }

    /// <summary>A template on disk: the page with its elements and map, the pairs and the cells, as text.</summary>
    public class TemplateFileClass : TemplateFile
    {
        public Template Template { get; set; }
        public TemplateCells TemplateCells { get; set; }
        static string Local(string path) { return path.Replace('\\', Path.DirectorySeparatorChar); }
        /// <summary>Reads the file; when it can't be read, Template stays null.</summary>
        public void Load(string path)
        {
            try
            {
                var f = (TemplateFileClass)ObjectGraph.Load(File.ReadAllText(Local(path)));
                Template = f.Template;
                TemplateCells = f.TemplateCells ?? new TemplateCellsClass();
            }
            catch (Exception ex) when (ex is IOException || ex is FormatException || ex is InvalidCastException || ex is UnauthorizedAccessException || ex is ArgumentException)
            {
                Template = null;
            }
        }
        public void Save(string path) { File.WriteAllText(Local(path), ObjectGraph.Save(this)); }
    }

    public class GeoMapPairDefaultClass : GeoMapPairDefault, ILayerPairs
    {
        public IMap MapFromUser { get; set; }
        public IMap MapInTemplate { get; set; }
        public IPageLayout PageLayoutTemplate { get; set; }
        public List<ILayer> TemplateLayers = new List<ILayer>(), UserLayers = new List<ILayer>();
        /// <summary>Pairs each template layer with the user's layer of the same name.</summary>
        public void AutoAddLayerPairBySameName()
        {
            var user = MapClass.AllLayers(((MapClass)MapFromUser).Layers).ToList();
            foreach (var t in MapClass.AllLayers(((MapClass)MapInTemplate).Layers))
            {
                var u = user.FirstOrDefault(l => l.Name == t.Name);
                if (u != null && !TemplateLayers.Contains(t)) { TemplateLayers.Add(t); UserLayers.Add(u); }
            }
        }
    }

    public class TemplateInstClass : ITemplateInst, IMapPairs
    {
        public List<IMapPair> MapPairs = new List<IMapPair>();
        public ITemplate Template { get; set; }
        public ITemplateCells TemplateCells { get; set; }
        public void Add(IMapPair pair) { MapPairs.Add(pair); }

        /// <summary>
        /// Fills the template's cells, then copies its page: paired template layers become the
        /// user's layers, the user's other layers are added to the map, and the template's
        /// position pairs are pointed at the copied elements.
        /// </summary>
        public IPageLayout Instantialize()
        {
            var t = (TemplateClass)Template;
            foreach (var p in MapPairs.OfType<GeoMapPairDefaultClass>())
                ((IActiveView)p.MapInTemplate).VisibleExtent = ((IActiveView)p.MapFromUser).VisibleExtent;
            Fill(t);
            var copies = ObjectGraph.NewCopies();
            foreach (var p in MapPairs.OfType<GeoMapPairDefaultClass>())
                for (int i = 0; i < p.TemplateLayers.Count; i++) copies[p.TemplateLayers[i]] = p.UserLayers[i];
            var page = (PageLayoutClass)ObjectGraph.Copy(t.PageLayout, copies);
            foreach (var p in MapPairs.OfType<GeoMapPairDefaultClass>())
            {
                object map;
                if (p.MapInTemplate == null || !copies.TryGetValue(p.MapInTemplate, out map)) continue;
                var layers = ((MapClass)map).Layers;
                foreach (var l in ((MapClass)p.MapFromUser).Layers)
                    if (!MapClass.AllLayers(layers).Contains(l) && !(l is GroupLayerClass g && MapClass.AllLayers(g.Layers).Any(MapClass.AllLayers(layers).Contains)))
                        layers.Add(l);
            }
            foreach (var pair in ((ElementPairsClass)t.ElementPairs).Pairs)
            {
                object e;
                if (pair.FromElement != null && copies.TryGetValue(pair.FromElement, out e)) pair.FromElement = (IElement)e;
                if (pair.ToElement != null && copies.TryGetValue(pair.ToElement, out e)) pair.ToElement = (IElement)e;
            }
            page.ClearSelection();
            page.ZoomToWhole();
            return page;
        }

        /// <summary>Puts each cell's content into the template elements whose name is the cell's ID.</summary>
        void Fill(TemplateClass t)
        {
            if (TemplateCells == null) return;
            for (int i = 0; i < TemplateCells.Count; i++)
            {
                TemplateCell cell;
                TemplateCells.Item(i, out cell);
                object content = cell?.FillContent;
                if (content == null) continue;
                foreach (var e in t.Find(cell.ID))
                {
                    var surround = (e as MapSurroundFrameClass)?.MapSurround;
                    var frame = e as MapFrameClass;
                    if (content is object[] slot && slot.Length == 2 && surround is GeoJoinMapTableClass table)
                        table.Slots[Convert.ToInt32(slot[0])] = Convert.ToString(slot[1]);
                    else if (content is object[] oracle && oracle.Length == 3 && oracle[0] is double[] c)
                    {
                        e.Geometry = new EnvelopeClass(c[0], c[1], c[2], c[3]);
                        var map = ((PageLayoutClass)t.PageLayout).MapFrame?.Map as IActiveView;
                        if (map != null) map.VisibleExtent = e.Geometry.Envelope;
                    }
                    else if (frame != null && cell.Tag == "MapCode" && content is string code)
                    {
                        var border = new GeoStandardBorderClass { MapCode = code, ObjSpatialReference = frame.Map.SpatialReference };
                        IGeometry inner = null;
                        border.QueryInBorderGeometry(ref inner);
                        if (inner == null) continue;
                        frame.StandardBorder = border;
                        ((IActiveView)frame.Map).VisibleExtent = inner.Envelope;
                    }
                    else if (surround is GeoSlopeRulerClass ruler && content is double interval)
                        ruler.ContourInterval = interval;
                    else if (e is TextElementClass text && !(content is ISpatialReference))
                    {
                        // The text keeps its top-left corner and takes the size of its new content.
                        text.Symbol.Text = Convert.ToString(content);
                        var old = text.Geometry.Envelope;
                        var box = new PolygonClass();
                        text.Symbol.QueryBoundary(0, null, new PointClass { X = old.XMin, Y = old.YMax }, box);
                        var size = box.Envelope;
                        text.Geometry = new EnvelopeClass(old.XMin, old.YMax - size.Height, old.XMin + size.Width, old.YMax);
                    }
                }
            }
        }
    }
}
