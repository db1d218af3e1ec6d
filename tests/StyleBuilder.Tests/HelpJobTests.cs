/*
 * Tests that the help menu items, the about box's links and the update check open the right
 * addresses. UIManager's browser is set to a shell script that logs each address it gets. Each
 * test opens the main window through Harness, clicks menu items, answers the dialogs they open,
 * then reads the log back sorted.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using StyleMaker;
using style_maker;
using Xunit;
using static StyleBuilder.Tests.Harness;

namespace StyleBuilder.Tests
{
	public class HelpJobTests : IDisposable
	{
		/// <summary>
		/// TempFile deletes any old log, so each test instance starts with none.
		/// </summary>
		private readonly string m_opened = TempFile("opened.txt");

		public HelpJobTests()
		{
			// a browser that writes down what it is asked to open
			string browser = TempFile("browser.sh");
			// Each run appends its first argument as one line, so the line count equals the pages
			// opened.
			File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" >> " + m_opened + "\n");
			// Waiting for chmod makes the script executable before any click starts it.
			Process.Start("chmod", "+x " + browser).WaitForExit();
			UIManager.Browser = browser;
			UIManager.HelpUrl = "http://localhost/help/";
		}

		public void Dispose()
		{
			UIManager.Browser = "";
		}

		// the pages opened, in order of name (the browsers run side by side)
		private string Opened(int count)
		{
			// Polls at most 50 times at 100 ms, about five seconds, before reading whatever is
			// there.
			for (int i = 0; i < 50 && (!File.Exists(m_opened) || File.ReadAllLines(m_opened).Length < count); i++)
				System.Threading.Thread.Sleep(100);
			return string.Join(" ", File.ReadAllLines(m_opened).OrderBy(l => l));
		}

		[Fact]
		public void HelpCentreAndFeedbackOpenTheirPages()
		{
			using (StyleMakerForm form = Open())
			{
				Click(form, "menuItemHelpCenter");
				Click(form, "menuItemFeedback");
				// Sorted, so feedback comes first even though the help centre was clicked first.
				Assert.Equal("http://localhost/help/feedback.html http://localhost/help/help_center.html", Opened(2));
			}
		}

		[Fact]
		public void AboutBoxLinksOpenTheirPages()
		{
			using (StyleMakerForm form = Open())
			{
				var seen = Click(form, "menuItemAbout", f =>
				{
					// Calls the dialog's handler for each link directly, then closes the box.
					foreach (string link in new[] { "eulaLinkLabel", "helpCenterLinkLabel", "infoLinkLabel" })
						Call(f, "LinkLabelClick", Field<LinkLabel>(f, link), null);
					f.DialogResult = DialogResult.OK;
				});
				Assert.Equal(new[] { "AboutForm" }, seen);
				Assert.Equal("http://localhost/help/eula.html http://localhost/help/help_center.html http://localhost/help/info.html", Opened(3));
			}
		}

		[Fact]
		public void CheckForUpdateOffersTheNewerVersionOrSaysUpToDate()
		{
			using (StyleMakerForm form = Open())
			{
				string version = TempFile("version.txt");
				UIManager.UpdateUrl = new Uri(version).AbsoluteUri;
				// 0.1 must not count as newer, so the up-to-date box appears; 99.0 below must.
				File.WriteAllText(version, "0.1");
				Assert.Equal(new[] { "UpdateCurrent" }, Click(form, "menuItemWebUpdate", Press(DialogResult.OK)));

				File.WriteAllText(version, "99.0");
				Assert.Equal(new[] { "UpdateNotification" }, Click(form, "menuItemWebUpdate", Press(DialogResult.Cancel)));
				Assert.False(form.IsDisposed);

				// no answer from the address: no update
				UIManager.UpdateUrl = new Uri(TempFile("missing.txt")).AbsoluteUri;
				// TempFile deleted missing.txt, so this URI points at nothing.
				Assert.Equal(new[] { "UpdateCurrent" }, Click(form, "menuItemWebUpdate", Press(DialogResult.OK)));
			}
		}
	}
}
