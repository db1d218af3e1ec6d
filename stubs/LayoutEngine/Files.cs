// Stand-in for the native layout engine's writing of document files (the same file serves as a
// template and as a scrapbook; Scrapbooks.cs reads it), the recent-files list, the folder of
// recovered files and the template that File > New starts from.
//
// A document file is text, one record a line: "size <width> <height>" (the page size in inches),
// then for each page "page <name>" followed by a line "shape <x> <y> <width> <height> <text>" per
// shape on it (inches, invariant culture; a line break in the text is written as a space).
using System;
using System.Collections.Generic;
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

		public static void Write(DocumentModel doc, string path)
		{
			StringBuilder text = new StringBuilder();
			Line(text, "size", doc.PageSize.Width, doc.PageSize.Height);
			foreach (PageModel page in doc.Pages)
			{
				Line(text, "page", page.Name);
				foreach (EntityModel e in page.Entities)
					Line(text, "shape", e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height, e.Text.Replace("\r\n", " ").Replace('\n', ' '));
			}
			File.WriteAllText(path, text.ToString());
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
			text.Append(string.Join(" ", fields.Select(f => Convert.ToString(f, CultureInfo.InvariantCulture)))).Append('\n');
		}
	}
}
