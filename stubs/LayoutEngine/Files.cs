// Stand-in for the native layout engine's writing of document files (the same file serves as a
// template and as a scrapbook; Scrapbooks.cs reads it), the recent-files list, the folder of
// recovered files and the template that File > New starts from.
//
// A document file is text, one record a line (inches, invariant culture): "size <width> <height>"
// (the page size), the document's settings - "units <units> <format> <precision>", "fade <amount>
// <dim>", "grid <show> <major spacing> <minor divisions> <show major> <show minor> <major colour>
// <minor colour> <lines> <print> <clip to margins> <on top>" (colours as ARGB), "rendering
// <viewport edit> <image edit> <viewport output> <image output> <override> <render mode>" - then
// for each page "page <name>" followed by a record per shape on it: "shape <x> <y> <width>
// <height> <text>" (a line break in the text is written as a space), followed by "spacing <kind>
// <fixed points> <before> <after>" when its text has a spacing set, or for a 3D model view the
// tab-separated "model <x> <y> <width> <height> <scene> <standard view> <render mode> <ortho>
// <constant size> <locked> <shadows> <fog> <override fog colour> <scale> <dash width> <dash
// scale> <shadow time> <fog colour>", its model's path, its scenes (separated by |) and a field
// per tag from the root down, each before its children: "<children> <model's visibility> <model's
// dash style> <visibility> <dash style> <width> <scale> <name>".
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace layout
{
	public static class DocumentFile
	{
		const int MaxRecentFiles = 10;

		/// <summary>The recent files, newest first, one path a line.</summary>
		public static string RecentFilesPath = Path.Combine(AppFoldersMgr.s_root, "Recent Files.txt");

		/// <summary>Where the documents recovered after a crash are kept.</summary>
		public static string RecoveredFolder = Path.Combine(AppFoldersMgr.s_root, "Recovered");

		/// <summary>The template File > New starts from without asking (kept with the preferences); null to ask.</summary>
		public static string DefaultTemplate
		{
			get { return Preferences.getPreferenceString(PreferenceConstants.DefaultTemplateString); }
			set { Preferences.setPreference(PreferenceConstants.DefaultTemplateString, value); Preferences.Save(); }
		}

		public static unsafe void Write(DocumentModel doc, string path)
		{
			StringBuilder text = new StringBuilder();
			Line(text, "size", doc.PageSize.Width, doc.PageSize.Height);
			dorviza.utils.UnitsInfo units = doc.LengthInfoP->info;
			Line(text, "units", units.units, units.format, units.precision);
			Line(text, "fade", doc.PageInfoP->GetFadeAmount(), doc.PageInfoP->IsDimEnabled());
			GridSettings g = doc.Grid;
			Line(text, "grid", g.Show, g.MajorSpacing, g.MinorDivisions, g.ShowMajor, g.ShowMinor, g.MajorColor.ToArgb(), g.MinorColor.ToArgb(), g.Lines, g.Print, g.ClipToMargins, g.OnTop);
			RenderingSettings r = doc.Rendering;
			Line(text, "rendering", r.ViewportEditQuality, r.ImageEditQuality, r.ViewportOutputQuality, r.ImageOutputQuality, r.OverrideRenderMode, r.RenderMode);
			foreach (PageModel page in doc.Pages)
			{
				Line(text, "page", page.Name);
				foreach (EntityModel e in page.Entities)
				{
					if (e.Model != null)
						WriteModel(text, e.Model);
					else
						Line(text, "shape", e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height, e.Text.Replace("\r\n", " ").Replace('\n', ' '));
					if (!e.Spacing.Equals(default(TextSpacing)))
						Line(text, "spacing", e.Spacing.kind, e.Spacing.fixedPoints, e.Spacing.before, e.Spacing.after);
				}
			}
			File.WriteAllText(path, text.ToString());
		}

		/// <summary>The record of a 3D model view (see the top of the file).</summary>
		static void WriteModel(StringBuilder text, SkpModel m)
		{
			RectangleF b = m.Entity.Bounds;
			string view = Fields("model", b.X, b.Y, b.Width, b.Height, m.Scene, m.StandardView, m.RenderMode, m.Ortho, m.ConstantSize, m.Locked, m.Shadows, m.Fog, m.OverrideFogColor, m.Scale, m.DashWidth, m.DashScale, m.ShadowTime.ToString("s"), m.FogColor.ToArgb());
			IEnumerable<string> tags = m.Tags.All().Select(t => Fields(t.Children == null ? 0 : t.Children.Count, t.ModelVisible, t.ModelStipple.style, t.Visible, t.Stipple.style, t.Width, t.Scale, t.Name));
			text.Append(string.Join("\t", new[] { view, m.Path, string.Join("|", m.Scenes) }.Concat(tags))).Append('\n');
		}

		/// <summary>The recent files, newest first.</summary>
		public static List<string> GetRecentFiles()
		{
			return File.Exists(RecentFilesPath) ? File.ReadAllLines(RecentFilesPath).ToList() : new List<string>();
		}

		/// <summary>Puts the file at the top of the recent files.</summary>
		public static void AddRecentFile(string path)
		{
			List<string> files = GetRecentFiles();
			path = Path.GetFullPath(path);
			files.Remove(path);
			files.Insert(0, path);
			Directory.CreateDirectory(Path.GetDirectoryName(RecentFilesPath));
			File.WriteAllLines(RecentFilesPath, files.Take(MaxRecentFiles));
		}

		static void Line(StringBuilder text, params object[] fields)
		{
			text.Append(Fields(fields)).Append('\n');
		}

		static string Fields(params object[] fields)
		{
			return string.Join(" ", fields.Select(f => Convert.ToString(f, CultureInfo.InvariantCulture)));
		}
	}
}
