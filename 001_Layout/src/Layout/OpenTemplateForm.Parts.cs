using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;

namespace layout
{
	public partial class OpenTemplateForm
	{
		public OpenTemplateForm(MainForm mainForm, int openMode, bool showTOTD)
		{
			m_mainForm = mainForm;
			m_openMode = openMode;
			m_showTOTD = showTOTD;
			InitializeComponent();
		}

		private void GetFileImages(string[] files, ArrayList images, StringCollection fileNames, StringCollection captions, StringCollection toolTips, bool templates)
		{
		}

		private void GetMRUFiles()
		{
		}

		private int GetRecoveredFiles()
		{
			return 0;
		}

		private void OpenTemplateForm_Closing(object sender, CancelEventArgs e)
		{
		}

		private void deleteButton_Click(object sender, EventArgs e)
		{
		}

		private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
	}
}
