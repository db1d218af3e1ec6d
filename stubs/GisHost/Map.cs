// Stand-in for the GIS host's map library: maps, layers, renderers, symbols, the
// symbol picker and spatial references. The host itself can't be had.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GeoStarCore
{
    public enum geoGEOMETRYTYPE { geoPoint, geoPolyline, geoPolygon, geoMV3DCheckPoint }
    public enum geoProjectionStyle { geoProjectionGeographic, geoProjectionGaussKruger3, geoProjectionGaussKruger6 }
    public enum geoSYMBOLTYPE { geoSYMBOLTYPE_POINT, geoSYMBOLTYPE_LINE, geoSYMBOLTYPE_FILL, geoSYMBOLTYPE_TEXT }

    public interface IDisplayTransformation { }
    public interface IDisplay { IDisplayTransformation DisplayTransformation { get; } int hWnd { get; } }
    public interface IActiveView { IDisplay Display { get; } IEnvelope VisibleExtent { get; set; } void Update(); }
    public interface ISpatialReference { geoProjectionStyle ProjectionStyle { get; set; } }
    public interface SpatialReference : ISpatialReference { }
    public interface IMap
    {
        int LayerCount { get; }
        ILayer get_Layer(int index);
        ISpatialReference SpatialReference { get; set; }
        void RemoveAllMapSurround();
    }
    public interface ILayer { string Name { get; set; } bool Visible { get; set; } }
    public interface IMultiLayer : ILayer { int Count { get; } ILayer get_Layer(int index); }
    public interface IFeatureLayer : ILayer { geoGEOMETRYTYPE GeometryType { get; } }
    public interface IElementLayer : ILayer { }
    public interface ILayerProperty { IGeometry ClipGeometry { get; set; } }
    public interface IDisplayLayer { ISpatialQueryFilter DisplayFilter { get; set; } int RendererCount { get; } IFeatureRenderer get_Renderer(int index); }
    public interface IFeatureRenderer { }
    public interface ISpatialQueryFilter { IGeometry Geometry { get; set; } string FilterType { get; set; } }
    public interface SpatialQueryFilter : ISpatialQueryFilter { }

    public interface ISymbol { void QueryBoundary(int hDC, IDisplayTransformation transformation, IGeometry at, IPolygon boundary); }
    public interface ITextSymbol : ISymbol { string Text { get; set; } double Height { get; set; } double Width { get; set; } string Font { get; set; } int Color { get; set; } }
    public interface ILineSymbol : ISymbol { double Width { get; set; } int Color { get; set; } }
    public interface ISimpleLineSymbol : ILineSymbol { }
    public interface IFillSymbol : ISymbol { }
    public interface ISimpleFillSymbol : IFillSymbol { int Color { get; set; } ILineSymbol Outline { get; set; } }
    public interface IPointSymbol : ISymbol { }
    public interface ISimplePointSymbol : IPointSymbol { double Size { get; set; } int Color { get; set; } }
    public interface IMultiFillSymbol { void AddLayer(IFillSymbol symbol); }
    public interface IMultiLineSymbol { void AddLayer(ILineSymbol symbol); }
    public interface IMultiPointSymbol { void AddLayer(IPointSymbol symbol); }
    public interface IGeoSymbolSelect
    {
        void AddSymbol(ISymbol symbol);
        void SetSymbolType(geoSYMBOLTYPE type);
        void SelectSymbol(int index, out bool ok);
        void GetSymbolAt(int index, out ISymbol symbol);
    }

    public class DisplayClass : IDisplay
    {
        public IDisplayTransformation DisplayTransformation { get; } = new DisplayTransformationClass();
        public int hWnd { get { return 0; } }
    }
    public class DisplayTransformationClass : IDisplayTransformation { }

    /// <summary>A view with a visible extent; Update asks the host to draw again.</summary>
    public abstract class ActiveViewBase : IActiveView
    {
        EnvelopeClass m_extent = new EnvelopeClass(0, 0, 100, 100);
        public IDisplay Display { get; } = new DisplayClass();
        public IEnvelope VisibleExtent
        {
            get { return m_extent.Envelope; }
            set { m_extent = (EnvelopeClass)value.Envelope; }
        }
        public void Update() { HostView.RequestRepaint(); }
    }

    public class SpatialReferenceClass : SpatialReference
    {
        public geoProjectionStyle ProjectionStyle { get; set; } = geoProjectionStyle.geoProjectionGaussKruger3;
        public double CentralMeridian = 117;
        /// <summary>Longitude/latitude to map metres: a plain cylindrical stand-in for the projection.</summary>
        public double[] Project(double lon, double lat)
        {
            // Project and Unproject ignore ProjectionStyle and always use the fixed
            // CentralMeridian, with a constant metres-per-degree northing. A real Gauss-Krüger
            // projection is a transverse Mercator whose central meridian depends on the 3° or 6°
            // zone. Its northing follows the meridian arc, so its coordinates differ from this
            // formula, increasingly so away from the central meridian.
            return new[] { 500000 + (lon - CentralMeridian) * 111320 * Math.Cos(lat * Math.PI / 180), lat * 110574 };
        }
        public double[] Unproject(double x, double y)
        {
            double lat = y / 110574;
            return new[] { CentralMeridian + (x - 500000) / (111320 * Math.Cos(lat * Math.PI / 180)), lat };
        }
    }

    public class MapClass : ActiveViewBase, IMap
    {
        public List<ILayer> Layers = new List<ILayer>();
        public List<IMapSurround> Surrounds = new List<IMapSurround>();
        /// <summary>The map frame that shows this map.</summary>
        public MapFrameClass Frame;
        public int LayerCount { get { return Layers.Count; } }
        public ILayer get_Layer(int index) { return Layers[index]; }
        public ISpatialReference SpatialReference { get; set; } = new SpatialReferenceClass();
        /// <summary>Empties this map's list of surrounds (legend, scale bar...); each surround keeps its map.</summary>
        public void RemoveAllMapSurround() { Surrounds.Clear(); }
        /// <summary>The extent of all features of all layers.</summary>
        public IEnvelope FullExtent
        {
            get
            {
                var v = AllLayers(Layers).OfType<FeatureLayerClass>().SelectMany(l => l.Features).OfType<GeometryBase>().SelectMany(g => g.Vertices).ToList();
                if (v.Count == 0) return VisibleExtent;
                return new EnvelopeClass(v.Min(p => p[0]), v.Min(p => p[1]), v.Max(p => p[0]), v.Max(p => p[1]));
            }
        }
        public static IEnumerable<ILayer> AllLayers(IEnumerable<ILayer> layers)
        {
            foreach (var l in layers)
                if (l is GroupLayerClass g) foreach (var c in AllLayers(g.Layers)) yield return c;
                else yield return l;
        }
    }

    public class LayerBase : ILayer, ILayerProperty
    {
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public IGeometry ClipGeometry { get; set; }
    }
    public class GroupLayerClass : LayerBase, IMultiLayer
    {
        public List<ILayer> Layers = new List<ILayer>();
        public int Count { get { return Layers.Count; } }
        public ILayer get_Layer(int index) { return Layers[index]; }
    }
    public class FeatureLayerClass : LayerBase, IFeatureLayer, IDisplayLayer
    {
        public geoGEOMETRYTYPE GeometryType { get; set; }
        public List<IGeometry> Features = new List<IGeometry>();
        public List<IFeatureRenderer> Renderers = new List<IFeatureRenderer>();
        public ISpatialQueryFilter DisplayFilter { get; set; }
        public int RendererCount { get { return Renderers.Count; } }
        public IFeatureRenderer get_Renderer(int index) { return Renderers[index]; }
    }

    /// <summary>Draws every feature with one symbol; its legend item shows that symbol.</summary>
    public class SimpleRendererClass : IFeatureRenderer, IGeoLegendInfo
    {
        public ISymbol Symbol;
        public string Label;
        public IGeoLegendItem LegendItem
        {
            get
            {
                var item = new GeoLegendItemClass();
                item.Classes.Add(new GeoLegendClassClass { Symbol = (ISymbol)ObjectGraph.Copy(Symbol, null), Label = Label });
                return item;
            }
        }
    }

    public class SpatialQueryFilterClass : SpatialQueryFilter
    {
        public IGeometry Geometry { get; set; }
        public string FilterType { get; set; }
    }

    /// <summary>Every symbol: a deep copy on Clone; its boundary is a box around the point given.</summary>
    public abstract class SymbolBase : ISymbol, GeoSystemSupport.IClone
    {
        public object Clone() { return ObjectGraph.Copy(this, null); }
        protected virtual SizeF SizeMM { get { return new SizeF(4, 4); } }
        public void QueryBoundary(int hDC, IDisplayTransformation transformation, IGeometry at, IPolygon boundary)
        {
            var p = at.Envelope;
            var s = SizeMM;
            ((IGeometryCollection)boundary).Add(new EnvelopeClass(p.XMin, p.YMin, p.XMin + s.Width, p.YMin + s.Height));
        }
    }
    public class TextSymbol : SymbolBase, ITextSymbol
    {
        public string Text { get; set; } = "";
        /// <summary>Character height and width in points.</summary>
        public double Height { get; set; } = 10;
        public double Width { get; set; } = 10;
        public string Font { get; set; } = "宋体";
        public int Color { get; set; }
        /// <summary>The measured size of the text in millimetres.</summary>
        protected override SizeF SizeMM
        {
            get
            {
                using (var bmp = new Bitmap(1, 1))
                using (var g = Graphics.FromImage(bmp))
                using (var f = new Font(Font, (float)Math.Max(Height, 1), GraphicsUnit.Point))
                {
                    var s = g.MeasureString(Text == "" ? " " : Text, f);
                    return new SizeF(s.Width * 25.4f / g.DpiX * (float)(Width / Math.Max(Height, 1)), s.Height * 25.4f / g.DpiY);
                }
            }
        }
    }
    public class TextSymbolClass : TextSymbol { }
    public class SimpleLineSymbolClass : SymbolBase, ISimpleLineSymbol
    {
        public double Width { get; set; } = 0.2;
        public int Color { get; set; }
    }
    public class SimpleFillSymbolClass : SymbolBase, ISimpleFillSymbol
    {
        public int Color { get; set; } = 0xc0c0c0;
        public ILineSymbol Outline { get; set; } = new SimpleLineSymbolClass();
    }
    public class SimplePointSymbolClass : SymbolBase, ISimplePointSymbol
    {
        public double Size { get; set; } = 4;
        public int Color { get; set; }
        protected override SizeF SizeMM { get { return new SizeF((float)Size, (float)Size); } }
    }
    /// <summary>A symbol drawn as a stack of layers; the host draws them in order.</summary>
    public class MultiLayerSymbol : SymbolBase
    {
        public List<ISymbol> Layers = new List<ISymbol>();
    }
    public class MultiFillSymbolClass : MultiLayerSymbol, IMultiFillSymbol, IFillSymbol { public void AddLayer(IFillSymbol s) { Layers.Add(s); } }
    public class MultiLineSymbolClass : MultiLayerSymbol, IMultiLineSymbol, ILineSymbol
    {
        public void AddLayer(ILineSymbol s) { Layers.Add(s); }
        public double Width { get { return Layers.OfType<ILineSymbol>().Select(l => l.Width).DefaultIfEmpty(0).Max(); } set { foreach (var l in Layers.OfType<ILineSymbol>()) l.Width = value; } }
        public int Color { get { return Layers.OfType<ILineSymbol>().Select(l => l.Color).FirstOrDefault(); } set { foreach (var l in Layers.OfType<ILineSymbol>()) l.Color = value; } }
    }
    public class MultiPointSymbolClass : MultiLayerSymbol, IMultiPointSymbol, IPointSymbol { public void AddLayer(IPointSymbol s) { Layers.Add(s); } }

    /// <summary>
    /// The symbol picker: edits a copy of the chosen symbol in a property grid; OK keeps the copy.
    /// </summary>
    public class GeoSymbolSelect : IGeoSymbolSelect
    {
        readonly List<ISymbol> m_symbols = new List<ISymbol>();
        geoSYMBOLTYPE m_type = geoSYMBOLTYPE.geoSYMBOLTYPE_FILL;
        public void AddSymbol(ISymbol symbol) { m_symbols.Add(symbol); }
        public void SetSymbolType(geoSYMBOLTYPE type) { m_type = type; }
        public void GetSymbolAt(int index, out ISymbol symbol) { symbol = index < m_symbols.Count ? m_symbols[index] : null; }
        public void SelectSymbol(int index, out bool ok)
        {
            while (m_symbols.Count <= index)
                m_symbols.Add(m_type == geoSYMBOLTYPE.geoSYMBOLTYPE_LINE ? new SimpleLineSymbolClass() : m_type == geoSYMBOLTYPE.geoSYMBOLTYPE_TEXT ? new TextSymbol()
                    : m_type == geoSYMBOLTYPE.geoSYMBOLTYPE_POINT ? (ISymbol)new SimplePointSymbolClass() : new SimpleFillSymbolClass());
            var copy = ObjectGraph.Copy(m_symbols[index], null);
            using (var f = new Form { Text = "符号", Size = new Size(320, 360), StartPosition = FormStartPosition.CenterParent })
            {
                var grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = copy is MultiLayerSymbol m && m.Layers.Count > 0 ? m.Layers[0] : copy };
                var okButton = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                f.Controls.Add(grid);
                f.Controls.Add(okButton);
                f.AcceptButton = okButton;
                ok = f.ShowDialog() == DialogResult.OK;
            }
            if (ok) m_symbols[index] = (ISymbol)copy;
        }
    }
    public class GeoSymbolSelectClass : GeoSymbolSelect { }
}
