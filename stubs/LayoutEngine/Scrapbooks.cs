// Stand-in for the native layout engine's reading of document files (opened as documents, as
// templates and by the scrapbooks inspector; Files.cs writes them and tells their records): a
// plain text file, one line per page ("page <name>") and per shape or 3D model view on the page
// before it, optionally the page size and the document's settings. The scrapbooks that come with
// the program are in the Scrapbooks folder beside it.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using layout;

internal static unsafe partial class Module1
{
	internal const string DocumentFileExtension = ".layout";

	internal static string GetSystemScrapbookFolder()
	{
		return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scrapbooks");
	}

	/// <summary>The document in the file, or null when the file cannot be read as one.</summary>
	internal static Document* OpenDocumentFile(string path)
	{
		DocumentModel model = new DocumentModel();
		model.Path = path;
		model.Pages.Clear();
		try
		{
			foreach (string line in File.ReadAllLines(path))
			{
				string[] f = line.Trim().Split(new[] { ' ' }, 6), a = line.Trim().Split(' ');
				PageModel page = model.Pages.LastOrDefault();
				if (f[0] == "page")
					model.Pages.Add(new PageModel(f.Length > 1 ? line.Trim().Substring(5) : ""));
				else if (f[0] == "size")
					model.PageSize = new System.Drawing.SizeF(Number(f[1]), Number(f[2]));
				else if (f[0] == "shape")
					page.Entities.Add(new EntityModel
					{
						Layer = model.Layers[0],
						Bounds = new RectangleF(Number(f[1]), Number(f[2]), Number(f[3]), Number(f[4])),
						Text = f.Length > 5 ? f[5] : "",
					});
				else if (f[0] == "spacing")
					page.Entities.Last().Spacing = new TextSpacing { kind = Int(a[1]), fixedPoints = Number(a[2]), before = Number(a[3]), after = Number(a[4]) };
				else if (f[0] == "model")
					page.Entities.Add(ReadModel(line.Trim().Split('\t'), model.Layers[0]));
				else if (f[0] == "units")
					model.LengthInfoP->info = new dorviza.utils.UnitsInfo { units = Int(a[1]), format = Int(a[2]), precision = Int(a[3]) };
				else if (f[0] == "fade")
				{
					model.PageInfoP->SetFadeAmount(Number(a[1]));
					model.PageInfoP->SetDimEnabled(bool.Parse(a[2]));
				}
				else if (f[0] == "grid")
					model.Grid = new GridSettings
					{
						Show = bool.Parse(a[1]), MajorSpacing = Number(a[2]), MinorDivisions = Int(a[3]), ShowMajor = bool.Parse(a[4]), ShowMinor = bool.Parse(a[5]),
						MajorColor = Color.FromArgb(Int(a[6])), MinorColor = Color.FromArgb(Int(a[7])), Lines = bool.Parse(a[8]), Print = bool.Parse(a[9]), ClipToMargins = bool.Parse(a[10]), OnTop = bool.Parse(a[11]),
					};
				else if (f[0] == "rendering")
					model.Rendering = new RenderingSettings { ViewportEditQuality = Int(a[1]), ImageEditQuality = Int(a[2]), ViewportOutputQuality = Int(a[3]), ImageOutputQuality = Int(a[4]), OverrideRenderMode = bool.Parse(a[5]), RenderMode = Int(a[6]) };
			}
		}
		catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is NullReferenceException || e is InvalidOperationException)
		{
			return null;
		}
		return model.Pages.Count > 0 ? Document.New(model) : null;
	}

	/// <summary>The number of pages of the document file (0 when it cannot be read).</summary>
	internal static uint GetDocumentFilePageCount(string path)
	{
		Document* doc = OpenDocumentFile(path);
		if (doc == null)
			return 0;
		uint pages = GetPageCount(doc);
		Document.Delete(doc);
		return pages;
	}

	/// <summary>The shape of a 3D model view, from the tab-separated fields of its record.</summary>
	static EntityModel ReadModel(string[] fields, LayerModel layer)
	{
		string[] v = fields[0].Split(' ');
		int tag = 3;
		SkpModel m = new SkpModel(fields[1], fields[2].Split('|').ToList(), ReadTag(fields, ref tag), new EntityModel { Layer = layer, Bounds = new RectangleF(Number(v[1]), Number(v[2]), Number(v[3]), Number(v[4])) });
		m.Scene = Int(v[5]);
		m.StandardView = Int(v[6]);
		m.RenderMode = Int(v[7]);
		m.Ortho = bool.Parse(v[8]);
		m.ConstantSize = bool.Parse(v[9]);
		m.Locked = bool.Parse(v[10]);
		m.Shadows = bool.Parse(v[11]);
		m.Fog = bool.Parse(v[12]);
		m.OverrideFogColor = bool.Parse(v[13]);
		m.Scale = v[14];
		m.DashWidth = double.Parse(v[15], CultureInfo.InvariantCulture);
		m.DashScale = double.Parse(v[16], CultureInfo.InvariantCulture);
		m.ShadowTime = DateTime.Parse(v[17], CultureInfo.InvariantCulture);
		m.FogColor = Color.FromArgb(Int(v[18]));
		m.Render();
		return m.Entity;
	}

	/// <summary>The tag of the field at the index, with its children from the fields after it.</summary>
	static SkpTag ReadTag(string[] fields, ref int index)
	{
		string[] t = fields[index++].Split(new[] { ' ' }, 8);
		SkpTag[] children = new SkpTag[Int(t[0])];
		for (int i = 0; i < children.Length; i++)
			children[i] = ReadTag(fields, ref index);
		SkpTag tag = new SkpTag(t[7], bool.Parse(t[1]), Int(t[2]), children);
		tag.Visible = bool.Parse(t[3]);
		tag.Stipple.style = Int(t[4]);
		tag.Width = double.Parse(t[5], CultureInfo.InvariantCulture);
		tag.Scale = double.Parse(t[6], CultureInfo.InvariantCulture);
		return tag;
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static int Int(string text)
	{
		return int.Parse(text, CultureInfo.InvariantCulture);
	}
}
