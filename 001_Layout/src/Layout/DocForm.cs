/*
 * Shows one document's page in a window. The constructor nests a PageEditPanel inside a
 * context-menu panel, creates a native page view controller for the document and that panel, and
 * puts the controller's page on the panel. The form owns both the controller and the document:
 * Dispose deletes them once, first clearing the global active controller if it points to this one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace layout
{
	/// <summary>
	/// A document window of the main window: the active page of its document, scaled to fit.
	/// </summary>
	public unsafe partial class DocForm : Form, IPageScrollPanel
	{
		private Document* m_docP;
		private PageViewController* m_controllerP;
		private PageEditPanel m_pagePanel;
		private dorviza.ui.ContextMenuHandlerPanel m_pageHost;

		public DocForm(Document* docP)
		{
			m_docP = docP;
			m_pagePanel = new PageEditPanel(this);
			m_pagePanel.Dock = DockStyle.Fill;
			m_pagePanel.BackColor = SystemColors.AppWorkspace;
			// Each resize recomputes the scale and applies it, so the page stays fitted to the
			// panel.
			m_pagePanel.Resize += delegate { m_pagePanel.SetScale(m_pagePanel.CalcScale(true)); };
			m_pageHost = new dorviza.ui.ContextMenuHandlerPanel();
			m_pageHost.Dock = DockStyle.Fill;
			m_pageHost.Controls.Add(m_pagePanel);
			Controls.Add(m_pageHost);
			m_controllerP = PageViewController.New(docP, m_pagePanel);
			m_pagePanel.SetPage(m_controllerP->GetPage());
			Text = docP->Model.Title;
		}

		public Document* GetDocument()
		{
			return m_docP;
		}

		/// <summary>The panel around the page, which shows the page's context menu.</summary>
		public dorviza.ui.ContextMenuHandlerPanel GetPageHost()
		{
			return m_pageHost;
		}

		public PageViewController* GetPageViewController()
		{
			return m_controllerP;
		}

		protected override void Dispose(bool disposing)
		{
			if (m_controllerP != null)
			{
				// Clearing this first means the global is not left holding a controller that is
				// about to be deleted.
				if (NativeGlobals.ActiveViewController == m_controllerP)
					NativeGlobals.ActiveViewController = null;
				PageViewController.Delete(m_controllerP);
				Document.Delete(m_docP);
				// Setting the pointer to null makes a repeated Dispose skip both deletes.
				m_controllerP = null;
			}
			base.Dispose(disposing);
		}
	}
}
