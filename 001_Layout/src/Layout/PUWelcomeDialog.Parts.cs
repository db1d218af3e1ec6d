using System;
using System.Drawing;
using System.Windows.Forms;
using dorviza.webengine;
using Rensario;

namespace layout
{
	public partial class PUWelcomeDialog
	{
		/// <summary>
		/// Shows the welcome dialog (made on first use) and carries out the choice: the picked file
		/// is opened, or the chosen start action's command runs. At start a new document is already
		/// open, so "New Document" then needs nothing more. Returns the dialog for the next showing.
		/// </summary>
		internal static unsafe PUWelcomeDialog Run(MainForm mainForm, PUWelcomeDialog dialog, bool atStart)
		{
			if (dialog == null || dialog.IsDisposed)
				dialog = new PUWelcomeDialog(null);
			string file = dialog.ShowWelcomeDialog(mainForm, atStart, eWelcomeInitPage.eWITP_SYSTEM_WELCOME);
			if (file != null)
				mainForm.OpenFile(file, null, OpenTemplateForm.kOpenMode_Normal);
			else if (dialog.GetResultingAction() == eWelcomeResult.NewFromTemplate)
				mainForm.RunCommand(ToolKey.kFileNewFromTemplate);
			else if (dialog.GetResultingAction() == eWelcomeResult.NewDocument && !atStart)
				mainForm.RunCommand(ToolKey.kFileNew);
			return dialog;
		}

		private unsafe void InitHTMLControl()
		{
			m_webview = WebViewHost.Create(contentPanel, OnNavigate);
		}

		/// <summary>The page's links: a start action, or "open?" and the file picked.</summary>
		private void OnNavigate(string url)
		{
			if (url == "welcome:new")
				SetResultingAction(eWelcomeResult.NewDocument);
			else if (url == "welcome:template")
				SetResultingAction(eWelcomeResult.NewFromTemplate);
			else if (url.StartsWith("welcome:open?"))
				SetPendingFile(url.Substring("welcome:open?".Length), (uint)OpenFileType.recentFileType);
			else
				return;
			Close();
		}

		/// <summary>Sizes the window for the start page and loads the page; no choice is made yet.</summary>
		private unsafe void PrepareShow()
		{
			result_ = eWelcomeResult.None;
			min_width_ = Module1.GetWelcomeMinWidth(start_page_);
			min_height_ = Module1.GetWelcomeMinHeight(start_page_);
			preferred_width_ = Module1.GetWelcomeWidth(start_page_);
			preferred_height_ = Module1.GetWelcomeHeight(start_page_);
			window_size_checked_ = false;
			MinimumSize = new Size(min_width_, min_height_);
			Size = new Size(preferred_width_, preferred_height_);
			StartPosition = FormStartPosition.CenterParent;
			WebViewHost.LoadWelcomePage(m_webview);
		}

		/// <summary>Closed by the application rather than by a choice: no file is opened.</summary>
		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason != CloseReason.UserClosing)
				pending_file_ = null;
		}

		/// <summary>On first activation the window is fitted into the screen it is on.</summary>
		private void OnActivated(object sender, EventArgs e)
		{
			if (window_size_checked_)
				return;
			window_size_checked_ = true;
			Rectangle area = Screen.FromControl(this).WorkingArea;
			Size = new Size(Math.Max(min_width_, Math.Min(Width, area.Width)), Math.Max(min_height_, Math.Min(Height, area.Height)));
		}
	}
}
