using System;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

namespace layout
{
	public unsafe partial class ZipFileForm
	{
		private void ZipFileButton_Click(object sender, EventArgs e)
		{
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
				ZipFileName.Text = Zip(openFileDialog1.FileName);
		}

		private void ZipDirButton_Click(object sender, EventArgs e)
		{
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
				ZipFileName.Text = Zip(folderBrowserDialog1.SelectedPath);
		}

		private void UnZipButton_Click(object sender, EventArgs e)
		{
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
				UnZip(openFileDialog1.FileName);
		}

		private void TempDirBT_Click(object sender, EventArgs e)
		{
			TempTextLabel.Text = Path.GetTempPath();
		}

		/// <summary>Makes a new, empty folder with a unique name in the temp folder.</summary>
		private void TempNameBT_Click(object sender, EventArgs e)
		{
			TempTextLabel.Text = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
		}

		/// <summary>
		/// Zips a file or a folder (with everything in it) into path + ".zip". The entries are named
		/// relative to the relative directory when the path is inside it, else to the path's folder.
		/// </summary>
		internal string Zip(string path)
		{
			path = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar);
			string root = Path.GetDirectoryName(path);
			if (m_relative_directory != null)
			{
				string rel = Path.GetFullPath(m_relative_directory).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
				if (path.StartsWith(rel))
					root = rel;
			}
			string zipPath = path + ".zip";
			File.Delete(zipPath);
			using (ZipArchive zip = ZipFile.Open(zipPath, ZipArchiveMode.Create))
			{
				string[] files = Directory.Exists(path) ? Directory.GetFiles(path, "*", SearchOption.AllDirectories) : new[] { path };
				foreach (string file in files)
					zip.CreateEntryFromFile(file, file.Substring(root.TrimEnd(Path.DirectorySeparatorChar).Length + 1).Replace(Path.DirectorySeparatorChar, '/'));
			}
			return zipPath;
		}

		/// <summary>Unzips into the zip file's folder; returns that folder.</summary>
		internal string UnZip(string zipPath)
		{
			string folder = Path.GetDirectoryName(Path.GetFullPath(zipPath));
			using (ZipArchive zip = ZipFile.OpenRead(zipPath))
				foreach (ZipArchiveEntry entry in zip.Entries)
				{
					string target = Path.Combine(folder, entry.FullName);
					Directory.CreateDirectory(Path.GetDirectoryName(target));
					if (entry.Name.Length > 0)
						entry.ExtractToFile(target, true);
				}
			return folder;
		}
	}
}
