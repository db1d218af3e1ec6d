// Stand-in for the native layout engine's exporters and printer device: a page drawn into a bitmap
// (file thumbnails, image export), a document written as PDF (through the PDFsharp package, each
// page as its image), the page set that an image export carries, and the printer device: its
// measurement graphics and the values of GetDeviceCaps.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using layout;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

internal static unsafe partial class Module1
{
	/// <summary>Resolution of the page images in an exported PDF and on printed pages.</summary>
	internal const float kPdfDpi = 150f;

	/// <summary>Draws a page of the document into a new white bitmap of the given size.</summary>
	internal static Bitmap RenderPage(Document* doc, int pageIndex, int width, int height)
	{
		Bitmap bitmap = new Bitmap(width, height);
		using (Graphics g = Graphics.FromImage(bitmap))
		{
			g.Clear(Color.White);
			View view = default(View);
			view.page.doc = doc;
			view.page.index = pageIndex;
			PageViewWin_OnPaint(&view, g, width / doc->Model.PageSize.Width);
		}
		return bitmap;
	}

	/// <summary>The first page of a document file, drawn at the given width; null when it can't be read.</summary>
	internal static Bitmap GetFileThumbnail(string path, int width)
	{
		Document* doc = OpenDocumentFile(path);
		if (doc == null)
			return null;
		SizeF size = doc->Model.PageSize;
		Bitmap thumbnail = RenderPage(doc, 0, width, Math.Max(1, (int)(width * size.Height / size.Width)));
		Document.Delete(doc);
		return thumbnail;
	}

	/// <summary>Writes a page of the document as a PNG or JPEG image file.</summary>
	internal static void ExportPageImage(Document* doc, int pageIndex, string path, ImageExportController.ImageType type, int width, int height, float dpi)
	{
		using (Bitmap bitmap = RenderPage(doc, pageIndex, width, height))
		{
			bitmap.SetResolution(dpi, dpi);
			bitmap.Save(path, type == ImageExportController.ImageType.kJPEG ? ImageFormat.Jpeg : ImageFormat.Png);
		}
	}

	/// <summary>
	/// Writes every page of the document into a PDF file, showing its progress in the status form
	/// and stopping when its Cancel is clicked (then nothing is written); the form is closed at the
	/// end. True when the file was written.
	/// </summary>
	internal static bool ExportPDF(Document* doc, string path, PDFExportStatusForm status)
	{
		DocumentModel model = doc->Model;
		SizeF size = model.PageSize;
		status.SetSrcFileName(model.Title);
		status.SetDstFileName(path);
		status.SetNumPages(model.Pages.Count);
		PdfDocument pdf = new PdfDocument();
		for (int i = 0; i < model.Pages.Count && status.ContinueExport(); i++)
		{
			status.SetPhaseText(Localize("Drawing pages"));
			PdfPage page = pdf.AddPage();
			page.Width = XUnit.FromInch(size.Width);
			page.Height = XUnit.FromInch(size.Height);
			using (Bitmap bitmap = RenderPage(doc, i, (int)(size.Width * kPdfDpi), (int)(size.Height * kPdfDpi)))
			using (MemoryStream png = new MemoryStream())
			{
				bitmap.Save(png, ImageFormat.Png);
				png.Position = 0;
				using (XGraphics g = XGraphics.FromPdfPage(page))
				using (XImage image = XImage.FromStream(png))
					g.DrawImage(image, 0, 0, page.Width.Point, page.Height.Point);
			}
			status.SetExportPage(i + 1);
		}
		bool written = status.ContinueExport();
		if (written)
		{
			status.SetPhaseText(Localize("Writing the file"));
			pdf.Save(path);
		}
		status.End();
		return written;
	}

	/// <summary>
	/// The pages of an image export (indexes from 0): a 16-byte block from @new that holds a handle
	/// to them; DestroyPageSet frees the handle and delete the block.
	/// </summary>
	internal static std.cln* NewPageSet(int[] pages)
	{
		std.cln* set = (std.cln*)@new(16);
		*(IntPtr*)set = GCHandle.ToIntPtr(GCHandle.Alloc(pages));
		return set;
	}

	internal static int[] GetPageSetPages(std.cln* set)
	{
		return (int[])GCHandle.FromIntPtr(*(IntPtr*)set).Target;
	}

	/// <summary>The page set's destructor: frees the handle to its pages.</summary>
	internal static void DestroyPageSet(std.bty* first, std.buk* last)
	{
		IntPtr* handle = (IntPtr*)first;
		if (*handle != IntPtr.Zero)
			GCHandle.FromIntPtr(*handle).Free();
		*handle = IntPtr.Zero;
	}
}

internal static unsafe partial class NativeFunctions
{
	/// <summary>The printer of the last measurement graphics: the device GetDeviceCaps tells of.</summary>
	static PrinterSettings s_measuredPrinter;

	/// <summary>
	/// A graphics at the printer's resolution, standing for its device context
	/// (PrinterSettings.CreateMeasurementGraphics is not implemented under Mono).
	/// </summary>
	internal static Graphics CreateMeasurementGraphics(PrinterSettings printer)
	{
		PrinterResolution resolution = printer.DefaultPageSettings.PrinterResolution;
		Bitmap bitmap = new Bitmap(1, 1);
		bitmap.SetResolution(resolution.X, resolution.Y);
		s_measuredPrinter = printer;
		return Graphics.FromImage(bitmap);
	}

	/// <summary>
	/// Values of the printer device in its pixels, from its page settings (hundredths of an inch,
	/// portrait): HORZRES 8 and VERTRES 10 the paper less the hard margins on each side,
	/// PHYSICALWIDTH 110 and PHYSICALHEIGHT 111 the paper, PHYSICALOFFSETX 112 and PHYSICALOFFSETY
	/// 113 the hard margins.
	/// </summary>
	internal static int GetDeviceCaps(HDC__* hdc, int index)
	{
		PageSettings page = s_measuredPrinter.DefaultPageSettings;
		float x = page.PrinterResolution.X / 100f, y = page.PrinterResolution.Y / 100f;
		switch (index)
		{
			case 8: return (int)((page.PaperSize.Width - 2 * page.HardMarginX) * x);
			case 10: return (int)((page.PaperSize.Height - 2 * page.HardMarginY) * y);
			case 110: return (int)(page.PaperSize.Width * x);
			case 111: return (int)(page.PaperSize.Height * y);
			case 112: return (int)(page.HardMarginX * x);
			case 113: return (int)(page.HardMarginY * y);
		}
		return 0;
	}
}
