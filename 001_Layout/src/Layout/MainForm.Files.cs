using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using dorviza.utils;

namespace layout
{
	/// <summary>
	/// The File menu's commands: new and open (the template and recent-files dialog), save, save as
	/// template and as scrapbook, image and PDF export, page setup, print and print preview.
	/// </summary>
	public unsafe partial class MainForm
	{
		/// <summary>How OpenFile opens a file: as itself, as a template, or as a recovered file.</summary>
		public const int kOpenFile_Normal = 0;
		public const int kOpenFile_Template = 2;
		public const int kOpenFile_Recovered = 4;

		private SafePrintDocument m_printDocument;
		private DocForm m_printDocForm;
		private int m_printPage, m_printLastPage;

		/// <summary>File > New: a document from the default template, or the template dialog.</summary>
		private void NewDocument()
		{
			if (!OpenDefaultTemplate())
				RunOpenTemplateForm(OpenTemplateForm.kOpenMode_Normal);
		}

		/// <summary>Opens an untitled copy of the default template; false when none is set or it can't be opened.</summary>
		private bool OpenDefaultTemplate()
		{
			return DocumentFile.DefaultTemplate != null && OpenFile(DocumentFile.DefaultTemplate, null, kOpenFile_Template);
		}

		/// <summary>Shows the template, recent and recovered files dialog and opens what is chosen.</summary>
		private void RunOpenTemplateForm(int openMode)
		{
			using (OpenTemplateForm form = new OpenTemplateForm(this, openMode, false))
			{
				if (form.ShowDialog(this) == DialogResult.OK)
					OpenSelection(form.GetSelectedFileType(), form.GetSelectionFilenames());
			}
		}

		/// <summary>Opens the chosen files; the blank template ("") gives a new empty document.</summary>
		internal void OpenSelection(OpenFileType type, ArrayList files)
		{
			foreach (string file in files)
			{
				if (type == OpenFileType.templateFileType && file.Length == 0)
					OpenDocument(new DocumentModel());
				else
					OpenFile(file, null, type == OpenFileType.templateFileType ? kOpenFile_Template
						: type == OpenFileType.recoveredFileType ? kOpenFile_Recovered : kOpenFile_Normal);
			}
		}

		/// <summary>Whether the file can't be opened for writing: it is read-only, or in use.</summary>
		private static bool IsLocked(string path)
		{
			try
			{
				File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
				return false;
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				return true;
			}
		}

