// Part of the GIS host stand-in: draws the map view and the layout page (the host's renderer,
// in its plainest form: shapes, text, pictures, map frames with grids and borders).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using GeoStarCore;

namespace GisHostApp
{
    /// <summary>World coordinates (map units or page millimetres) to pixels: the extent fits the rectangle.</summary>
    public class ViewTransform
    {
        readonly IEnvelope m_e;
        readonly RectangleF m_r;
        public readonly double Scale;
        public ViewTransform(IEnvelope extent, RectangleF rect)
        {
            m_e = extent;
            m_r = rect;
            Scale = Math.Min(rect.Width / Math.Max(extent.Width, 1e-9), rect.Height / Math.Max(extent.Height, 1e-9));
        }
        public PointF ToScreen(double x, double y)
        {
            return new PointF((float)(m_r.X + m_r.Width / 2 + (x - (m_e.XMin + m_e.XMax) / 2) * Scale), (float)(m_r.Y + m_r.Height / 2 - (y - (m_e.YMin + m_e.YMax) / 2) * Scale));
        }
        public double[] ToWorld(PointF p)
        {
            return new[] { (m_e.XMin + m_e.XMax) / 2 + (p.X - m_r.X - m_r.Width / 2) / Scale, (m_e.YMin + m_e.YMax) / 2 - (p.Y - m_r.Y - m_r.Height / 2) / Scale };
        }
    }

    public static class Renderer
    {
        const double ScreenPxPerMM = 96 / 25.4;

        public static Color ToColor(int bgr) { return Color.FromArgb(bgr & 0xFF, (bgr >> 8) & 0xFF, (bgr >> 16) & 0xFF); }

        /// <summary>Draws the map's visible layers; pxPerMM sizes symbols, clips follow each layer's clip geometry.</summary>
        public static void DrawMap(Graphics g, MapClass map, Func<double, double, PointF> toScreen, double pxPerMM)
        {
            foreach (var layer in MapClass.AllLayers(map.Layers).OfType<FeatureLayerClass>().Where(l => l.Visible))
            {
                var state = g.Save();
                if (layer.ClipGeometry != null) g.SetClip(Path(layer.ClipGeometry, toScreen), CombineMode.Intersect);
                var symbol = (layer.Renderers.FirstOrDefault() as SimpleRendererClass)?.Symbol;
                foreach (var f in layer.Features) DrawGeometry(g, f, symbol, toScreen, pxPerMM);
                g.Restore(state);
            }
        }

        public static void DrawMapView(Graphics g, MapClass map, ViewTransform t)
        {
            DrawMap(g, map, t.ToScreen, ScreenPxPerMM);
        }

        public static void DrawPage(Graphics g, PageLayoutClass page, ViewTransform t)
        {
            var p0 = t.ToScreen(0, page.PageData.Height);
            var p1 = t.ToScreen(page.PageData.Width, 0);
            g.FillRectangle(Brushes.White, p0.X, p0.Y, p1.X - p0.X, p1.Y - p0.Y);
            foreach (var e in page.Elements) DrawElement(g, e, t.ToScreen, t.Scale);
            foreach (var e in page.Selection)
            {
                var b = e.CalculateBounds(null);
                if (b == null) continue;
                var a = t.ToScreen(b.XMin, b.YMax);
                var c = t.ToScreen(b.XMax, b.YMin);
                using (var pen = new Pen(e == page.DominantElement ? Color.Blue : Color.DeepSkyBlue) { DashStyle = DashStyle.Dash })
                    g.DrawRectangle(pen, a.X - 2, a.Y - 2, c.X - a.X + 4, c.Y - a.Y + 4);
            }
        }

        public static void DrawElement(Graphics g, IElement e, Func<double, double, PointF> toScreen, double pxPerMM)
        {
            var box = e.CalculateBounds(null);
            switch (e)
            {
                case MapFrameClass frame:
                    DrawFrame(g, frame, toScreen, pxPerMM);
                    break;
                case MapSurroundFrameClass surround:
                    IElement parts = null;
                    var graphics = (surround.MapSurround as IGraphicsComposite)?.get_Graphics(null, null);
                    graphics?.Next(ref parts);
                    if (parts != null) DrawElement(g, parts, toScreen, pxPerMM);
                    break;
                case MultiElementClass multi:
                    foreach (var c in multi.Elements) DrawElement(g, c, toScreen, pxPerMM);
                    break;
                case TextElementClass text when box != null:
                    var s = text.Symbol;
                    var at = toScreen(box.XMin, box.YMax);
                    using (var font = new Font(s.Font, Math.Max(1f, (float)(s.Height * 25.4 / 72 * pxPerMM)), GraphicsUnit.Pixel))
                    using (var brush = new SolidBrush(ToColor(s.Color)))
                    using (var path = new GraphicsPath())
                    {
                        // Characters Width points wide against their Height, as the symbol measures its size.
                        path.AddString(s.Text, font.FontFamily, (int)font.Style, font.Size, PointF.Empty, StringFormat.GenericDefault);
                        path.Transform(new Matrix((float)(s.Width / Math.Max(s.Height, 1)), 0, 0, 1, at.X, at.Y));
                        g.FillPath(brush, path);
                    }
                    break;
                case PictureElementClass pic when box != null && pic.Image != null:
                    var tl = toScreen(box.XMin, box.YMax);
                    var br = toScreen(box.XMax, box.YMin);
                    g.DrawImage(pic.Image, tl.X, tl.Y, br.X - tl.X, br.Y - tl.Y);
                    break;
                case GeometryElementClass geo:
                    DrawGeometry(g, geo.Geometry, geo.Symbol, toScreen, pxPerMM);
                    break;
            }
        }

