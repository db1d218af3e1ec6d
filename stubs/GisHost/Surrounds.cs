// Stand-in for the GIS host's map surrounds: north arrow, scale bars, legend,
// three-north line, joined map table, slope ruler, map border, standard sheet border and map
// grids. Each surround lays itself out as plain elements in its frame (get_Graphics), which is
// what the host draws and what "to graphic" hands back. The host itself can't be had.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GeoStarCore
{
    public enum geoLEGENDCLASS_ARRANGEMENT
    {
        geoLEGENDCLASS_ARRANGEMENT_PATCH_LABEL_DESCRIPTION = 1, geoLEGENDCLASS_ARRANGEMENT_PATCH_DESCRIPTION_LABEL,
        geoLEGENDCLASS_ARRANGEMENT_LABEL_PATCH_DESCRIPTION, geoLEGENDCLASS_ARRANGEMENT_LABEL_DESCRIPTION_PATCH,
        geoLEGENDCLASS_ARRANGEMENT_DESCRIPTION_PATCH_LABEL, geoLEGENDCLASS_ARRANGEMENT_DESCRIPTION_LABEL_PATCH,
        /// <summary>Items stacked in one column: patch, then label.</summary>
        geoLCAVertical = geoLEGENDCLASS_ARRANGEMENT_PATCH_LABEL_DESCRIPTION,
    }
    public enum geoGridLabelDMSType { geoGridLabelDegree, geoGridLabelDMS }
    public enum geoUnits { geoMeters, geoCentimeters, geoMillimeters, geoKilometers, geoFeet, geoInches, geoDegrees }

    public interface IGeoNorthArrow { string Name { get; set; } int Color { get; set; } }
    public interface IGeoThreeNorthLine
    {
        string Name { get; set; }
        IMap Map { get; set; }
        /// <summary>Angles from grid north in degrees, east positive.</summary>
        double MagneticDeclination { get; set; }
        double GridConvergence { get; set; }
    }
    public interface IGeoJoinMapTable
    {
        string Name { get; set; }
        IMap Map { get; set; }
        double Width { get; set; }
        double Height { get; set; }
        /// <summary>Adjoining sheet names: 6 7 8 on top, 4 and 5 beside, 1 2 3 below.</summary>
        string get_SheetName(int slot);
        void set_SheetName(int slot, string name);
    }
    public interface IGeoSlopeRuler { string Name { get; set; } IMap Map { get; set; } double TitleGap { get; set; } double ContourInterval { get; set; } }
    public interface IGeoScaleBar
    {
        void UseMapSetting();
        IMap Map { get; set; }
        string Name { get; set; }
        int DivideLevel { get; }
        int ZeroPosition { get; set; }
        void PutDivideRange(int level, double from, double to);
        double get_DivideValue(int level); void set_DivideValue(int level, double value);
        double get_MarkHeight(int level); void set_MarkHeight(int level, double value);
        bool get_ShowLabelAfter(int level); void set_ShowLabelAfter(int level, bool value);
        bool get_ShowLabelBefore(int level); void set_ShowLabelBefore(int level, bool value);
        ITextSymbol LabelSymbol { get; set; }
        /// <summary>"米" or "千米": the unit of the labels.</summary>
        string UnitLabel { get; set; }
        /// <summary>Millimetres between the tick tops and their labels.</summary>
        double LabelGap { get; set; }
    }
    public interface IGeoScaleLine { ILineSymbol LineSymbol { get; set; } }
    public interface IGeoComplexScale { ILineSymbol TopLineSymbol { get; set; } ILineSymbol BottomLineSymbol { get; set; } int LevelFilled { get; set; } }
    public interface IGeoLegendFormat { bool FixedRatio { get; set; } double EdgeSpace { get; set; } double VerticalItemGap { get; set; } double TitleGap { get; set; } double ClassWidth { get; set; } }
    public interface GeoLegendFormat : IGeoLegendFormat { }
    public interface IGeoLegendElement { }
    public interface IGeoLegendClass : IGeoLegendElement { bool ShowLabel { get; set; } bool ShowDescription { get; set; } }
    public interface IGeoLegendElementContainer { int GetCount(); IGeoLegendElement get_Element(int index); }
    public interface IGeoLegendClassFormat
    {
        geoLEGENDCLASS_ARRANGEMENT Arrangement { get; set; }
        ITextSymbol LabelSymbol { get; set; }
        ITextSymbol DescriptionSymbol { get; set; }
        double PatchWidth { get; set; }
        double PatchHeight { get; set; }
        double FirstSpace { get; set; }
        double SecondSpace { get; set; }
    }
    public interface GeoLegendClassFormat : IGeoLegendClassFormat { }
    public interface IGeoLegendItem
    {
        ILayer Layer { get; set; }
        string Name { get; set; }
        ITextSymbol LayernameSymbol { get; set; }
        ITextSymbol HeadingSymbol { get; set; }
        bool ShowLayername { get; set; }
        bool ShowHeading { get; set; }
        GeoLegendClassFormat LegendClassFormat { get; set; }
        IGeoLegendElementContainer LegendElementContainer { get; }
    }
    public interface GeoLegendItem : IGeoLegendItem { }
    public interface IGeoLegendInfo { IGeoLegendItem LegendItem { get; } }
    public interface IGeoLegend
    {
        string Name { get; set; }
        IMap Map { get; set; }
        ITextSymbol Title { get; set; }
        GeoLegendFormat LegendFormat { get; set; }
        int LegendColumns { get; set; }
        int ItemCount { get; }
        IGeoLegendItem get_LegendItem(int index);
        void AddItem(GeoLegendItem item);
        void ClearItems();
    }
    public interface IMapBorder { double Gap { get; set; } ILineSymbol BorderSymbol { get; set; } SpatialReference SpatialReference { get; set; } }
    public interface GeoMapBorder : IMapBorder { }
    public interface IGeoStandardBorder { string MapCode { get; set; } void QueryOutBorderGeometry(ref IGeometry geometry); void QueryInBorderGeometry(ref IGeometry geometry); }
    public interface IGeoStandardBorderEx { ISpatialReference ObjSpatialReference { get; set; } }
    public interface IGridTicksAndLabels
    {
        ITextSymbol LabelSymbol { get; set; }
        double LabelOffset { get; set; }
        ILineSymbol TickLineSymbol { get; set; }
        ILineSymbol SubTickLineSymbol { get; set; }
        double TickLength { get; set; }
        double SubTickLength { get; set; }
        int SubTickCount { get; set; }
        void SetLabelVisibility(bool left, bool top, bool right, bool bottom);
        void QueryLabelVisibility(ref bool left, ref bool top, ref bool right, ref bool bottom);
        void SetTickVisibility(bool left, bool top, bool right, bool bottom);
        void QueryTickVisibility(ref bool left, ref bool top, ref bool right, ref bool bottom);
        void SetSubTickVisibility(bool left, bool top, bool right, bool bottom);
        void QuerySubTickVisibility(ref bool left, ref bool top, ref bool right, ref bool bottom);
    }
    public interface IGraticule : IMapGrid, IGridTicksAndLabels { geoGridLabelDMSType GridLabelType { get; set; } }
    public interface IMeasuredGrid : IMapGrid, IGridTicksAndLabels { geoUnits Units { get; set; } }

    /// <summary>Every surround: attached to a map, laid out as plain elements inside its frame.</summary>
    public abstract class SurroundBase : IMapSurround, IGraphicsComposite
    {
        IMap m_map;
        public string Name { get; set; }
        public MapSurroundFrameClass Frame;
        public IMap Map
        {
            get { return m_map; }
            set
            {
                (m_map as MapClass)?.Surrounds.Remove(this);
                m_map = value;
                (m_map as MapClass)?.Surrounds.Add(this);
            }
        }
        public IEnumElement get_Graphics(IDisplay display, object options)
        {
            var all = new MultiElementClass();
            IEnvelope f = Frame?.Geometry?.Envelope;
            if (f != null) Build(f, all.Elements);
            return new EnumElementClass(new IElement[] { all });
        }
        protected abstract void Build(IEnvelope f, List<IElement> parts);
        /// <summary>Scale denominator of the attached map in its frame, or 10000 without one.</summary>
        protected double MapScale { get { return (m_map as MapClass)?.Frame?.MapScale ?? 10000; } }

        protected static IElement Text(double x, double y, string text, double pt, ITextSymbol like = null)
        {
            var s = like != null ? (TextSymbol)ObjectGraph.Copy(like, null) : new TextSymbol { Height = pt, Width = pt };
            s.Text = text;
            var box = new PolygonClass();
            s.QueryBoundary(0, null, new PointClass { X = x, Y = y }, box);
            return new TextElementClass { Symbol = s, Geometry = box.Envelope };
        }
        protected static IElement Line(ILineSymbol sym, params double[] xy)
        {
            var p = new PolylineClass();
            for (int i = 0; i + 1 < xy.Length; i += 2) p.AddPoint(xy[i], xy[i + 1]);
            return new GeometryElementClass { Geometry = p, Symbol = sym ?? new SimpleLineSymbolClass() };
        }
        protected static IElement Box(double x0, double y0, double x1, double y1, int color)
        {
            return new GeometryElementClass { Geometry = new EnvelopeClass(x0, y0, x1, y1), Symbol = new SimpleFillSymbolClass { Color = color } };
        }
    }

    public class GeoNorthArrowClass : SurroundBase, IGeoNorthArrow
    {
        public int Color { get; set; }
        protected override void Build(IEnvelope f, List<IElement> parts)
        {
            double cx = (f.XMin + f.XMax) / 2, w = Math.Min(f.Width, f.Height) / 4;
            var ring = new RingClass();
            ring.AddPoint(cx, f.YMax - f.Height * 0.25); ring.AddPoint(cx + w, f.YMin); ring.AddPoint(cx, f.YMin + f.Height * 0.2); ring.AddPoint(cx - w, f.YMin);
            var arrow = new PolygonClass();
            arrow.Add(ring);
            parts.Add(new GeometryElementClass { Geometry = arrow, Symbol = new SimpleFillSymbolClass { Color = Color } });
            parts.Add(Text(cx - 2, f.YMax - f.Height * 0.2, "北", 10));
        }
    }

    public class GeoThreeNorthLineClass : SurroundBase, IGeoThreeNorthLine
    {
        public double MagneticDeclination { get; set; } = -6;
        public double GridConvergence { get; set; } = 2;
        protected override void Build(IEnvelope f, List<IElement> parts)
        {
            double cx = (f.XMin + f.XMax) / 2, h = f.Height * 0.8;
            string[] names = { "坐标北", "真北", "磁北" };
            double[] deg = { 0, -GridConvergence, MagneticDeclination };
            for (int i = 0; i < 3; i++)
            {
                double a = deg[i] * Math.PI / 180, x = cx + h * Math.Sin(a), y = f.YMin + h * Math.Cos(a);
                parts.Add(Line(null, cx, f.YMin, x, y));
                parts.Add(Text(x - 3 + i * 2, y + 1, names[i], 6));
            }
        }
    }

    public class GeoJoinMapTableClass : SurroundBase, IGeoJoinMapTable
    {
        public double Width { get; set; }
        public double Height { get; set; }
        /// <summary>Names of the eight adjoining sheets: 6 7 8 on top, 4 and 5 beside, 1 2 3 below.</summary>
        public string[] Slots = new string[9];
        public string get_SheetName(int slot) { return Slots[slot]; }
        public void set_SheetName(int slot, string name) { Slots[slot] = name; }
        protected override void Build(IEnvelope f, List<IElement> parts)
        {
            int[,] slot = { { 6, 7, 8 }, { 4, 0, 5 }, { 1, 2, 3 } };
            double w = f.Width / 3, h = f.Height / 3;
            for (int r = 0; r < 3; r++)
                for (int c = 0; c < 3; c++)
                {
                    double x = f.XMin + c * w, y = f.YMax - (r + 1) * h;
                    parts.Add(Box(x, y, x + w, y + h, slot[r, c] == 0 ? 0x808080 : 0xffffff));
                    if (slot[r, c] != 0 && Slots[slot[r, c]] != null) parts.Add(Text(x + 1, y + h / 3, Slots[slot[r, c]], 6));
                }
        }
    }

    public class GeoSlopeRulerClass : SurroundBase, IGeoSlopeRuler
    {
        public double TitleGap { get; set; }
        /// <summary>Contour interval in metres.</summary>
        public double ContourInterval { get; set; } = 5;
        protected override void Build(IEnvelope f, List<IElement> parts)
        {
            double y0 = f.YMin + 6, top = f.YMax - TitleGap - 4, step = f.Width / 7;
            var curve = new List<double>();
            for (int d = 1; d <= 6; d++)
            {
                double x = f.XMin + d * step;
                // Distance between contours at d degrees, drawn at map scale (clipped to the frame).
                double mm = ContourInterval / Math.Tan(d * Math.PI / 180) / MapScale * 1000;
                curve.Add(x); curve.Add(Math.Min(top, y0 + mm));
                parts.Add(Line(null, x, y0, x, Math.Min(top, y0 + mm)));
                parts.Add(Text(x - 1, f.YMin, d + "°", 6));
            }
            parts.Add(Line(null, curve.ToArray()));
            parts.Add(Line(null, f.XMin + step, y0, f.XMin + 6 * step, y0));
            parts.Add(Text(f.XMin + step, f.YMax - 4, "坡度尺", 8));
        }
    }

    /// <summary>Scale bar: up to three division levels, each a range with ticks at its interval.</summary>
    public abstract class ScaleBarBase : SurroundBase, IGeoScaleBar
    {
        public double[] From = new double[3], To = new double[3], Value = new double[3], Mark = new double[3];
        public bool[] After = new bool[3], Before = new bool[3];
        public int DivideLevel { get; set; }
        public int ZeroPosition { get; set; }
        public ITextSymbol LabelSymbol { get; set; } = new TextSymbol { Height = 6, Width = 6 };
        public string UnitLabel { get; set; } = "米";
        public double LabelGap { get; set; } = 1;
        protected ScaleBarBase() { UseMapSetting(); }
        /// <summary>Two levels: 10 mm divisions over 10–70 mm, then 2 mm subdivisions before zero.</summary>
        public void UseMapSetting()
        {
            DivideLevel = 2;
            ZeroPosition = 1;
            PutDivideRange(0, 10, 70); Value[0] = 10; Mark[0] = 3; After[0] = true; Before[0] = true;
            PutDivideRange(1, 0, 10); Value[1] = 2; Mark[1] = 1.5;
        }
        public void PutDivideRange(int level, double from, double to) { From[level] = from; To[level] = to; }
        public double get_DivideValue(int level) { return Value[level]; }
        public void set_DivideValue(int level, double value) { Value[level] = value; }
        public double get_MarkHeight(int level) { return Mark[level]; }
        public void set_MarkHeight(int level, double value) { Mark[level] = value; }
        public bool get_ShowLabelAfter(int level) { return After[level]; }
        public void set_ShowLabelAfter(int level, bool value) { After[level] = value; }
        public bool get_ShowLabelBefore(int level) { return Before[level]; }
        public void set_ShowLabelBefore(int level, bool value) { Before[level] = value; }

        protected override void Build(IEnvelope f, List<IElement> parts)
        {
            double len = Enumerable.Range(0, DivideLevel).Select(i => To[i]).DefaultIfEmpty(70).Max();
            double k = f.Width / Math.Max(len, 1), y = f.YMin + f.Height / 3;
            double zero = From[0] + ZeroPosition * Value[0];
            Bar(f, k, y, parts);
            for (int l = 0; l < DivideLevel; l++)
                for (double mm = From[l]; Value[l] > 0 && mm <= To[l] + 1e-9; mm += Value[l])
                {
                    double x = f.XMin + mm * k;
                    parts.Add(Line(null, x, y, x, y + Mark[l]));
                    if (mm >= zero ? After[l] : Before[l])
                        parts.Add(Text(x - 1, y + Mark[l] + LabelGap, Math.Abs(Math.Round((mm - zero) * k * MapScale / (UnitLabel == "千米" ? 1e6 : 1e3), UnitLabel == "千米" ? 2 : 0)).ToString(), 6, LabelSymbol));
                }
            parts.Add(Text(f.XMin, f.YMin, "1:" + Math.Round(MapScale) + "  " + UnitLabel, 6, LabelSymbol));
        }
        protected abstract void Bar(IEnvelope f, double k, double y, List<IElement> parts);
    }
    public class GeoScaleLineClass : ScaleBarBase, IGeoScaleLine
    {
        public ILineSymbol LineSymbol { get; set; } = new SimpleLineSymbolClass { Width = 0.3 };
        protected override void Bar(IEnvelope f, double k, double y, List<IElement> parts)
        {
            parts.Add(Line(LineSymbol, f.XMin + From.Take(Math.Max(DivideLevel, 1)).Min() * k, y, f.XMin + To[0] * k, y));
        }
    }
    public class GeoComplexScaleClass : ScaleBarBase, IGeoComplexScale
    {
        public ILineSymbol TopLineSymbol { get; set; } = new SimpleLineSymbolClass { Width = 0.3 };
        public ILineSymbol BottomLineSymbol { get; set; } = new SimpleLineSymbolClass { Width = 0.3 };
        public int LevelFilled { get; set; }
        protected override void Bar(IEnvelope f, double k, double y, List<IElement> parts)
        {
            double h = 1.5;
            for (int l = 0; l <= Math.Min(LevelFilled, DivideLevel - 1); l++)
            {
                int n = 0;
                for (double mm = From[l]; Value[l] > 0 && mm + Value[l] <= To[l] + 1e-9; mm += Value[l], n++)
                    if (n % 2 == 0) parts.Add(Box(f.XMin + mm * k, y - h, f.XMin + (mm + Value[l]) * k, y, 0));
            }
            parts.Add(Line(TopLineSymbol, f.XMin + From[0] * k, y, f.XMin + To[0] * k, y));
            parts.Add(Line(BottomLineSymbol, f.XMin + From[0] * k, y - h, f.XMin + To[0] * k, y - h));
        }
    }

    public class GeoLegendFormatClass : GeoLegendFormat
    {
        public bool FixedRatio { get; set; }
        public double EdgeSpace { get; set; } = 2;
        public double VerticalItemGap { get; set; } = 2;
        public double TitleGap { get; set; } = 3;
        public double ClassWidth { get; set; } = 20;
    }
    public class GeoLegendClassFormatClass : GeoLegendClassFormat
    {
        public geoLEGENDCLASS_ARRANGEMENT Arrangement { get; set; } = geoLEGENDCLASS_ARRANGEMENT.geoLEGENDCLASS_ARRANGEMENT_PATCH_LABEL_DESCRIPTION;
        public ITextSymbol LabelSymbol { get; set; } = new TextSymbol { Height = 8, Width = 8 };
        public ITextSymbol DescriptionSymbol { get; set; } = new TextSymbol { Height = 8, Width = 8 };
        public double PatchWidth { get; set; } = 8;
        public double PatchHeight { get; set; } = 4;
        public double FirstSpace { get; set; } = 2;
        public double SecondSpace { get; set; } = 2;
    }
    public class GeoLegendClassClass : IGeoLegendClass
    {
        public ISymbol Symbol;
        public string Label, Description = "";
        public bool ShowLabel { get; set; } = true;
        public bool ShowDescription { get; set; }
    }
    public class GeoLegendItemClass : GeoLegendItem, IGeoLegendElementContainer
    {
        public List<GeoLegendClassClass> Classes = new List<GeoLegendClassClass>();
        public ILayer Layer { get; set; }
        public string Name { get; set; }
        public ITextSymbol LayernameSymbol { get; set; } = new TextSymbol { Height = 9, Width = 9 };
        public ITextSymbol HeadingSymbol { get; set; } = new TextSymbol { Height = 8, Width = 8 };
        public bool ShowLayername { get; set; } = true;
        public bool ShowHeading { get; set; }
        public GeoLegendClassFormat LegendClassFormat { get; set; } = new GeoLegendClassFormatClass();
        public IGeoLegendElementContainer LegendElementContainer { get { return this; } }
        public int GetCount() { return Classes.Count; }
        public IGeoLegendElement get_Element(int index) { return Classes[index]; }
    }
    public class GeoLegendClass_2 : SurroundBase, IGeoLegend
    {
        public List<IGeoLegendItem> Items = new List<IGeoLegendItem>();
        public ITextSymbol Title { get; set; } = new TextSymbol { Text = "图例" };
        public GeoLegendFormat LegendFormat { get; set; } = new GeoLegendFormatClass();
        public int LegendColumns { get; set; } = 1;
        public int ItemCount { get { return Items.Count; } }
        public IGeoLegendItem get_LegendItem(int index) { return Items[index]; }
        public void AddItem(GeoLegendItem item) { Items.Add(item); }
        public void ClearItems() { Items.Clear(); }

        /// <summary>Title on top, then each item (layer name, heading, its classes) in columns.</summary>
        protected override void Build(IEnvelope f, List<IElement> parts)
        {
            var fmt = LegendFormat;
            double x0 = f.XMin + fmt.EdgeSpace, y = f.YMax - fmt.EdgeSpace;
            var title = Text(x0, y, Title.Text, Title.Height, Title);
            ((ITransform2D)title).Move(0, -title.Geometry.Envelope.Height);
            parts.Add(title);
            double top = y - title.Geometry.Envelope.Height - fmt.TitleGap, colWidth = f.Width / Math.Max(1, LegendColumns);
            int perColumn = (Items.Count + Math.Max(1, LegendColumns) - 1) / Math.Max(1, LegendColumns);
            for (int i = 0; i < Items.Count; i++)
            {
                if (perColumn > 0 && i % perColumn == 0) { y = top; x0 = f.XMin + fmt.EdgeSpace + i / perColumn * colWidth; }
                var item = Items[i];
                var cf = item.LegendClassFormat;
                var lines = new List<IElement>();
                if (item.ShowLayername) lines.Add(Text(x0, 0, item.LayernameSymbol.Text, item.LayernameSymbol.Height, item.LayernameSymbol));
                if (item.ShowHeading) lines.Add(Text(x0, 0, item.HeadingSymbol.Text, item.HeadingSymbol.Height, item.HeadingSymbol));
                foreach (var c in (item as GeoLegendItemClass)?.Classes ?? new List<GeoLegendClassClass>())
                {
                    var patch = new GeometryElementClass { Geometry = new EnvelopeClass(x0, 0, x0 + cf.PatchWidth, cf.PatchHeight), Symbol = c.Symbol };
                    var row = new MultiElementClass();
                    row.Add(patch);
                    if (c.ShowLabel) row.Add(Text(x0 + cf.PatchWidth + cf.FirstSpace, 0, c.Label ?? item.Name, cf.LabelSymbol.Height, cf.LabelSymbol));
                    if (c.ShowDescription) row.Add(Text(x0 + cf.PatchWidth + cf.FirstSpace + cf.SecondSpace + 20, 0, c.Description, cf.DescriptionSymbol.Height, cf.DescriptionSymbol));
                    lines.Add(row);
                }
                foreach (var e in lines)
                {
                    double h = e.CalculateBounds(null).Height;
                    ((ITransform2D)e).Move(0, y - h - e.CalculateBounds(null).YMin);
                    y -= h + fmt.VerticalItemGap;
                    parts.Add(e);
                }
            }
        }
    }

    public class GeoMapBorderClass : GeoMapBorder
    {
        public double Gap { get; set; }
        public ILineSymbol BorderSymbol { get; set; }
        public SpatialReference SpatialReference { get; set; }
    }

    /// <summary>
    /// Standard topographic sheet border from a sheet number such as J50G002033: 1:1 000 000 row
    /// letter and column, scale letter (B..H), then row and column within it. The inner border is
    /// the sheet's longitude/latitude box in map metres; the outer border leaves room for notes.
    /// </summary>
    public class GeoStandardBorderClass : IGeoStandardBorder, IGeoStandardBorderEx
    {
        public string MapCode { get; set; }
        public ISpatialReference ObjSpatialReference { get; set; }

        public static double[] SheetLonLat(string code)
        {
            if (code == null || code.Length < 3 || code[0] < 'A' || code[0] > 'V') return null;
            int col, row = 1, c = 1, n = 1;
            if (!int.TryParse(code.Substring(1, 2), out col)) return null;
            if (code.Length == 10)
            {
                n = " BCDEFGH".IndexOf(code[3]) < 1 ? 0 : new[] { 0, 2, 4, 12, 24, 48, 96, 192 }[" BCDEFGH".IndexOf(code[3])];
                if (n == 0 || !int.TryParse(code.Substring(4, 3), out row) || !int.TryParse(code.Substring(7, 3), out c)) return null;
            }
            double dLat = 4.0 / n, dLon = 6.0 / n, top = (code[0] - 'A' + 1) * 4 - (row - 1) * dLat, left = (col - 31) * 6 + (c - 1) * dLon;
            return new[] { left, top - dLat, left + dLon, top };
        }
        public void QueryInBorderGeometry(ref IGeometry geometry)
        {
            var box = SheetLonLat(MapCode);
            if (box == null) { geometry = null; return; }
            var sr = ObjSpatialReference as SpatialReferenceClass ?? new SpatialReferenceClass();
            var ring = new RingClass();
            double[][] corners = { new[] { box[0], box[1] }, new[] { box[0], box[3] }, new[] { box[2], box[3] }, new[] { box[2], box[1] }, new[] { box[0], box[1] } };
            foreach (var p in corners) { var xy = sr.Project(p[0], p[1]); ring.AddPoint(xy[0], xy[1]); }
            var poly = new PolygonClass();
            poly.Add(ring);
            geometry = poly;
        }
        public void QueryOutBorderGeometry(ref IGeometry geometry)
        {
            QueryInBorderGeometry(ref geometry);
            if (geometry == null) return;
            var e = (EnvelopeClass)geometry.Envelope;
            e.ScaleEx(new PointClass { X = (e.XMin + e.XMax) / 2, Y = (e.YMin + e.YMax) / 2 }, 1.25, 1.25);
            geometry = e;
        }
    }

    /// <summary>Grid lines with ticks and labels along the map frame's edges.</summary>
    public abstract class MapGridBase : IMapGrid, IGridTicksAndLabels
    {
        public bool[] Labels = { true, true, true, true }, Ticks = { true, true, true, true }, SubTicks = new bool[4];
        public string Name { get; set; }
        /// <summary>Distance between grid lines: map units for a measured grid, degrees for a graticule.</summary>
        public double XIntervalSize { get; set; }
        public double YIntervalSize { get; set; }
        public ILineSymbol LineSymbol { get; set; } = new SimpleLineSymbolClass { Width = 0.1, Color = 0x808080 };
        public ITextSymbol LabelSymbol { get; set; } = new TextSymbol { Height = 6, Width = 6 };
        public double LabelOffset { get; set; } = 2;
        public ILineSymbol TickLineSymbol { get; set; } = new SimpleLineSymbolClass();
        public ILineSymbol SubTickLineSymbol { get; set; } = new SimpleLineSymbolClass();
        public double TickLength { get; set; } = 3;
        public double SubTickLength { get; set; } = 1;
        public int SubTickCount { get; set; } = 4;
        public void SetLabelVisibility(bool l, bool t, bool r, bool b) { Labels = new[] { l, t, r, b }; }
        public void QueryLabelVisibility(ref bool l, ref bool t, ref bool r, ref bool b) { l = Labels[0]; t = Labels[1]; r = Labels[2]; b = Labels[3]; }
        public void SetTickVisibility(bool l, bool t, bool r, bool b) { Ticks = new[] { l, t, r, b }; }
        public void QueryTickVisibility(ref bool l, ref bool t, ref bool r, ref bool b) { l = Ticks[0]; t = Ticks[1]; r = Ticks[2]; b = Ticks[3]; }
        public void SetSubTickVisibility(bool l, bool t, bool r, bool b) { SubTicks = new[] { l, t, r, b }; }
        public void QuerySubTickVisibility(ref bool l, ref bool t, ref bool r, ref bool b) { l = SubTicks[0]; t = SubTicks[1]; r = SubTicks[2]; b = SubTicks[3]; }
    }
    public class GraticuleClass : MapGridBase, IGraticule
    {
        public GraticuleClass() { XIntervalSize = YIntervalSize = 0.01; }
        public geoGridLabelDMSType GridLabelType { get; set; }
    }
    public class MeasuredGridClass : MapGridBase, IMeasuredGrid
    {
        public MeasuredGridClass() { XIntervalSize = YIntervalSize = 1000; }
        public geoUnits Units { get; set; }
    }
}
