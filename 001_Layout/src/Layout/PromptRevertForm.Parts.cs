namespace layout
{
	public partial class PromptRevertForm
	{
		public PromptRevertForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// File > Revert to Saved: after asking, the active document's window is replaced by one on
		/// its file as last saved. A document never saved has nothing to revert to.
		/// </summary>
		internal static unsafe void RevertToSaved(MainForm mainForm)
		{
			DocForm docForm = mainForm.GetActiveDocForm();
			if (docForm == null || docForm.GetDocument()->Model.Path == null)
				return;
			using (PromptRevertForm prompt = new PromptRevertForm())
			{
				prompt.ShowDialog(mainForm);
				if (prompt.getResultCode() != kPromptRevert_Revert)
					return;
			}
			DocumentModel model = docForm.GetDocument()->Model;
			if (mainForm.OpenFile(model.Path, null, OpenTemplateForm.kOpenMode_Normal))
			{
				model.Modified = false;
				docForm.Close();
			}
		}
	}
}