		private void OpenFileCommand()
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = Module1.Localize("Layout Documents (*.layout)|*.layout|All Files (*.*)|*.*");
				dialog.CheckFileExists = true;
				if (dialog.ShowDialog(this) == DialogResult.OK)
					OpenFile(dialog.FileName, null, kOpenFile_Normal);
			}
		}

		/// <summary>Save as template: a copy of the document in the chosen template folder.</summary>
		private void SaveAsTemplate()
		{
			DocForm docForm = GetActiveDocForm();
			if (docForm == null)
				return;
			using (SaveAsTemplateForm form = new SaveAsTemplateForm())
			{
				if (form.ShowDialog(this) == DialogResult.OK && form.GetTemplateFolder() != null)
					WriteCopy(docForm, form.GetTemplateFolder(), form.GetTemplateName());
			}
		}

		/// <summary>Save as scrapbook: a copy of the document in the chosen scrapbook folder.</summary>
		private void SaveAsScrapbook()
		{
			DocForm docForm = GetActiveDocForm();
			if (docForm == null)
				return;
			using (SaveAsScrapbookForm form = new SaveAsScrapbookForm())
			{
				if (form.ShowDialog(this) == DialogResult.OK)
					WriteCopy(docForm, form.GetScrapbookFolder(), form.GetScrapbookName());
			}
		}

		/// <summary>Writes the document as name.layout into the folder, which is made if missing.</summary>
		private void WriteCopy(DocForm docForm, string folder, string name)
		{
			try
			{
				Directory.CreateDirectory(folder);
				DocumentFile.Write(docForm.GetDocument()->Model, Path.Combine(folder, name + Module1.DocumentFileExtension));
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void ExportImages()
		{
			DocForm docForm = GetActiveDocForm();
			if (docForm == null)
				return;
			using (ImageExportForm form = new ImageExportForm(docForm.GetDocument(), null))
				form.ShowDialog(this);
		}

		/// <summary>Export PDF: asks for the file, then writes it with the status window shown.</summary>
		private void ExportPDF()
		{
			DocForm docForm = GetActiveDocForm();
			if (docForm == null)
				return;
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = Module1.Localize("PDF Files (*.pdf)|*.pdf");
				dialog.FileName = docForm.GetDocument()->Model.Title;
				if (dialog.ShowDialog(this) == DialogResult.OK)
					using (PDFExportStatusForm status = new PDFExportStatusForm())
					{
						status.Show(this);
						Module1.ExportPDF(docForm.GetDocument(), dialog.FileName, status);
					}
			}
		}

		/// <summary>The print job of the main window; its page settings are kept between prints.</summary>
		private SafePrintDocument GetPrintDocument()
		{
			if (m_printDocument == null)
			{
				m_printDocument = new SafePrintDocument();
				m_printDocument.BeginPrint += PrintDocument_BeginPrint;
				m_printDocument.PrintPage += PrintDocument_PrintPage;
			}
			return m_printDocument;
		}

		private void PageSetup()
		{
			using (PageSetupDialog dialog = new PageSetupDialog())
			{
				dialog.Document = GetPrintDocument();
				dialog.ShowDialog(this);
			}
		}

		/// <summary>Print: the printer and the pages to print are asked, then the job is printed.</summary>
		private void PrintDocument()
		{
			DocForm docForm = GetActiveDocForm();
			if (docForm == null)
				return;
			SafePrintDocument document = GetPrintDocument();
			using (PrintDialog dialog = new PrintDialog())
			{
				dialog.Document = document;
				dialog.AllowSomePages = true;
				document.PrinterSettings.MinimumPage = document.PrinterSettings.FromPage = 1;
				document.PrinterSettings.MaximumPage = document.PrinterSettings.ToPage = docForm.GetDocument()->Model.Pages.Count;
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					document.PrintController = new SafePrintController();
					document.Print();
				}
			}
		}

		private void PrintPreview()
		{
			if (GetActiveDocForm() == null)
				return;
			using (PrintPreviewDialog dialog = new PrintPreviewDialog())
			{
				dialog.Document = GetPrintDocument();
				dialog.ShowDialog(this);
			}
		}

		/// <summary>The job prints the active document: all its pages, or those asked for.</summary>
		private void PrintDocument_BeginPrint(object sender, PrintEventArgs e)
		{
			m_printDocForm = GetActiveDocForm();
			PrinterSettings settings = m_printDocument.PrinterSettings;
			bool some = settings.PrintRange == PrintRange.SomePages;
			m_printPage = some ? settings.FromPage - 1 : 0;
			m_printLastPage = some ? settings.ToPage - 1 : m_printDocForm.GetDocument()->Model.Pages.Count - 1;
			m_printDocument.DocumentName = m_printDocForm.Text;
		}

		/// <summary>
		/// Draws one page as large as it fits, centred, in the printable area (hundredths of an
		/// inch). On a printer the area and the hard margins (where the printer's origin lies) come
		/// from the device; in a preview the origin is the paper's corner and the area is the paper
		/// less its hard margins. The page is drawn as the PDF export draws it, as an image, and each
		/// page starts from the device's origin (Mono hands the same graphics to every page).
		/// </summary>
		private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			GraphicsState state = e.Graphics.Save();
			Rectangle area;
			if (m_printDocument.PrintController.IsPreview)
				area = Rectangle.Inflate(e.PageBounds, -(int)e.PageSettings.HardMarginX, -(int)e.PageSettings.HardMarginY);
			else
			{
				PrinterBounds bounds = new PrinterBounds(e.PageSettings.PrinterSettings, e.PageSettings.Landscape);
				area = bounds.Bounds;
				e.Graphics.TranslateTransform(-bounds.HardMarginLeft, -bounds.HardMarginTop);
			}
			Document* doc = m_printDocForm.GetDocument();
			SizeF page = doc->Model.PageSize;
			float scale = Math.Min(area.Width / page.Width, area.Height / page.Height);
			e.Graphics.TranslateTransform(area.X + (area.Width - page.Width * scale) / 2, area.Y + (area.Height - page.Height * scale) / 2);
			using (Bitmap image = Module1.RenderPage(doc, m_printPage, (int)(page.Width * Module1.kPdfDpi), (int)(page.Height * Module1.kPdfDpi)))
				e.Graphics.DrawImage(image, 0, 0, page.Width * scale, page.Height * scale);
			e.Graphics.Restore(state);
			e.HasMorePages = ++m_printPage <= m_printLastPage;
		}
	}
}
