/*
 * Tests that drive the main window's commands and check what the prompts, the welcome dialog, the
 * page context menu, the toolbar tray menu and colour dragging leave behind. xUnit builds a new
 * instance for each test, so every test gets its own shown MainForm and its own temporary folder,
 * and Dispose removes both. Prompts are answered by handlers passed to WhenShown before the
 * command that raises them runs. Static state on Module1 is put back in a finally block so it does
 * not carry into later tests.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using dorviza.colorui;
using layout;
using Xunit;
using static LayoutApp.Tests.Harness;

namespace LayoutApp.Tests
{
	/// <summary>
	/// The prompts and the welcome dialog from the commands that show them, and the plumbing they run
	/// through.
	/// </summary>
	public unsafe class PromptsTests : IDisposable
	{
		readonly MainForm m_mainForm = new MainForm();
		/// <summary>
		/// The folder gets a random name under the temp path and is created when the field is
		/// initialised; Dispose deletes it recursively, including every file written by NewFile.
		/// </summary>
		readonly string m_dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

		public PromptsTests()
		{
			// RevertAsksNothingForADocumentNeverSaved reads the active document form without
			// opening anything, so it relies on the shown window already having one.
			m_mainForm.Show();
		}

		public void Dispose()
		{
			m_mainForm.Dispose();
			Directory.Delete(m_dir, true);
		}

		/// <summary>
		/// Find searches all nested controls. Indexing [0] throws if no control has that name, and
		/// the cast throws if the control found is not a Button.
		/// </summary>
		static void Click(Form form, string button)
		{
			((Button)form.Controls.Find(button, true)[0]).PerformClick();
		}

		/// <summary>
		/// Writes a one-line layout file into the test folder, overwriting any file already there,
		/// and returns its full path.
		/// </summary>
		string NewFile(string name)
		{
			string path = Path.Combine(m_dir, name);
			File.WriteAllText(path, "page Saved\n");
			return path;
		}

		[Fact]
		public void RevertToSavedReopensTheFileOnlyWhenRevertIsChosen()
		{
			string path = NewFile("plan.layout");
			m_mainForm.OpenFile(path, null, 0);
			DocForm edited = m_mainForm.GetActiveDocForm();
			// Marking the model modified gives the revert changes to throw away.
			ActiveModel(m_mainForm).Modified = true;

			// Cancel leaves the same DocForm active. The second run goes through RunCommand rather
			// than the menu item, so both ways into the command are exercised.
			WhenShown<PromptRevertForm>(f => true, f => Click(f, "cancelBtn"));
			m_mainForm.GetCommandItems()[ToolKey.kFileRevertToSaved].PerformClick();
			Assert.Same(edited, m_mainForm.GetActiveDocForm());

			WhenShown<PromptRevertForm>(f => true, f => Click(f, "revertBtn"));
			m_mainForm.RunCommand(ToolKey.kFileRevertToSaved);
			// After Revert is chosen, the old form is disposed and the reopened model has the same
			// path and no modification.
			Assert.True(edited.IsDisposed);
			Assert.Equal(path, ActiveModel(m_mainForm).Path);
			Assert.False(ActiveModel(m_mainForm).Modified);
		}

		[Fact]
		public void RevertAsksNothingForADocumentNeverSaved()
		{
			// A document that has never been saved has no path, so no revert prompt appears and
			// the same form stays active.
			DocForm untitled = m_mainForm.GetActiveDocForm();
			m_mainForm.RunCommand(ToolKey.kFileRevertToSaved);
			Assert.Empty(Application.OpenForms.OfType<PromptRevertForm>());
			Assert.Same(untitled, m_mainForm.GetActiveDocForm());
		}

		[Fact]
		public void CheckForUpdateAsksAndUpgradeOrSnoozeIsKept()
		{
			// Sets the version for the update check to offer. The first handler records the label
			// text and accepts, which must set UpgradeVersion; the second cancels, which must set
			// SnoozedVersion.
			Module1.OfferedVersion = new Version(99, 0);
			try
			{
				string message = null;
				WhenShown<UpdateNotification>(f => true, f => { message = f.Controls.Find("messageLabel", true)[0].Text; f.AcceptButton.PerformClick(); });
				m_mainForm.RunCommand(ToolKey.kHelpCheckWebForUpdate);
				Assert.StartsWith("Version 99.0 is available.", message);
				Assert.Equal(new Version(99, 0), Module1.UpgradeVersion);

				WhenShown<UpdateNotification>(f => true, f => f.CancelButton.PerformClick());
				m_mainForm.RunCommand(ToolKey.kHelpCheckWebForUpdate);
				Assert.Equal(new Version(99, 0), Module1.SnoozedVersion);
			}
			finally
			{
				// The chained assignment sets all three versions to null.
				Module1.OfferedVersion = Module1.UpgradeVersion = Module1.SnoozedVersion = null;
			}
		}

		[Fact]
		public void WelcomeDialogOpensThePickedFileOrKeepsTheChosenAction()
		{
			string path = NewFile("picked.layout");
			// Navigating the dialog's web view to "welcome:open?" followed by the path must make
			// the picked file the active model.
			WhenShown<PUWelcomeDialog>(f => true, f => dorviza.webengine.WebViewHost.Navigate(f.WebView(), "welcome:open?" + path));
			m_mainForm.GetCommandItems()[ToolKey.kHelpWelcomeDialog].PerformClick();
			Assert.Equal(path, ActiveModel(m_mainForm).Path);

			PUWelcomeDialog dialog = null;
			// The dialog is captured so its result can be read after it closes. Choosing the
			// template shows OpenTemplateForm, which is closed unused, so the active model still
			// has the picked path.
			WhenShown<PUWelcomeDialog>(f => true, f => { dialog = f; dorviza.webengine.WebViewHost.Navigate(f.WebView(), "welcome:template"); });
			WhenShown<OpenTemplateForm>(f => true, f => f.Close());
			m_mainForm.RunCommand(ToolKey.kHelpWelcomeDialog);
			Assert.Equal(Rensario.eWelcomeResult.NewFromTemplate, dialog.GetResultingAction());
			Assert.Equal(path, ActiveModel(m_mainForm).Path);

			// This handler does not reassign dialog. The check for None below and the disposed
			// check after DestroyWelcomeWindow therefore pass only if all three runs use one kept
			// welcome window. The minimum size must be at least 660 by 440.
			WhenShown<PUWelcomeDialog>(f => true, f => f.Close());
			m_mainForm.RunCommand(ToolKey.kHelpWelcomeDialog);
			Assert.Equal(Rensario.eWelcomeResult.None, dialog.GetResultingAction());
			Assert.True(dialog.MinimumSize.Width >= 660 && dialog.MinimumSize.Height >= 440);
			MainForm.DestroyWelcomeWindow();
			Assert.True(dialog.IsDisposed);
		}

		[Fact]
		public void WelcomeAtStartMakesNoSecondNewDocument()
		{
			// With "welcome:new" chosen at start-up, the number of MDI children must stay the
			// same.
			int windows = m_mainForm.MdiChildren.Length;
			WhenShown<PUWelcomeDialog>(f => true, f => dorviza.webengine.WebViewHost.Navigate(f.WebView(), "welcome:new"));
			m_mainForm.ShowStartDialogs();
			Assert.Equal(windows, m_mainForm.MdiChildren.Length);
			MainForm.DestroyWelcomeWindow();
		}

		[Fact]
		public void PageContextMenuRunsItsCommandsAndShowsTheirState()
		{
			DocForm docForm = m_mainForm.GetActiveDocForm();
			ContextMenu menu = docForm.GetPageHost().ContextMenu;
			// Looks up an item by its exact text; Single throws if there is no match or more than
			// one.
			Func<string, MenuItem> item = text => menu.MenuItems.Cast<MenuItem>().Single(i => i.Text == text);
			// OnPopup is invoked by name so the items refresh their Enabled and Checked state, as
			// they would when the menu opens.
			Call(menu, "OnPopup", EventArgs.Empty);
			Assert.False(item("Revert To Saved").Enabled);
			Assert.False(item("Group Edit Hide Rest Of Document").Checked);

			// A path to a file that exists enables Revert To Saved, and turning dimming on checks
			// Group Edit Hide Rest Of Document.
			ActiveModel(m_mainForm).Path = NewFile("saved.layout");
			docForm.GetDocument()->GetPageInfo()->SetDimEnabled(true);
			Call(menu, "OnPopup", EventArgs.Empty);
			Assert.True(item("Revert To Saved").Enabled);
			Assert.True(item("Group Edit Hide Rest Of Document").Checked);
			item("Full Screen").PerformClick();
			// Exactly one FullScreenForm must have opened; it is closed here so it does not
			// outlast the test.
			Application.OpenForms.OfType<FullScreenForm>().Single().Close();
		}

		/// <summary>
		/// The toolbar's Default Inspector Tray popup gets the draw filter's border while the tray
		/// shows, and its tools show and hide the inspectors.
		/// </summary>
		[Fact]
		public void ToolbarMarksTheShownDefaultTrayAndTogglesInspectors()
		{
			ToolStripDropDownButton window = (ToolStripDropDownButton)m_mainForm.Controls.OfType<ToolStrip>().Single().Items[0];
			ToolStripMenuItem tray = (ToolStripMenuItem)window.DropDownItems[0];
			// Draws the opened drop-down into a bitmap and samples one pixel on the tray item's
			// left edge at its vertical middle. For example, with Top 2 and Height 22 the sample
			// is taken at y 13. A pixel in ControlText colour counts as the border.
			Func<bool> bordered = delegate
			{
				window.ShowDropDown();
				using (Bitmap shot = new Bitmap(window.DropDown.Width, window.DropDown.Height))
				{
					window.DropDown.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
					window.HideDropDown();
					return shot.GetPixel(tray.Bounds.Left, tray.Bounds.Top + tray.Height / 2).ToArgb() == SystemColors.ControlText.ToArgb();
				}
			};
			// The Colors inspector starts out in some tray, and clicking its tool removes it from
			// every tray.
			Assert.NotNull(m_mainForm.GetInspectorAnyTray("colors"));
			tray.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Colors").PerformClick();
			Assert.Null(m_mainForm.GetInspectorAnyTray("colors"));

			// The tray starts out bordered, and running the command removes the border.
			Assert.True(bordered());
			m_mainForm.RunCommand(ToolKey.kWindowDefaultInspectorTray);
			Assert.False(bordered());
		}

		[Fact]
		public void ColorDraggedOntoAColorPanelBecomesItsColor()
		{
			using (ColorForm form = new ColorForm())
			{
				ColorPanel panel = (ColorPanel)form.Controls.Find("colorPanel", true)[0];
				// The enter event allows Copy with the effect at None, so the Copy effect
				// afterwards must have been set by OnDragEnter. Colours are compared as ARGB
				// because Color equality also compares whether a colour is named.
				DragEventArgs over = new DragEventArgs(new ColorDrag(this, Color.Teal), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
				Call(panel, "OnDragEnter", over);
				Assert.Equal(DragDropEffects.Copy, over.Effect);
				Call(panel, "OnDragDrop", new DragEventArgs(new ColorDrag(this, Color.Teal), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
				Assert.Equal(Color.Teal.ToArgb(), panel.ForeColor.ToArgb());
			}
		}
	}
}
