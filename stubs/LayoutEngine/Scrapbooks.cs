// Stand-in for the native layout engine's reading of document files (opened as documents, as
// templates and by the scrapbooks inspector; Files.cs writes them): a plain text file, one line
// per page ("page <name>") and per shape on the page before it ("shape <x> <y> <width> <height>
// <text>", inches), optionally "size <width> <height>". The scrapbooks that come with the program
// are in the Scrapbooks folder beside it.
using System;
using System.Globalization;
using System.IO;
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
				string[] f = line.Trim().Split(new[] { ' ' }, 6);
				if (f[0] == "page")
					model.Pages.Add(new PageModel(f.Length > 1 ? line.Trim().Substring(5) : ""));
				else if (f[0] == "size")
					model.PageSize = new System.Drawing.SizeF(Number(f[1]), Number(f[2]));
				else if (f[0] == "shape")
					model.Pages[model.Pages.Count - 1].Entities.Add(new EntityModel
					{
						Layer = model.Layers[0],
						Bounds = new System.Drawing.RectangleF(Number(f[1]), Number(f[2]), Number(f[3]), Number(f[4])),
						Text = f.Length > 5 ? f[5] : "",
					});
			}
		}
		catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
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
		uint pages = appn(doc);
		Document.Delete(doc);
		return pages;
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}
}