        static void DrawFrame(Graphics g, MapFrameClass frame, Func<double, double, PointF> toScreen, double pxPerMM)
        {
            var box = frame.Geometry.Envelope;
            Func<double, double, PointF> mapToScreen = (x, y) => { double px, py; frame.MapToPage(x, y, out px, out py); return toScreen(px, py); };
            var state = g.Save();
            g.SetClip(Path(box, toScreen), CombineMode.Intersect);
            DrawMap(g, (MapClass)frame.Map, mapToScreen, pxPerMM);
            foreach (var grid in frame.Grids.OfType<MapGridBase>()) DrawGridLines(g, frame, grid, mapToScreen, pxPerMM);
            g.Restore(state);
            foreach (var grid in frame.Grids.OfType<MapGridBase>()) DrawGridEdges(g, frame, grid, toScreen, pxPerMM);
            g.DrawPolygon(Pens.Black, Path(box, toScreen).PathPoints);
            if (frame.MapBorder != null)
            {
                var outer = (EnvelopeClass)box.Envelope;
                outer.ScaleEx(new PointClass { X = (box.XMin + box.XMax) / 2, Y = (box.YMin + box.YMax) / 2 }, (box.Width + 2 * frame.MapBorder.Gap) / box.Width, (box.Height + 2 * frame.MapBorder.Gap) / box.Height);
                using (var pen = LinePen(frame.MapBorder.BorderSymbol ?? new SimpleLineSymbolClass { Width = 0.5 }, pxPerMM))
                    g.DrawPolygon(pen, Path(outer, toScreen).PathPoints);
            }
        }

