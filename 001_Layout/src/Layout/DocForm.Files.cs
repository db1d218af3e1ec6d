using System;
using System.IO;
using System.Windows.Forms;

namespace layout
{
	public unsafe partial class DocForm
	{
		/// <summary>The recovered file the document was opened from; saving it deletes that file.</summary>
		internal string m_recoveredPath;

		/// <summary>Saves the document under a name the user picks; false when it is not saved.</summary>
		public bool SaveAsFile()
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = Module1.Localize("Layout Documents (*.layout)|*.layout|All Files (*.*)|*.*");
				dialog.DefaultExt = Module1.DocumentFileExtension.Substring(1);
				dialog.FileName = m_docP->Model.Title;
				return dialog.ShowDialog(this) == DialogResult.OK && SaveFile(dialog.FileName);
			}
		}

		/// <summary>Saves the document to its file, or asks for one when it has none.</summary>
		public bool SaveFile()
		{
			return m_docP->Model.Path == null ? SaveAsFile() : SaveFile(m_docP->Model.Path);
		}

		/// <summary>
		/// Writes the document to the file, which becomes its file and the newest recent file; false
		/// (after saying why) when it can't be written.
		/// </summary>
		internal bool SaveFile(string path)
		{
			DocumentModel model = m_docP->Model;
			try
			{
				DocumentFile.Write(model, path);
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			model.Path = path;
			model.Modified = false;
			Text = model.Title;
			DocumentFile.AddRecentFile(path);
			if (m_recoveredPath != null)
			{
				File.Delete(m_recoveredPath);
				m_recoveredPath = null;
			}
			return true;
		}
	}
}
