/*
 * Holds the last image the engine rendered of the preview model and paints it at the pane's
 * top-left corner. RenderStyle draws the document's style at the pane's current client size and
 * swaps in the new image. A resize asks AppInterface to refresh the preview. PreviewStyle first
 * replaces the document with one read from a style file. Init must run before PreviewStyle or
 * SaveStyleToFile.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace StyleBuilderUI
{
	/// <summary>
	/// Shows the preview model drawn with the current style.
	/// </summary>
	public class StylePreviewPane : UserControl
	{
		private ApplicationController m_controller;
		private Bitmap m_preview;

		public StylePreviewPane()
		{
			// Double buffering keeps the repaint after each render from flickering.
			DoubleBuffered = true;
		}

		public void Init(ApplicationController controller)
		{
			m_controller = controller;
		}

		public unsafe bool LoadSketchupModel(string filename)
		{
			return Module1.SMPreview_LoadModel(Module1.SMApp_Get(), filename);
		}

		/// <summary>Opens a style file as the current style and shows it.</summary>
		public void PreviewStyle(string styleFilename)
		{
			// An unreadable style file throws with only the file's name in the message, and no
			// refresh is made.
			if (!m_controller.AppInterface.NewDocumentFromStyleFile(styleFilename))
				throw new InvalidDataException(string.Format(Module1.gm("Style-file open error format string [Win]"), Path.GetFileName(styleFilename)));
			m_controller.AppInterface.RefreshStylePreview();
		}

		public unsafe void SaveStyleToFile(string filename)
		{
			Module1.SMStyle_Write(m_controller.AppInterface.DocMgr, filename);
		}

		/// <summary>Draws the preview anew with the document's style.</summary>
		public unsafe void RenderStyle(DocumentManager* docMgr)
		{
			SMBitmap image;
			if (Module1.SMPreview_Render(Module1.SMApp_Get(), docMgr, &image, (uint)ClientSize.Width, (uint)ClientSize.Height))
			{
				// The old image is replaced only when rendering succeeds; otherwise the last good
				// preview stays and is painted again.
				if (m_preview != null)
					m_preview.Dispose();
				m_preview = style_maker.ManagedCppWrapper.ToBitmap(&image);
				// The engine's pixel buffer is deleted right after the managed bitmap is made from
				// it.
				Module1.delete(image.bmp);
			}
			Invalidate();
		}

		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize(e);
			// Zero width and the time before Init are skipped.
			if (m_controller != null && m_controller.AppInterface != null && ClientSize.Width > 0)
				m_controller.AppInterface.RefreshStylePreview();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (m_preview != null)
				e.Graphics.DrawImage(m_preview, 0, 0);
		}
	}
}
