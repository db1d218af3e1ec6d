namespace layout
{
	public partial class SKPAttribsForm
	{
		public SKPAttribsForm(MainForm mainForm)
		{
			m_mainForm = mainForm;
			InitializeComponent();
		}

		private void SyncForSelection(bool force)
		{
		}
	}
}
