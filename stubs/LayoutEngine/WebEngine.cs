// Stand-in for the web engine that shows the app's HTML pages (a browser engine is not rebuilt):
// a web view is a label in its host control, placed where the app puts the view, that shows the
// page's text without its markup.
// Also the engine's instructor page: the help page of the current tool, from the Instructor
// folder beside the program (the stand-in has no tools but the select tool).
using System;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using dorviza.webengine;

namespace layout
{
	public static unsafe class WebEngineModule
	{
		/// <summary>A web view in the host control, showing the page at the path.</summary>
		public static WebView* webgine_create_module(Control host, string path)
		{
			string html = File.Exists(path) ? File.ReadAllText(path) : "";
			string text = Regex.Replace(html, @"<(head|script|style)\b.*?</\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
			text = Regex.Replace(text, @"\s+", " ");
			text = Regex.Replace(text, @"<(br|/p|/h\d|/li|/div)\b[^>]*>\s*", "\n", RegexOptions.IgnoreCase);
			Label label = new Label();
			label.Padding = new Padding(4);
			label.BackColor = System.Drawing.SystemColors.Window;
			label.Text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]+>", "")).Trim();
			label.Bounds = host.ClientRectangle;
			host.Controls.Add(label);
			WebView* view = (WebView*)Marshal.AllocHGlobal(sizeof(WebView));
			*view = default(WebView);
			view->control_ = GCHandle.ToIntPtr(GCHandle.Alloc(label));
			return view;
		}

		public static void webgine_destroy_module(WebView* view)
		{
			if (view == null)
				return;
			GCHandle handle = GCHandle.FromIntPtr(view->control_);
			((Control)handle.Target).Dispose();
			handle.Free();
			Marshal.FreeHGlobal((IntPtr)view);
		}

		public static void webgine_OnWindowSizeChanged(WebView* view, int x, int y, int width, int height)
		{
			WebView.WebViewSetLocation(view, x, y, width, height);
		}
	}
}

namespace dorviza.webengine
{
	public unsafe struct WebView
	{
		public int x, y, width, height;
		internal IntPtr control_;

		public static void WebViewSetLocation(WebView* view, int x, int y, int width, int height)
		{
			view->x = x; view->y = y; view->width = width; view->height = height;
			if (view->control_ != IntPtr.Zero)
				((Control)GCHandle.FromIntPtr(view->control_).Target).SetBounds(x, y, width, height);
		}
	}
}

internal static unsafe partial class Module1
{
	/// <summary>The help page of the current tool.</summary>
	internal static string GetInstructorPage()
	{
		return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Instructor", layout.ToolKey.kToolsSelect + ".html");
	}
}
