// Stand-in for the native model reader and renderer behind the style preview. A model file is
// plain text: "v x y z" vertices and "l a b" (edge) or "p a b" (profile edge) lines between
// them, numbered from 1. The renderer draws the edges with the document's style.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;

internal unsafe partial class Module1
{
	struct ModelEdge
	{
		public double[] a, b;
		public bool profile;
	}

	static List<ModelEdge> s_model = new List<ModelEdge>();
	static readonly Dictionary<IntPtr, Bitmap> s_strokeImages = new Dictionary<IntPtr, Bitmap>();

	internal static bool SMPreview_LoadModel(SMApp* app, string path)
	{
		var vertices = new List<double[]>();
		var edges = new List<ModelEdge>();
		try
		{
			foreach (string line in File.ReadAllLines(path))
			{
				string[] f = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				if (f.Length == 0 || f[0].StartsWith("#"))
					continue;
				if (f[0] == "v" && f.Length == 4)
					vertices.Add(f.Skip(1).Select(x => double.Parse(x, CultureInfo.InvariantCulture)).ToArray());
				else if ((f[0] == "l" || f[0] == "p") && f.Length == 3)
					edges.Add(new ModelEdge { a = vertices[int.Parse(f[1]) - 1], b = vertices[int.Parse(f[2]) - 1], profile = f[0] == "p" });
				else
					return false;
			}
		}
		catch (Exception e) when (e is IOException || e is FormatException || e is ArgumentException || e is UnauthorizedAccessException || e is OverflowException)
		{
			return false;
		}
		if (edges.Count == 0)
			return false;
		s_model = edges;
		return true;
	}

	// a two-thirds view from the front right; depth 0 is nearest
	static PointF Project(double[] v)
	{
		return new PointF((float)((v[0] - v[2]) * 0.866), (float)((v[0] + v[2]) * 0.5 - v[1]));
	}

	static double Depth(double[] v, double near, double far)
	{
		return far > near ? (far - (v[0] + v[2])) / (far - near) : 0;
	}

	// draws the model with the style into a new w x h bitmap in out
	internal static bool SMPreview_Render(SMApp* app, DocumentManager* mgr, SMBitmap* result, uint width, uint height)
	{
		StyleState s = Doc(mgr).state;
		using (Bitmap bitmap = new Bitmap((int)Math.Max(width, 1), (int)Math.Max(height, 1)))
		using (Graphics g = Graphics.FromImage(bitmap))
		{
			g.Clear(Color.White);
			g.SmoothingMode = SmoothingMode.AntiAlias;
			var points = s_model.SelectMany(e => new[] { e.a, e.b }).ToList();
			if (points.Count > 0)
			{
				var projected = points.Select(Project).ToList();
				float minX = projected.Min(p => p.X), minY = projected.Min(p => p.Y);
				float scale = 0.8f * Math.Min(bitmap.Width / Math.Max(projected.Max(p => p.X) - minX, 1e-3f),
					bitmap.Height / Math.Max(projected.Max(p => p.Y) - minY, 1e-3f));
				float offX = (bitmap.Width - scale * (projected.Max(p => p.X) - minX)) / 2 - scale * minX;
				float offY = (bitmap.Height - scale * (projected.Max(p => p.Y) - minY)) / 2 - scale * minY;
				double near = points.Min(p => p[0] + p[2]), far = points.Max(p => p[0] + p[2]);
				Color color = Color.FromArgb((int)(s.color & 0xFF), (int)(s.color >> 8 & 0xFF), (int)(s.color >> 16 & 0xFF));
				int edgeIndex = 0;
				foreach (ModelEdge e in s_model.OrderByDescending(e => Depth(e.a, near, far) + Depth(e.b, near, far)))
				{
					PointF a = Project(e.a), b = Project(e.b);
					a = new PointF(a.X * scale + offX, a.Y * scale + offY);
					b = new PointF(b.X * scale + offX, b.Y * scale + offY);
					double depth = (Depth(e.a, near, far) + Depth(e.b, near, far)) / 2;
					DrawEdge(g, s, a, b, depth, e.profile, color, edgeIndex++);
				}
			}
			return style_maker.ManagedCppWrapper.FromBitmap(bitmap, result);
		}
	}

	static void DrawEdge(Graphics g, StyleState s, PointF a, PointF b, double depth, bool profile, Color color, int edgeIndex)
	{
		Func<StyleParam, double> v = p => s.values[(int)p];
		float length = (float)Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));
		if (length < 1 || length < v(StyleParam.DropOutLength))
			return;
		float dx = (b.X - a.X) / length, dy = (b.Y - a.Y) / length;
		float baseWidth = (float)Math.Max(1.0, v(StyleParam.StrokeWidth) / 8), width = baseWidth;
		if (profile && v(StyleParam.AccentedProfiles) != 0)
			width *= (float)v(StyleParam.ProfileWidth);
		int levels = (int)Math.Max(1, v(StyleParam.DepthCueLevels));
		if (v(StyleParam.DepthCueing) != 0)
			width *= levels - Math.Min(levels - 1, (int)(depth * levels));
		double fade = Math.Max(v(StyleParam.FadeOutFactor), 1.0);
		int alpha = (int)(255 * (1 - depth * (1 - 1 / fade)));
		float halo = v(StyleParam.UseHalo) != 0 ? (float)v(StyleParam.HaloLength) : 0;
		if (halo > 0 && length > 2 * halo)
			using (Pen pen = new Pen(Color.White, width + 2 * halo))
				g.DrawLine(pen, a.X + dx * halo, a.Y + dy * halo, b.X - dx * halo, b.Y - dy * halo);
		if (v(StyleParam.UseExtensions) != 0)
		{
			float ext = (float)v(StyleParam.ExtensionLength);
			a = new PointF(a.X - dx * ext, a.Y - dy * ext);
			b = new PointF(b.X + dx * ext, b.Y + dy * ext);
			length += 2 * ext;
		}
		if (s.sets.Count == 0)
		{
			using (Pen pen = new Pen(Color.FromArgb(alpha, color), width))
				g.DrawLine(pen, a, b);
			return;
		}
		// the stroke of the nearest length, stretched along the edge and tinted
		List<IntPtr> set = s.sets.OrderBy(x => Math.Abs(x.Key - length)).First().Value;
		IntPtr stroke = set[edgeIndex % set.Count];
		Bitmap image;
		if (!s_strokeImages.TryGetValue(stroke, out image))
			s_strokeImages[stroke] = image = style_maker.ManagedCppWrapper.ToBitmap((SMBitmap*)stroke);
		ColorMatrix tint = new ColorMatrix(new[] {
			new float[] { 0, 0, 0, 0, 0 }, new float[] { 0, 0, 0, 0, 0 }, new float[] { 0, 0, 0, 0, 0 },
			new float[] { 0, 0, 0, alpha / 255f, 0 }, new float[] { color.R / 255f, color.G / 255f, color.B / 255f, 0, 1 } });
		using (ImageAttributes attributes = new ImageAttributes())
		{
			attributes.SetColorMatrix(tint);
			GraphicsState state = g.Save();
			g.TranslateTransform(a.X, a.Y);
			g.RotateTransform((float)(Math.Atan2(dy, dx) * 180 / Math.PI));
			float h = Math.Max(width, image.Height / 4f * width / baseWidth);
			g.DrawImage(image, new Rectangle(0, (int)(-h / 2), (int)length, (int)Math.Ceiling(h)),
				0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
			g.Restore(state);
		}
	}
}
