/*
 * Drives the File menu's commands on a shown main window, with the recent-files list, the
 * recovered folder and the template and scrapbook folders pointed into a temporary folder for each
 * test instance. A test writes a two-page document with WriteDocument and registers the answer to
 * each dialog through WhenShown or PickFile before it runs the command. Those answers run from a
 * timer tick inside the dialog's own message loop, so they work while RunCommand is still blocked
 * on a modal dialog. The test then checks the active model, or reads the written file back through
 * Read. The constructor redirects shared static paths and lists, and Dispose puts back the values
 * the field initializers saved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using dorviza.tableui;
using dorviza.utils;
using layout;
using Xunit;
using static LayoutApp.Tests.Harness;

namespace LayoutApp.Tests
{
	/// <summary>
	/// The File menu's jobs on a shown main window, with the template, scrapbook, recent and
	/// recovered files in a folder of their own.
	/// </summary>
	public unsafe class FilesTests : IDisposable
	{
		/// <summary>
		/// A fresh GUID gives each test instance its own folder, so no file carries over between
		/// tests; Dispose deletes it recursively.
		/// </summary>
		readonly string m_dir = Path.Combine(Path.GetTempPath(), "layout-files-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// Field initializers run before the constructor body replaces these statics, so they hold
		/// the values Dispose restores.
		/// </summary>
		readonly string m_oldRecent = DocumentFile.RecentFilesPath, m_oldRecovered = DocumentFile.RecoveredFolder;
		/// <summary>
		/// ToList copies the contents, because SetFolders clears and refills these same list
		/// objects; without the copies the saved folders would be cleared too.
		/// </summary>
		readonly List<string> m_oldTemplates = AppFoldersMgr.TemplateFolders.ToList(), m_oldScrapbooks = AppFoldersMgr.ScrapbookFolders.ToList();
		readonly MainForm m_main;

		public FilesTests()
		{
			Directory.CreateDirectory(m_dir);
			DocumentFile.RecentFilesPath = Path.Combine(m_dir, "Recent Files.txt");
			DocumentFile.RecoveredFolder = Path.Combine(m_dir, "Recovered");
			DocumentFile.DefaultTemplate = null;
			SetFolders(AppFoldersMgr.TemplateFolders, Path.Combine(m_dir, "Templates"));
			SetFolders(AppFoldersMgr.ScrapbookFolders, Path.Combine(m_dir, "Scrapbooks"));
			// The window is created only after the statics point into the test folder, so anything
			// it reads while starting uses that folder.
			m_main = new MainForm();
			m_main.Show();
			// Lets the newly shown window handle its pending messages before a test runs a
			// command.
			Application.DoEvents();
		}

		public void Dispose()
		{
			m_main.Dispose();
			DocumentFile.RecentFilesPath = m_oldRecent;
			DocumentFile.RecoveredFolder = m_oldRecovered;
			SetFolders(AppFoldersMgr.TemplateFolders, m_oldTemplates.ToArray());
			SetFolders(AppFoldersMgr.ScrapbookFolders, m_oldScrapbooks.ToArray());
			Directory.Delete(m_dir, true);
		}

		/// <summary>
		/// Clears and refills the list in place, so every holder of that list object sees the new
		/// folders.
		/// </summary>
		static void SetFolders(List<string> folders, params string[] paths)
		{
			folders.Clear();
			folders.AddRange(paths);
		}

		/// <summary>A document file of two pages, a shape with text on each.</summary>
		static string WriteDocument(string folder, string name)
		{
			// The template, scrapbook and recovered folders do not exist until a test writes into
			// them.
			Directory.CreateDirectory(folder);
			DocumentModel model = new DocumentModel();
			model.Pages[0].Entities.Add(new EntityModel { Layer = model.Layers[0], Bounds = new RectangleF(1, 1, 4, 2), Text = "Title block" });
			model.Pages.Add(new PageModel("Details"));
			model.Pages[1].Entities.Add(new EntityModel { Layer = model.Layers[0], Bounds = new RectangleF(2, 2, 3, 3), Text = "Detail" });
			string path = Path.Combine(folder, name + Module1.DocumentFileExtension);
			DocumentFile.Write(model, path);
			return path;
		}

		/// <summary>The document in the file, as the engine reads it.</summary>
		static DocumentModel Read(string path)
		{
			// Reads through the engine's own open call rather than DocumentFile, so the check
			// covers what the program loads; the native document is deleted only after its model
			// is taken.
			Document* doc = Module1.OpenDocumentFile(path);
			DocumentModel model = doc->Model;
			Document.Delete(doc);
			return model;
		}

		[Fact]
		public void NewOpensABlankUntitledDocument()
		{
			// Counted first, so the assert checks for exactly one new child window.
			int windows = m_main.MdiChildren.Length;
			// A resize can show the blank entry before the panel takes its images and a pick.
			WhenShown<OpenTemplateForm>(f => Get<ImageChooserPanel>(f, "templatesChooserPanel").Images != null && Get<ImageChooserPanel>(f, "templatesChooserPanel").Captions.Contains("<blank>"), form =>
			{
				// Index 0 is taken as the blank entry; the asserts on a null path and an empty
				// first page confirm the choice.
				Get<ImageChooserPanel>(form, "templatesChooserPanel").SelectedIndex = 0;
				Get<Button>(form, "chooseBtn").PerformClick();
			});

			m_main.RunCommand(ToolKey.kFileNew);

			Assert.Equal(windows + 1, m_main.MdiChildren.Length);
			Assert.Null(ActiveModel(m_main).Path);
			Assert.Empty(ActiveModel(m_main).Pages[0].Entities);
		}

		[Fact]
		public void OpenOpensTheFileChosenInTheFileDialog()
		{
			string path = WriteDocument(m_dir, "Report");
			// Registered before the command, because the modal file dialog blocks RunCommand until
			// a timer tick fills in the path.
			PickFile(path);

			m_main.RunCommand(ToolKey.kFileOpen);

			Assert.Equal(path, ActiveModel(m_main).Path);
			Assert.Equal("Detail", ActiveModel(m_main).Pages[1].Entities[0].Text);
		}

		[Fact]
		public void SaveWritesTheChangesToTheDocumentsFile()
		{
			string path = WriteDocument(m_dir, "Report");
			m_main.OpenFile(path, null, MainForm.kOpenFile_Normal);
			ActiveModel(m_main).Pages[1].Entities[0].Text = "Changed";
			// The text is changed on the model directly, so Modified is set by hand; Save is shown
			// to work when it goes back to false and the file holds the new text.
			ActiveModel(m_main).Modified = true;

			m_main.RunCommand(ToolKey.kFileSave);

			Assert.False(ActiveModel(m_main).Modified);
			Assert.Equal("Changed", Read(path).Pages[1].Entities[0].Text);
		}

		[Fact]
		public void SaveAsWritesTheDocumentUnderTheChosenName()
		{
			m_main.OpenFile(WriteDocument(m_dir, "Report"), null, MainForm.kOpenFile_Normal);
			string path = Path.Combine(m_dir, "Copy.layout");
			PickFile(path);

			m_main.RunCommand(ToolKey.kFileSaveAs);

			Assert.Equal(path, ActiveModel(m_main).Path);
			// The window title is the chosen file name without its extension.
			Assert.Equal("Copy", m_main.GetActiveDocForm().Text);
			Assert.Equal(2, Read(path).Pages.Count);
		}

		[Fact]
		public void NewFromTemplateOpensAnUntitledCopyOfTheChosenTemplate()
		{
			// The template sits in a subfolder of the templates folder, and the chooser lists it
			// under the caption "Floor".
			WriteDocument(Path.Combine(m_dir, "Templates", "Plans"), "Floor");
			WhenShown<OpenTemplateForm>(f => Get<ImageChooserPanel>(f, "templatesChooserPanel").Captions.Contains("Floor"), form =>
			{
				Get<ImageChooserPanel>(form, "templatesChooserPanel").SelectedIndex = Get<ImageChooserPanel>(form, "templatesChooserPanel").Captions.IndexOf("Floor");
				Get<Button>(form, "chooseBtn").PerformClick();
			});

			m_main.RunCommand(ToolKey.kFileNewFromTemplate);

			Assert.Null(ActiveModel(m_main).Path);
			// A new DocumentModel has one page named "Page 1"; the copy keeps it and the added
			// "Details" page, in that order.
			Assert.Equal(new[] { "Page 1", "Details" }, ActiveModel(m_main).Pages.Select(p => p.Name));
			Assert.Equal("Title block", ActiveModel(m_main).Pages[0].Entities[0].Text);
		}

		[Fact]
		public void AnOpenedFileIsReopenedFromTheRecentFiles()
		{
			string path = WriteDocument(m_dir, "Report");
			Assert.True(m_main.OpenFile(path, null, MainForm.kOpenFile_Normal));
			// The window is closed so the reopen has to come from the recent list; that list file
			// is new to this test, so it lists exactly the one path.
			m_main.GetActiveDocForm().Close();
			WhenShown<OpenTemplateForm>(f => Get<ImageChooserPanel>(f, "recentFilesChooserPanel").Images?.Count == 1, form =>
				Get<Button>(form, "chooseBtn").PerformClick());

			m_main.RunCommand(ToolKey.kFileOpenRecentList);

			Assert.Equal(path, ActiveModel(m_main).Path);
			Assert.Equal("Report", m_main.GetActiveDocForm().Text);
		}

		[Fact]
		public void AFileInUseIsOpenedAsAnUntitledCopyWhenAsked()
		{
			string path = WriteDocument(m_dir, "Report");
			WhenShown<LockedFileForm>(f => true, form => form.yes_button_.PerformClick());
			// The file is held open for reading, with others allowed only to read, while OpenFile
			// runs; the LockedFileForm answer presses yes.
			using (File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read))
				Assert.True(m_main.OpenFile(path, null, MainForm.kOpenFile_Normal));

			Assert.Null(ActiveModel(m_main).Path);
			Assert.Equal("Detail", ActiveModel(m_main).Pages[1].Entities[0].Text);
			// The untitled copy adds nothing to the recent files.
			Assert.Empty(DocumentFile.GetRecentFiles());
		}

		[Fact]
		public void SaveAsTemplateRefusesAnEmptyNameThenWritesTheTemplate()
		{
			m_main.OpenFile(WriteDocument(m_dir, "Report"), null, MainForm.kOpenFile_Normal);
			bool refused = false;
			WhenShown<SaveAsTemplateForm>(f => f.ActiveControl != null, form =>
			{
				// A click on OK first takes the focus from the name box, which keeps it while empty.
				Button ok = Get<Button>(form, "okBtn");
				// True only when the empty name box holds the focus and OK cannot take it from the
				// box.
				refused = Get<TextBox>(form, "templateNameEdt").Focused && !ok.Focus();
				Get<TextBox>(form, "templateNameEdt").Text = "Plan";
				// With a name entered, OK can take the focus and the click goes through.
				if (ok.Focus())
					ok.PerformClick();
			});

			m_main.RunCommand(ToolKey.kFileSaveAsTemplate);

			Assert.True(refused);
			string template = Path.Combine(m_dir, "Templates", "Plan.layout");
			Assert.Equal(2, Read(template).Pages.Count);
		}

		[Fact]
		public void SaveAsScrapbookWritesTheDocumentIntoTheChosenFolder()
		{
			m_main.OpenFile(WriteDocument(m_dir, "Report"), null, MainForm.kOpenFile_Normal);
			WhenShown<SaveAsScrapbookForm>(f => true, form =>
			{
				Get<TextBox>(form, "paletteNameEdt").Text = "Shapes";
				Get<Button>(form, "okBtn").PerformClick();
			});

			m_main.RunCommand(ToolKey.kFileSaveAsScrapbook);

			DocumentModel scrapbook = Read(Path.Combine(m_dir, "Scrapbooks", "Shapes.layout"));
			Assert.Equal("Detail", scrapbook.Pages[1].Entities[0].Text);
		}

		[Fact]
		public void ExportImagesWritesTheChosenPagesAtTheChosenSize()
		{
			m_main.OpenFile(WriteDocument(m_dir, "Report"), null, MainForm.kOpenFile_Normal);
			bool refused = false;
			WhenShown<ImageExportForm>(f => f.ActiveControl != null, form =>
			{
				// A range past the last page keeps the focus in the range box.
				TextBox range = Get<TextBox>(Get<PageRangeUI>(form, "pageRangeUI"), "rangeEdt");
				Button export = Get<Button>(form, "exportBtn");
				range.Focus();
				range.Text = "2-3";
				// Focus on Export is refused because the range 2-3 runs past the document's two
				// pages.
				refused = !export.Focus();
				range.Text = "1-2";
				Get<TextBox>(form, "sizeWidthEdit").Text = "1100";
				Get<CheckBox>(form, "viewImageCheckBox").Checked = false;
				// Registered inside the callback so that it answers the save dialog the Export
				// click opens.
				PickFile(Path.Combine(m_dir, "Plan.png"));
				export.PerformClick();
			});

			m_main.RunCommand(ToolKey.kFileExportImages);

			Assert.True(refused);
			foreach (string page in new[] { "Plan-1.png", "Plan-2.png" })
				using (Bitmap image = new Bitmap(Path.Combine(m_dir, page)))
					Assert.Equal(new Size(1100, 850), image.Size);
		}

		[Fact]
		public void ExportPdfWritesEveryPage()
		{
			m_main.OpenFile(WriteDocument(m_dir, "Report"), null, MainForm.kOpenFile_Normal);
			string pdf = Path.Combine(m_dir, "Report.pdf");
			PickFile(pdf);

			m_main.RunCommand(ToolKey.kFileExportPDF);

			// PdfSharp's import mode is enough to count the pages written.
			Assert.Equal(2, PdfSharp.Pdf.IO.PdfReader.Open(pdf, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).PageCount);
		}

		[Fact]
		public void PageSetupKeepsTheChosenOrientationForPrinting()
		{
			WhenShown<Form>(f => f.Text == "Page Setup", dialog =>
			{
				((RadioButton)dialog.Controls.Find("radio_landscape", true)[0]).Checked = true;
				((Button)dialog.Controls.Find("button_ok", true)[0]).PerformClick();
			});

			m_main.RunCommand(ToolKey.kFilePageSetup);

			// The print document is a private field of the main window, read by reflection.
			Assert.True(Get<SafePrintDocument>(m_main, "m_printDocument").DefaultPageSettings.Landscape);
		}

		[Fact]
		public void PrintPrintsThePagesAskedFor()
		{
			m_main.OpenFile(WriteDocument(m_dir, "Report"), null, MainForm.kOpenFile_Normal);
			int printed = 0;
			WhenShown<Form>(f => f.Text == "Print", dialog =>
			{
				// Attached just before OK, so the counter sees only the pages of this job.
				Get<SafePrintDocument>(m_main, "m_printDocument").PrintPage += delegate { printed++; };
				GroupBox range = dialog.Controls.OfType<GroupBox>().Single(g => g.Text == "Print range");
				range.Controls.OfType<RadioButton>().Single(r => r.Text == "Pa&ges").Checked = true;
				// Only page 2 is asked for, so exactly one page is printed.
				range.Controls.OfType<TextBox>().First().Text = "2";
				dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
			});

			m_main.RunCommand(ToolKey.kFilePrint);

			Assert.Equal(1, printed);
			Assert.Equal(2, Get<int>(m_main, "m_printPage"));
		}

		[Fact]
		public void PrintPreviewDrawsEveryPage()
		{
			// Preview needs an installed printer; the message says how the CI run provides one.
			Assert.True(PrinterSettings.InstalledPrinters.Count > 0, "printing needs a printer (.ci/run sets up a PDF queue)");
			m_main.OpenFile(WriteDocument(m_dir, "Report"), null, MainForm.kOpenFile_Normal);
			// The preview is closed once the private page value reaches 2, after both pages of the
			// document are drawn.
			WhenShown<PrintPreviewDialog>(f => Get<int>(m_main, "m_printPage") == 2, form => form.Close());

			m_main.RunCommand(ToolKey.kFilePrintPreview);

			Assert.Equal(1, Get<int>(m_main, "m_printLastPage"));
		}

		[Fact]
		public void RecoveredFilesAreSavedUnderANewNameOrDeleted()
		{
			string first = WriteDocument(DocumentFile.RecoveredFolder, "A");
			string second = WriteDocument(DocumentFile.RecoveredFolder, "B");
			string saved = Path.Combine(m_dir, "Saved.layout");
			int windows = m_main.MdiChildren.Length;
			// Two timers run together: this one switches any shown chooser to the recovered tab,
			// and the next waits until that tab lists both files.
			WhenShown<OpenTemplateForm>(f => true, form => Get<TabControl>(form, "tabControl").SelectedTab = Get<TabPage>(form, "recoverTab"));
			WhenShown<OpenTemplateForm>(f => Get<ImageChooserPanel>(f, "recoveredFilesChooserPanel").Images?.Count == 2, form =>
			{
				PickFile(saved);
				Get<Button>(form, "saveAsButton").PerformClick();
				// One file is saved under the picked name and the other deleted; the asserts
				// expect both gone from the recovered folder.
				Get<Button>(form, "deleteButton").PerformClick();
				form.Close();
			});

			m_main.RunCommand(ToolKey.kFileMoreRecentFiles);

			Assert.False(File.Exists(first));
			Assert.False(File.Exists(second));
			Assert.Equal(2, Read(saved).Pages.Count);
			// The recent list holds full paths, so the saved path is made full before comparing.
			Assert.Equal(Path.GetFullPath(saved), DocumentFile.GetRecentFiles()[0]);
			// Saving a recovered file opens no window.
			Assert.Equal(windows, m_main.MdiChildren.Length);
		}

		/// <summary>
		/// A page goes as large as it fits, centred, in the printable area: in a preview the paper
		/// less its hard margins. Each page is placed like the first.
		/// </summary>
		[Fact]
		public void APrintedPageFillsThePrintableAreaCentred()
		{
			m_main.OpenFile(WriteDocument(m_dir, "Report"), null, MainForm.kOpenFile_Normal);
			Call(m_main, "GetPrintDocument");
			SafePrintDocument document = Get<SafePrintDocument>(m_main, "m_printDocument");
			// PreviewPrintController renders pages to images instead of sending them to a printer.
			document.PrintController = new PreviewPrintController();
			// These private fields are set directly in place of the Print dialog: the document
			// window to print and a last page value of 1.
			Set(m_main, "m_printDocForm", m_main.GetActiveDocForm());
			Set(m_main, "m_printLastPage", 1);
			using (Bitmap paper = new Bitmap(850, 1100))
			using (Graphics g = Graphics.FromImage(paper))
			{
				// The same rectangle serves as margin and page bounds, so the whole bitmap is the
				// printable area.
				Rectangle bounds = new Rectangle(0, 0, 850, 1100);
				// Mono hands the same graphics to each page.
				foreach (bool more in new[] { true, false })
				{
					// Cleared each pass, so the checks see only what this page drew.
					g.Clear(Color.Transparent);
					PrintPageEventArgs e = new PrintPageEventArgs(g, bounds, bounds, new PageSettings());
					Call(m_main, "PrintDocument_PrintPage", document, e);

					Assert.Equal(more, e.HasMorePages);
					// 11 x 8.5 in scaled to 850 wide is 657 high, from y = 221 to 878.
					Assert.Equal(0, paper.GetPixel(425, 215).A);
					// The white samples at 230 and 870 lie inside the page edges at 221 and 878,
					// and the transparent ones at 215 and 885 lie just outside them.
					Assert.Equal(Color.White.ToArgb(), paper.GetPixel(425, 230).ToArgb());
					Assert.Equal(Color.White.ToArgb(), paper.GetPixel(425, 870).ToArgb());
					Assert.Equal(0, paper.GetPixel(425, 885).A);
				}
			}
		}
	}
}
