using System.Windows.Forms;

namespace StyleBuilderUI
{
	/// <summary>
	/// Hands the application to the window's parts and runs the save steps that need the user.
	/// </summary>
	public class ApplicationController
	{
		private IStyleMakerApp m_app;

		public ApplicationController(IStyleMakerApp app)
		{
			m_app = app;
		}

		public IStyleMakerApp AppInterface
		{
			get { return m_app; }
		}

		/// <summary>
		/// Asks whether to save the changed style: Yes saves (false if that save is cancelled),
		/// No drops the changes, Cancel returns false.
		/// </summary>
		public bool AskUserAndSaveChanges()
		{
			string msg = string.Format(Module1.gm("Save changes to {0}?"), m_app.GetDocumentTitle());
			switch (MessageBox.Show(msg, style_maker.AppConfig.AppLongName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
			{
				case DialogResult.Yes:
					return DoSave();
				case DialogResult.No:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Saves to the style's file; a style that has none asks for one.
		/// </summary>
		public bool DoSave()
		{
			string filename = m_app.GetDocumentFilename();
			if (filename.Length == 0)
				return DoSaveAs();
			m_app.SaveStyleToFile(filename);
			m_app.ResetDocumentDirtyState();
			return true;
		}

		public bool DoSaveAs()
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = Module1.gm("Style files (*.style)|*.style");
			dlg.FileName = m_app.GetDocumentTitle();
			if (dlg.ShowDialog() != DialogResult.OK)
				return false;
			m_app.SaveStyleToFile(dlg.FileName);
			m_app.ResetDocumentDirtyState();
			return true;
		}
	}
}
