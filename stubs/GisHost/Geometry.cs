// Stand-in for the GIS host's geometry library: envelopes, points, rings,
// polylines and polygons with real move/scale arithmetic. The host itself can't be had.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GeoStarCore
{
    public interface IGeometry { IEnvelope Envelope { get; } }
    public interface ITransform2D
    {
        void Move(double dx, double dy);
        void ScaleEx(IPoint origin, double sx, double sy);
    }
    public interface IPoint : IGeometry { double X { get; set; } double Y { get; set; } }
    public interface IEnvelope : IGeometry
    {
        double XMin { get; set; }
        double XMax { get; set; }
        double YMin { get; set; }
        double YMax { get; set; }
        double Width { get; }
        double Height { get; }
        ISpatialReference SpatialReference { get; set; }
        void Intersect(IEnvelope other);
    }
    public interface IRing : IGeometry { }
    public interface IPolygon : IGeometry { }
    public interface Polygon : IPolygon { }
    public interface IGeometryCollection { void Add(IGeometry geometry); }
    public interface IGeometrySerial { void ExportToOracle(out object oracleData, out object wkbData, out int sizeInBytes); }
    public interface IEditBasicFun { IRing EnveToRing(IEnvelope envelope); }

    /// <summary>Every geometry: a list of vertices that move and scale together.</summary>
    public abstract class GeometryBase : IGeometry, ITransform2D
    {
        /// <summary>The vertices, as the host draws them.</summary>
        public abstract IEnumerable<double[]> Vertices { get; }
        protected abstract void Map(Func<double, double, double[]> f);
        internal void MapWith(Func<double, double, double[]> f) { Map(f); }

        public virtual IEnvelope Envelope
        {
            get
            {
                var v = Vertices.ToList();
                if (v.Count == 0) return null;
                return new EnvelopeClass(v.Min(p => p[0]), v.Min(p => p[1]), v.Max(p => p[0]), v.Max(p => p[1]));
            }
        }
        public void Move(double dx, double dy) { Map((x, y) => new[] { x + dx, y + dy }); }
        public void ScaleEx(IPoint o, double sx, double sy) { Map((x, y) => new[] { o.X + (x - o.X) * sx, o.Y + (y - o.Y) * sy }); }
    }

    public class PointClass : GeometryBase, IPoint
    {
        public double X { get; set; }
        public double Y { get; set; }
        public void put_Coords(double x, double y) { X = x; Y = y; }
        public override IEnumerable<double[]> Vertices { get { yield return new[] { X, Y }; } }
        protected override void Map(Func<double, double, double[]> f) { var p = f(X, Y); X = p[0]; Y = p[1]; }
    }

    public class EnvelopeClass : GeometryBase, IEnvelope, IGeometrySerial
    {
        public EnvelopeClass() { }
        public EnvelopeClass(double xmin, double ymin, double xmax, double ymax) { XMin = xmin; YMin = ymin; XMax = xmax; YMax = ymax; }
        public double XMin { get; set; }
        public double XMax { get; set; }
        public double YMin { get; set; }
        public double YMax { get; set; }
        public double Width { get { return XMax - XMin; } }
        public double Height { get { return YMax - YMin; } }
        public ISpatialReference SpatialReference { get; set; }
        public override IEnvelope Envelope { get { return new EnvelopeClass(XMin, YMin, XMax, YMax) { SpatialReference = SpatialReference }; } }
        public override IEnumerable<double[]> Vertices
        {
            get { return new[] { new[] { XMin, YMin }, new[] { XMin, YMax }, new[] { XMax, YMax }, new[] { XMax, YMin } }; }
        }
        protected override void Map(Func<double, double, double[]> f)
        {
            var a = f(XMin, YMin); var b = f(XMax, YMax);
            XMin = Math.Min(a[0], b[0]); XMax = Math.Max(a[0], b[0]); YMin = Math.Min(a[1], b[1]); YMax = Math.Max(a[1], b[1]);
        }
        /// <summary>Shrinks this envelope to the part it shares with the other one (empty: zero size).</summary>
        public void Intersect(IEnvelope o)
        {
            XMin = Math.Max(XMin, o.XMin); YMin = Math.Max(YMin, o.YMin);
            XMax = Math.Max(XMin, Math.Min(XMax, o.XMax)); YMax = Math.Max(YMin, Math.Min(YMax, o.YMax));
        }
        /// <summary>Oracle form: the corner array; WKB form: the four doubles, little-endian.</summary>
        public void ExportToOracle(out object oracleData, out object wkbData, out int size)
        {
            var c = new[] { XMin, YMin, XMax, YMax };
            wkbData = c.SelectMany(BitConverter.GetBytes).ToArray();
            oracleData = c;
            size = 32;
        }
    }

    /// <summary>An open or closed chain of vertices.</summary>
    public class PathClass : GeometryBase
    {
        public List<double[]> Points = new List<double[]>();
        public void AddPoint(double x, double y) { Points.Add(new[] { x, y }); }
        public override IEnumerable<double[]> Vertices { get { return Points; } }
        protected override void Map(Func<double, double, double[]> f) { Points = Points.Select(p => f(p[0], p[1])).ToList(); }
    }
    public class RingClass : PathClass, IRing { }
    public class PolylineClass : PathClass { }

    /// <summary>A polygon made of parts (rings or any other geometry the host adds).</summary>
    public class PolygonClass : GeometryBase, Polygon, IGeometryCollection
    {
        public List<IGeometry> Parts = new List<IGeometry>();
        public void Add(IGeometry geometry) { if (geometry != null) Parts.Add(geometry); }
        public override IEnumerable<double[]> Vertices { get { return Parts.OfType<GeometryBase>().SelectMany(p => p.Vertices); } }
        protected override void Map(Func<double, double, double[]> f)
        {
            foreach (var p in Parts.OfType<GeometryBase>()) p.MapWith(f);
        }
    }

    public class EditBasicFunClass : IEditBasicFun
    {
        public IRing EnveToRing(IEnvelope e)
        {
            var r = new RingClass();
            foreach (var p in ((EnvelopeClass)e.Envelope).Vertices) r.AddPoint(p[0], p[1]);
            r.AddPoint(e.XMin, e.YMin);
            return r;
        }
    }
}
