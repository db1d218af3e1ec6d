using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using dorviza.tableui;

namespace layout
{
	public partial class ImageExportForm
	{
		/// <summary>The largest width or height of an exported image, in pixels.</summary>
		const int kMaxPixels = 10000;

		ExportProgressForm m_progressForm;
		ImageExportArguments m_exportArgs;
		List<string> m_exportedFiles = new List<string>();

		public unsafe ImageExportForm(Document* document, dorviza.Dictionary* options)
		{
			m_document = document;
			m_options = options;
			InitializeComponent();
			pageRangeUI.MaxEndPage = document->Model.Pages.Count;
			progressBar.Visible = false;
			sizeDPIEdit.Text = "72";
		}

		private unsafe SizeF PageSize
		{
			get { return m_document->Model.PageSize; }
		}

		/// <summary>A pixel count from 1 to kMaxPixels.</summary>
		private static bool TryPixels(string text, out int pixels)
		{
			return int.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out pixels) && pixels >= 1 && pixels <= kMaxPixels;
		}

		/// <summary>A resolution that gives the page between 1 and kMaxPixels pixels each way.</summary>
		private bool TryDpi(string text, out float dpi)
		{
			SizeF page = PageSize;
			int width, height;
			return float.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out dpi)
				&& TryPixels(Pixels(page.Width, dpi), out width) && TryPixels(Pixels(page.Height, dpi), out height);
		}

		private static string Pixels(float inches, float dpi)
		{
			return ((int)Math.Round(inches * dpi)).ToString(CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Keeps width, height and resolution in the page's proportions: the edited box sets the
		/// resolution and the other two follow it.
		/// </summary>
		private void SyncSize(TextBox edited, float dpi)
		{
			m_inSizeEditHandler = true;
			SizeF page = PageSize;
			if (edited != sizeWidthEdit)
				sizeWidthEdit.Text = Pixels(page.Width, dpi);
			if (edited != sizeHeightEdit)
				sizeHeightEdit.Text = Pixels(page.Height, dpi);
			if (edited != sizeDPIEdit)
				sizeDPIEdit.Text = dpi.ToString("0.##", CultureInfo.CurrentCulture);
			m_inSizeEditHandler = false;
		}

		private void sizeWidthEdit_TextChanged(object sender, EventArgs e)
		{
			int width;
			if (!m_inSizeEditHandler && TryPixels(sizeWidthEdit.Text, out width))
				SyncSize(sizeWidthEdit, width / PageSize.Width);
		}

		private void sizeHeightEdit_TextChanged(object sender, EventArgs e)
		{
			int height;
			if (!m_inSizeEditHandler && TryPixels(sizeHeightEdit.Text, out height))
				SyncSize(sizeHeightEdit, height / PageSize.Height);
		}

		private void sizeDPIEdit_TextChanged(object sender, EventArgs e)
		{
			float dpi;
			if (!m_inSizeEditHandler && TryDpi(sizeDPIEdit.Text, out dpi))
				SyncSize(sizeDPIEdit, dpi);
		}

		private void sizeWidthEdit_Validating(object sender, CancelEventArgs e)
		{
			int width;
			e.Cancel = !TryPixels(sizeWidthEdit.Text, out width);
		}

		private void sizeHeightEdit_Validating(object sender, CancelEventArgs e)
		{
			int height;
			e.Cancel = !TryPixels(sizeHeightEdit.Text, out height);
		}

		private void sizeDPIEdit_Validating(object sender, CancelEventArgs e)
		{
			float dpi;
			e.Cancel = !TryDpi(sizeDPIEdit.Text, out dpi);
		}

		/// <summary>Asks where to put the images (the file type picks PNG or JPEG), then exports.</summary>
		private unsafe void exportBtn_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = Module1.Localize("PNG Image (*.png)|*.png|JPEG Image (*.jpg)|*.jpg");
				dialog.FileName = m_document->Model.Title;
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				root_export_folder_ = Path.GetDirectoryName(dialog.FileName);
				root_export_file_name_ = Path.GetFileNameWithoutExtension(dialog.FileName);
				image_type_ = dialog.FilterIndex == 2 ? ImageExportController.ImageType.kJPEG : ImageExportController.ImageType.kPNG;
			}
			StartExport();
		}

		/// <summary>
		/// Starts the export of the chosen pages on the background worker. While it runs, only the
		/// progress window (and its Cancel) takes input.
		/// </summary>
		private unsafe void StartExport()
		{
			int[] pages = pageRangeUI.RangeIsAll ? PageRangeUI.ParsePageRange("1-" + pageRangeUI.MaxEndPage, pageRangeUI.MaxEndPage)
				: PageRangeUI.ParsePageRange(pageRangeUI.PageRangeText, pageRangeUI.MaxEndPage);
			int width, height;
			float dpi;
			if (pages == null || !TryPixels(sizeWidthEdit.Text, out width) || !TryPixels(sizeHeightEdit.Text, out height) || !TryDpi(sizeDPIEdit.Text, out dpi))
				return;
			m_exportArgs = new ImageExportArguments(root_export_folder_, root_export_file_name_, (int)image_type_, width, height, dpi,
				Module1.NewPageSet(Array.ConvertAll(pages, page => page - 1)));
			m_exportedFiles.Clear();
			DisableUI();
			progressBar.Visible = true;
			m_progressForm = new ExportProgressForm();
			m_progressForm.SetSrcFileName(m_document->Model.Title);
			m_progressForm.SetNumSteps(pages.Length);
			m_progressForm.Show(this);
			m_msgFilter = new ImageExportMessageFilter(m_progressForm.Handle);
			Application.AddMessageFilter(m_msgFilter);
			backgroundWorker.RunWorkerAsync(m_exportArgs);
		}

		/// <summary>
		/// Writes one image per page: the root name itself for a single page, else the root name and
		/// the page number ("Plan-2.png"). Stops when the progress window's Cancel was clicked.
		/// </summary>
		private unsafe void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			ImageExportArguments args = (ImageExportArguments)e.Argument;
			int[] pages = Module1.GetPageSetPages(args.Range);
			string extension = args.ImageType == (int)ImageExportController.ImageType.kJPEG ? ".jpg" : ".png";
			for (int i = 0; i < pages.Length; i++)
			{
				if (!m_progressForm.ContinueExport())
				{
					args.Result = 1;
					return;
				}
				int step = i;
				string pageName = m_document->Model.Pages[pages[i]].Name;
				BeginInvoke((MethodInvoker)delegate { m_progressForm.SetPageName(pageName); m_progressForm.SetExportStep(step); });
				string name = pages.Length == 1 ? args.RootName : args.RootName + "-" + (pages[i] + 1);
				string file = Path.Combine(args.RootFolder, name + extension);
				Module1.ExportPageImage(m_document, pages[i], file, (ImageExportController.ImageType)args.ImageType,
					(int)args.ImageWidth, (int)args.ImageHeight, args.ImageDpi);
				m_exportedFiles.Add(file);
			}
		}

		/// <summary>
		/// Ends the export: input goes everywhere again and the progress window closes. A finished
		/// export opens its images when asked and closes the dialog; a cancelled one leaves it open.
		/// </summary>
		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			m_msgFilter.StopFiltering();
			Application.RemoveMessageFilter(m_msgFilter);
			m_progressForm.End();
			progressBar.Visible = false;
			EnableUI();
			int result = m_exportArgs.Result;
			m_exportArgs.Dispose();
			if (e.Error != null)
			{
				MessageBox.Show(this, e.Error.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (result != 0)
				return;
			if (viewImageCheckBox.Checked)
			{
				try
				{
					foreach (string file in m_exportedFiles)
						Process.Start(new ProcessStartInfo(file) { UseShellExecute = true });
				}
				catch (Win32Exception ex)
				{
					MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			DialogResult = DialogResult.OK;
		}
	}
}
