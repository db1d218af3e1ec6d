// Stand-in for the web engine's pages with links: a web view (as in WebEngine.cs) that shows its
// page as a title and a column of links; following a link hands the link's address to the host.
// No page is fetched: the welcome page is made here from its start actions, and its "Open a
// File..." link asks for the file as the page's file input would.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace dorviza.webengine
{
	public static unsafe class WebViewHost
	{
		sealed class PageView : FlowLayoutPanel
		{
			public Action<string> Navigate;
		}

		/// <summary>A web view filling the host; navigate gets the address of each link followed.</summary>
		public static WebView* Create(Control host, Action<string> navigate)
		{
			PageView page = new PageView();
			page.Navigate = navigate;
			page.Dock = DockStyle.Fill;
			page.BackColor = Color.White;
			page.FlowDirection = FlowDirection.TopDown;
			page.Padding = new Padding(40);
			host.Controls.Add(page);
			WebView* view = (WebView*)Marshal.AllocHGlobal(sizeof(WebView));
			*view = default(WebView);
			view->control_ = GCHandle.ToIntPtr(GCHandle.Alloc(page));
			return view;
		}

		static PageView Page(WebView* view)
		{
			return (PageView)GCHandle.FromIntPtr(view->control_).Target;
		}

		/// <summary>The welcome page: its start actions, as links.</summary>
		public static void LoadWelcomePage(WebView* view)
		{
			PageView page = Page(view);
			page.Controls.Clear();
			Label title = new Label();
			title.Text = "Welcome";
			title.Font = new Font(SystemFonts.DefaultFont.FontFamily, 20f);
			title.AutoSize = true;
			title.Margin = new Padding(0, 0, 0, 24);
			page.Controls.Add(title);
			AddLink(page, "New Document", "welcome:new");
			AddLink(page, "New from Template...", "welcome:template");
			AddLink(page, "Open a File...", "welcome:open");
		}

		static void AddLink(PageView page, string text, string url)
		{
			LinkLabel link = new LinkLabel();
			link.Text = text;
			link.AutoSize = true;
			link.Margin = new Padding(0, 0, 0, 12);
			link.Font = new Font(SystemFonts.DefaultFont.FontFamily, 12f);
			link.LinkClicked += delegate
			{
				if (url != "welcome:open")
					page.Navigate(url);
				else
					using (OpenFileDialog chooser = new OpenFileDialog())
						if (chooser.ShowDialog(page) == DialogResult.OK)
							page.Navigate(url + "?" + chooser.FileName);
			};
			page.Controls.Add(link);
		}

		/// <summary>Follows a link of the page to the address.</summary>
		public static void Navigate(WebView* view, string url)
		{
			Page(view).Navigate(url);
		}
	}
}