        /// <summary>Grid line positions across the frame: map units, or degrees for a graticule.</summary>
        static IEnumerable<double> Steps(double from, double to, double step)
        {
            if (step <= 0 || (to - from) / step > 200) yield break;
            for (double v = Math.Ceiling(from / step) * step; v <= to; v += step) yield return v;
        }
        static List<Tuple<double[], double[], string, bool>> GridLines(MapFrameClass frame, MapGridBase grid)
        {
            var ext = ((IActiveView)frame.Map).VisibleExtent;
            var lines = new List<Tuple<double[], double[], string, bool>>();
            var sr = frame.Map.SpatialReference as SpatialReferenceClass;
            if (grid is GraticuleClass gr && sr != null)
            {
                var corners = new[] { sr.Unproject(ext.XMin, ext.YMin), sr.Unproject(ext.XMin, ext.YMax), sr.Unproject(ext.XMax, ext.YMin), sr.Unproject(ext.XMax, ext.YMax) };
                var a = new[] { corners.Min(c => c[0]), corners.Min(c => c[1]) };
                var b = new[] { corners.Max(c => c[0]), corners.Max(c => c[1]) };
                Func<double, string> label = d => gr.GridLabelType == geoGridLabelDMSType.geoGridLabelDMS
                    ? (int)d + "°" + (int)(d * 60 % 60) + "′" + Math.Round(d * 3600 % 60) + "″" : d.ToString("0.###") + "°";
                foreach (var lon in Steps(a[0], b[0], grid.XIntervalSize)) lines.Add(Tuple.Create(sr.Project(lon, a[1]), sr.Project(lon, b[1]), label(lon), true));
                foreach (var lat in Steps(a[1], b[1], grid.YIntervalSize)) lines.Add(Tuple.Create(sr.Project(a[0], lat), sr.Project(b[0], lat), label(lat), false));
            }
            else
            {
                foreach (var x in Steps(ext.XMin, ext.XMax, grid.XIntervalSize)) lines.Add(Tuple.Create(new[] { x, ext.YMin }, new[] { x, ext.YMax }, (x / 1000).ToString("0.#"), true));
                foreach (var y in Steps(ext.YMin, ext.YMax, grid.YIntervalSize)) lines.Add(Tuple.Create(new[] { ext.XMin, y }, new[] { ext.XMax, y }, (y / 1000).ToString("0.#"), false));
            }
            return lines;
        }
        static void DrawGridLines(Graphics g, MapFrameClass frame, MapGridBase grid, Func<double, double, PointF> mapToScreen, double pxPerMM)
        {
            using (var pen = LinePen(grid.LineSymbol, pxPerMM))
                foreach (var l in GridLines(frame, grid)) g.DrawLine(pen, mapToScreen(l.Item1[0], l.Item1[1]), mapToScreen(l.Item2[0], l.Item2[1]));
        }
        /// <summary>Ticks and labels outside the frame, on the sides the grid shows them.</summary>
        static void DrawGridEdges(Graphics g, MapFrameClass frame, MapGridBase grid, Func<double, double, PointF> toScreen, double pxPerMM)
        {
            var box = frame.Geometry.Envelope;
            var ls = grid.LabelSymbol;
            using (var pen = LinePen(grid.TickLineSymbol, pxPerMM))
            using (var font = new Font(ls.Font, Math.Max(1f, (float)(ls.Height * 25.4 / 72 * pxPerMM)), GraphicsUnit.Pixel))
            using (var brush = new SolidBrush(ToColor(ls.Color)))
                foreach (var l in GridLines(frame, grid))
                {
                    double px, py;
                    frame.MapToPage(l.Item1[0], l.Item1[1], out px, out py);
                    // Sides: 0 left, 1 top, 2 right, 3 bottom; vertical lines meet top and bottom.
                    foreach (int side in l.Item4 ? new[] { 1, 3 } : new[] { 0, 2 })
                    {
                        double x = side == 0 ? box.XMin : side == 2 ? box.XMax : px, y = side == 1 ? box.YMax : side == 3 ? box.YMin : py;
                        if (x < box.XMin - 1e-6 || x > box.XMax + 1e-6 || y < box.YMin - 1e-6 || y > box.YMax + 1e-6) continue;
                        double dx = side == 0 ? -1 : side == 2 ? 1 : 0, dy = side == 1 ? 1 : side == 3 ? -1 : 0;
                        if (grid.Ticks[side]) g.DrawLine(pen, toScreen(x, y), toScreen(x + dx * grid.TickLength, y + dy * grid.TickLength));
                        if (grid.Labels[side])
                        {
                            double off = grid.TickLength + grid.LabelOffset;
                            var at = toScreen(x + dx * off, y + dy * off);
                            var size = g.MeasureString(l.Item3, font);
                            g.DrawString(l.Item3, font, brush, at.X - (dx < 0 ? size.Width : dx > 0 ? 0 : size.Width / 2), at.Y - (dy > 0 ? size.Height : dy < 0 ? 0 : size.Height / 2));
                        }
                    }
                }
        }

        static Pen LinePen(ISymbol symbol, double pxPerMM)
        {
            var line = symbol as ILineSymbol ?? (symbol as MultiLayerSymbol)?.Layers.OfType<ILineSymbol>().FirstOrDefault() ?? new SimpleLineSymbolClass();
            return new Pen(ToColor(line.Color), Math.Max(1f, (float)(line.Width * pxPerMM)));
        }

        static GraphicsPath Path(IGeometry geometry, Func<double, double, PointF> toScreen)
        {
            var path = new GraphicsPath();
            var parts = geometry is PolygonClass poly ? poly.Parts : new List<IGeometry> { geometry };
            foreach (var part in parts.OfType<GeometryBase>())
            {
                var pts = part.Vertices.Select(v => toScreen(v[0], v[1])).ToArray();
                if (pts.Length > 2) path.AddPolygon(pts);
            }
            return path;
        }

        public static void DrawGeometry(Graphics g, IGeometry geometry, ISymbol symbol, Func<double, double, PointF> toScreen, double pxPerMM)
        {
            if (geometry == null) return;
            var layers = symbol is MultiLayerSymbol m ? m.Layers : new List<ISymbol> { symbol };
            foreach (var s in layers)
            {
                if (geometry is IPoint pt)
                {
                    var p = toScreen(pt.X, pt.Y);
                    var ps = s as ISimplePointSymbol;
                    float r = (float)(Math.Max(ps?.Size ?? 2, 0.5) * pxPerMM / 2);
                    using (var brush = new SolidBrush(ToColor(ps?.Color ?? 0))) g.FillEllipse(brush, p.X - r, p.Y - r, 2 * r, 2 * r);
                }
                else if (geometry is PolylineClass line)
                {
                    var pts = line.Points.Select(v => toScreen(v[0], v[1])).ToArray();
                    if (pts.Length > 1) using (var pen = LinePen(s, pxPerMM)) g.DrawLines(pen, pts);
                }
                else
                {
                    var path = Path(geometry, toScreen);
                    var fill = s as ISimpleFillSymbol;
                    if (fill != null) using (var brush = new SolidBrush(ToColor(fill.Color))) g.FillPath(brush, path);
                    using (var pen = LinePen(fill != null ? fill.Outline : s, pxPerMM)) g.DrawPath(pen, path);
                }
            }
        }
    }
}
