// Stand-in for the native layout engine's document files: reading and writing a document (the same
// file serves as a template and as a scrapbook), the recent-files list, the folder of recovered
// files and the template that File > New starts from.
//
// A document file is UTF-8 text, one record a line, its fields separated by tabs:
//   layout  1                                                      the format and its version
//   size    <width> <height>                                       the page size in inches
//   layer   <visible> <locked> <shared> <name>                     one line per layer, flags 0 or 1
//   page    <name>                                                 starts a page
//   entity  <layer index> <x> <y> <width> <height> <locked> <text> a shape of that page, in inches
// Numbers are written in the invariant culture; in names and text a backslash is written \\, a tab
// \t and a line break \n.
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
		public const string Extension = ".layout";
		const string Header = "layout\t1";
		const int MaxRecentFiles = 10;

		/// <summary>The recent files, newest first, one path a line.</summary>
		public static string RecentFilesPath = Path.Combine(AppFoldersMgr.s_root, "Recent Files.txt");

		/// <summary>Where the documents recovered after a crash are kept.</summary>
		public static string RecoveredFolder = Path.Combine(AppFoldersMgr.s_root, "Recovered");

		/// <summary>The template File > New starts from without asking; null to ask.</summary>
		public static string DefaultTemplate;

		public static void Write(DocumentModel doc, string path)
		{
			StringBuilder text = new StringBuilder(Header + "\n");
			Line(text, "size", doc.PageSize.Width, doc.PageSize.Height);
			foreach (LayerModel layer in doc.Layers)
				Line(text, "layer", Flag(layer.Visible), Flag(layer.Locked), Flag(layer.Shared), Escape(layer.Name));
			foreach (PageModel page in doc.Pages)
			{
				Line(text, "page", Escape(page.Name));
				foreach (EntityModel e in page.Entities)
					Line(text, "entity", doc.Layers.IndexOf(e.Layer), e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height, Flag(e.Locked), Escape(e.Text));
			}
			File.WriteAllText(path, text.ToString(), new UTF8Encoding(false));
		}

		/// <summary>Reads a document; InvalidDataException when the file is not one.</summary>
		public static DocumentModel Read(string path)
		{
			string[] lines = File.ReadAllLines(path, Encoding.UTF8);
			DocumentModel doc = new DocumentModel();
			doc.Pages.Clear();
			doc.Layers.Clear();
			try
			{
				if (lines[0] != Header)
					throw new FormatException();
				foreach (string line in lines.Skip(1))
				{
					string[] f = line.Split('\t');
					switch (f[0])
					{
						case "size":
							doc.PageSize = new SizeF(Number(f[1]), Number(f[2]));
							break;
						case "layer":
							doc.Layers.Add(new LayerModel(Unescape(f[4])) { Visible = f[1] == "1", Locked = f[2] == "1", Shared = f[3] == "1" });
							break;
						case "page":
							doc.Pages.Add(new PageModel(Unescape(f[1])));
							break;
						case "entity":
							int layer = int.Parse(f[1], CultureInfo.InvariantCulture);
							doc.Pages[doc.Pages.Count - 1].Entities.Add(new EntityModel
							{
								Layer = layer < 0 ? null : doc.Layers[layer],
								Bounds = new RectangleF(Number(f[2]), Number(f[3]), Number(f[4]), Number(f[5])),
								Locked = f[6] == "1",
								Text = Unescape(f[7]),
							});
							break;
						default:
							throw new FormatException();
					}
				}
				if (doc.Pages.Count == 0 || doc.Layers.Count == 0)
					throw new FormatException();
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentOutOfRangeException)
			{
				throw new InvalidDataException(path + " is not a layout document.", e);
			}
			return doc;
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
			text.Append(string.Join("\t", fields.Select(f => Convert.ToString(f, CultureInfo.InvariantCulture)))).Append('\n');
		}

		static string Flag(bool on) { return on ? "1" : "0"; }

		static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

		static string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "").Replace("\n", "\\n");
		}

		static string Unescape(string s)
		{
			StringBuilder text = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length)
				{
					text.Append(s[i]);
					continue;
				}
				char c = s[++i];
				text.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c);
			}
			return text.ToString();
		}
	}
}
