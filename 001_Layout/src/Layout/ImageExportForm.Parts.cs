using System;
using System.ComponentModel;

namespace layout
{
	public partial class ImageExportForm
	{
		public unsafe ImageExportForm(Document* document, dorviza.Dictionary* options)
		{
			m_document = document;
			m_options = options;
			InitializeComponent();
		}

		private void exportBtn_Click(object sender, EventArgs e)
		{
		}

		private void sizeWidthEdit_TextChanged(object sender, EventArgs e)
		{
		}

		private void sizeHeightEdit_TextChanged(object sender, EventArgs e)
		{
		}

		private void sizeDPIEdit_TextChanged(object sender, EventArgs e)
		{
		}

		private void sizeWidthEdit_Validating(object sender, CancelEventArgs e)
		{
		}

		private void sizeHeightEdit_Validating(object sender, CancelEventArgs e)
		{
		}

		private void sizeDPIEdit_Validating(object sender, CancelEventArgs e)
		{
		}

		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
		}

		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
		}
	}
}
