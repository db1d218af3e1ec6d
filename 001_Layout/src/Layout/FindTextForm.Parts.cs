using System;

namespace layout
{
	public partial class FindTextForm
	{
		public unsafe FindTextForm(MainForm main_form, Document* document)
		{
			main_form_ = main_form;
			document_ = document;
			InitializeComponent();
		}

		private void ReleaseUnmanagedResources()
		{
		}

		private void Search()
		{
		}

		private void ResetSearchResults()
		{
		}

		private void NextButton_Click(object sender, EventArgs e)
		{
		}

		private void PreviousButton_Click(object sender, EventArgs e)
		{
		}

		private void ReplaceButton_Click(object sender, EventArgs e)
		{
		}

		private void ReplaceAllButton_Click(object sender, EventArgs e)
		{
		}
	}
}
