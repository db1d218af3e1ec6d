using System;
using System.Drawing;
using System.Windows.Forms;

namespace layout
{
	/// <summary>
	/// Shows one page of a document through an engine view, drawn at a scale in pixels per inch.
	/// </summary>
	public unsafe partial class PagePanel : Panel
	{
		protected PageViewWin* m_pageViewP;
		protected IPageScrollPanel m_scrollPanel;
		private float m_scale = 1f;

		public PagePanel()
		{
			DoubleBuffered = true;
			m_pageViewP = PageViewWin.New();
		}

		public PagePanel(IPageScrollPanel scrollPanel) : this()
		{
			m_scrollPanel = scrollPanel;
		}

		public virtual void SetPage(Page* pageP)
		{
			m_pageViewP->page = pageP == null ? default(Page) : *pageP;
			Invalidate();
		}

		/// <summary>The page shown, or null.</summary>
		public Page* GetPage()
		{
			return m_pageViewP->page.doc == null ? null : &m_pageViewP->page;
		}

		public PageViewWin* GetView()
		{
			return m_pageViewP;
		}

		/// <summary>Whether a resize changes the scale of the area around the page.</summary>
		public virtual bool ResizePasteboardFactor()
		{
			return true;
		}

		public void SetScale(float scale)
		{
			m_scale = scale;
			Invalidate();
		}

		/// <summary>The scale that fits the whole page in the panel (or its width only).</summary>
		public float CalcScale(bool wholePage)
		{
			Page* page = GetPage();
			if (page == null)
				return m_scale;
			SizeF size = page->doc->Model.PageSize;
			float scale = (ClientSize.Width - 20) / size.Width;
			if (wholePage)
				scale = Math.Min(scale, (ClientSize.Height - 20) / size.Height);
			return Math.Max(scale, 0.01f);
		}

		/// <summary>Places the panel in the middle of the given panel.</summary>
		public void CenterInPanel(Panel parent)
		{
			Location = new Point((parent.ClientSize.Width - Width) / 2, (parent.ClientSize.Height - Height) / 2);
		}

		/// <summary>The window is closing: the view stops showing its page.</summary>
		public void Closing()
		{
			m_pageViewP->page = default(Page);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Page* page = GetPage();
			if (page == null)
				return;
			SizeF size = page->doc->Model.PageSize;
			e.Graphics.TranslateTransform(Math.Max(0, (ClientSize.Width - size.Width * m_scale) / 2), Math.Max(0, (ClientSize.Height - size.Height * m_scale) / 2));
			PageViewWin_OnPaint((View*)m_pageViewP, e.Graphics, m_scale);
		}

		protected override void Dispose(bool disposing)
		{
			if (m_pageViewP != null)
			{
				PageViewWin.Delete(m_pageViewP);
				m_pageViewP = null;
			}
			base.Dispose(disposing);
		}
	}
}
