/*
 * Tests the preferences dialog as the main window's command opens it, one pane per test. Each test
 * opens AppPreferencesForm at a pane, changes its controls, and closes it with its close button.
 * Most tests then call Restart, which writes a different value over one setting and reloads the
 * preferences file, so the check after it passes only if the dialog's change reached the file. The
 * tests share static state: Preferences, AppFoldersMgr and Module1.Scales. Each instance therefore
 * points Preferences.s_file at a new temporary file and clears the shortcuts first.
 */
using System;
using System.ComponentModel;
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
	/// The preferences dialog as the main window's menu opens it: each pane's settings are kept on
	/// close and come back from the preferences file.
	/// </summary>
	public class PreferencesTests : IDisposable
	{
		/// <summary>
		/// Not shown unless a test calls Show.
		/// </summary>
		readonly MainForm m_mainForm = new MainForm();

		public PreferencesTests()
		{
			// A Guid in the name gives each test a preferences file of its own, which Dispose
			// deletes, so saved values never reach another test.
			Preferences.s_file = Path.Combine(Path.GetTempPath(), "layout-prefs-" + Guid.NewGuid() + ".xml");
			// The shortcut table is static, so a shortcut set by an earlier test in the same
			// process would otherwise still be there.
			Preferences.Shortcuts.Clear();
		}

		public void Dispose()
		{
			m_mainForm.Dispose();
			// File.Delete does not throw when the file is missing, so tests that never save need
			// no special case.
			File.Delete(Preferences.s_file);
		}

		/// <summary>Edit > Layout Preferences, opening at the pane.</summary>
		AppPreferencesForm Open(int pane)
		{
			// The static index chooses the pane the dialog opens at, so it must be set before the
			// menu item is clicked.
			AppPreferencesForm.lastPrefsPaneIndex = pane;
			m_mainForm.GetCommandItems()[ToolKey.kEditLayoutPreferences].PerformClick();
			// Single fails the test unless exactly one undisposed preferences dialog is owned by
			// the main window.
			return m_mainForm.OwnedForms.OfType<AppPreferencesForm>().Single(f => !f.IsDisposed);
		}

		/// <summary>
		/// The search includes child controls, because pane controls sit inside nested panels;
		/// Single requires the name to occur exactly once.
		/// </summary>
		static T Find<T>(Control root, string name) where T : Control
		{
			return (T)root.Controls.Find(name, true).Single();
		}

		static void Close(AppPreferencesForm form)
		{
			Find<Button>(form, "closeBtn").PerformClick();
			// The close button must dispose the dialog and not just hide it, so the next Open
			// finds a new one.
			Assert.True(form.IsDisposed);
		}

		/// <summary>The program starts again: the preferences are read back from their file.</summary>
		static void Restart(int key, object other)
		{
			// The value written here differs from what the test expects. For example, the backup
			// test writes 600, then expects 150 back from the file.
			Preferences.setPreference(key, other);
			Preferences.Load();
		}

		static void PressKeys(Control control, Keys keys)
		{
			// OnKeyDown is protected, so it is reached through Harness.Call's non-public lookup.
			Call(control, "OnKeyDown", new KeyEventArgs(keys));
		}

		[Fact]
		public void PresentationModeIsKeptAndTheDialogReopensAtTheLastPane()
		{
			AppPreferencesForm form = Open(AppPreferencesForm.kPresentationPrefsPaneIndex);
			Assert.True(Find<Panel>(form, "presentationPrefsContentPanel").Visible);
			Assert.False(Find<Panel>(form, "applicationPrefsContentPanel").Visible);
			Find<RadioButton>(form, "modeSecondaryRadio").Checked = true;
			Close(form);

			// The mode is forced to 0 before reloading, so the secondary radio can only come back
			// checked from the saved file.
			Restart(PreferenceConstants.PresentationModeInt, 0);
			// The pane index is left unset here, so the dialog must reopen at the last pane it
			// showed.
			m_mainForm.RunCommand(ToolKey.kEditLayoutPreferences);
			form = m_mainForm.OwnedForms.OfType<AppPreferencesForm>().Single(f => !f.IsDisposed);
			Assert.True(Find<Panel>(form, "presentationPrefsContentPanel").Visible);
			Assert.True(Find<RadioButton>(form, "modeSecondaryRadio").Checked);
			Close(form);
		}

		[Fact]
		public void ApplicationsPaneChoosesTheTextEditor()
		{
			string editor = Path.Combine(Path.GetTempPath(), "editor-" + Guid.NewGuid());
			File.WriteAllText(editor, "");
			AppPreferencesForm form = Open(AppPreferencesForm.kAppsPrefsPaneIndex);
			// This must come before the click: the file dialog is modal and blocks PerformClick.
			// The timer answers it from inside the dialog's own message loop.
			PickFile(editor);
			Find<Button>(form, "textButton").PerformClick();
			Assert.Equal(editor, Find<Label>(form, "text_editor_filename").Text);
			Close(form);
			// The editor file is deleted before the restart, yet its path is still expected back,
			// so only the stored text is checked.
			File.Delete(editor);

			Restart(PreferenceConstants.TextEditorString, "");
			Assert.Equal(editor, Preferences.getPreferenceString(PreferenceConstants.TextEditorString));
		}

		[Fact]
		public void BackupPaneKeepsBackupAndAutoSaveInterval()
		{
			// Starting from true makes clearing the box a real change.
			Preferences.setPreference(PreferenceConstants.BackupBeforeSaveBool, true);
			AppPreferencesForm form = Open(AppPreferencesForm.kBackupPrefsPaneIndex);
			Find<CheckBox>(form, "backupCB").Checked = false;
			// ToString uses the current culture's decimal separator, matching how the box reads
			// numbers. 2.5 typed here is expected back as 150.
			Find<TextBox>(form, "periodEdt").Text = (2.5).ToString();
			Close(form);

			Restart(PreferenceConstants.AutorecoverOnOpenTimerInterval, 600);
			Assert.False(Preferences.getPreferenceBoolean(PreferenceConstants.BackupBeforeSaveBool));
			Assert.Equal(150, Preferences.getPreferenceInt(PreferenceConstants.AutorecoverOnOpenTimerInterval));
		}

		/// <summary>Leaving the period box is refused while it is no number or under a second.</summary>
		[Fact]
		public void AutoSaveIntervalMustBeAtLeastASecond()
		{
			AppPreferencesForm form = Open(AppPreferencesForm.kBackupPrefsPaneIndex);
			TextBox period = Find<TextBox>(form, "periodEdt");
			// Cancel set by validation means leaving the box is refused: "ten" and 0.001 are
			// refused, 1.5 is accepted.
			Assert.Equal(new[] { true, true, false }, new[] { "ten", (0.001).ToString(), (1.5).ToString() }.Select(text =>
			{
				period.Text = text;
				CancelEventArgs leave = new CancelEventArgs();
				Call(period, "OnValidating", leave);
				return leave.Cancel;
			}));
			Close(form);
		}

		[Fact]
		public void FoldersPaneRemovesATemplateFolder()
		{
			// Resetting to the defaults gives a known first folder. The added folder becomes index
			// 1, the one selected and removed below.
			Module1.RestoreDefaultTemplateFolders(default(AppFoldersMgr));
			string folder = AppFoldersMgr.TemplateFolders[0];
			AppFoldersMgr.TemplateFolders.Add("/tmp/more templates");
			AppPreferencesForm form = Open(AppPreferencesForm.kFoldersPrefsPaneIndex);
			ListBox list = Find<ListBox>(form, "templateFoldersLB");
			list.SelectedIndex = 1;
			Find<Button>(form, "removeTemplateFolderBtn").PerformClick();
			Assert.Equal(new[] { folder }, list.Items.Cast<string>());
			Close(form);

			// The folder is added again before reloading, so only reading the saved list can bring
			// it back to one entry.
			AppFoldersMgr.TemplateFolders.Add("/tmp/more templates");
			Preferences.Load();
			Assert.Equal(new[] { folder }, AppFoldersMgr.TemplateFolders);
		}

		[Fact]
		public void RestoreDefaultsLeavesOnlyTheDefaultFolder()
		{
			Module1.RestoreDefaultScrapbookFolders(default(AppFoldersMgr));
			string folder = AppFoldersMgr.ScrapbookFolders[0];
			// The extra folder goes first, so the default is not at the top when Restore is
			// pressed.
			AppFoldersMgr.ScrapbookFolders.Insert(0, "/tmp/scraps");
			AppPreferencesForm form = Open(AppPreferencesForm.kFoldersPrefsPaneIndex);
			// Restore changes AppFoldersMgr at once, before the dialog is closed, as the next two
			// checks show.
			Find<Button>(form, "restoreScrapbookBtn").PerformClick();
			Assert.Equal(new[] { folder }, Find<ListBox>(form, "scrapbooksFoldersLB").Items.Cast<string>());
			Assert.Equal(new[] { folder }, AppFoldersMgr.ScrapbookFolders);
			Close(form);
		}

		[Fact]
		public void GeneralPaneKeepsUpdatesModelsScrollSpeedAndResetsAColour()
		{
			// A non-default colour gives the reset button something to change.
			Preferences.setPreference(PreferenceConstants.SharedColorInt, unchecked((int)0xFF123456));
			AppPreferencesForm form = Open(AppPreferencesForm.kGeneralPrefsPaneIndex);
			Panel pane = Find<Panel>(form, "generalPrefsPanel");
			// The second ColorPanel among the general pane's direct controls.
			ColorPanel shared = pane.Controls.OfType<ColorPanel>().ElementAt(1);
			Assert.Equal(unchecked((int)0xFF123456), shared.ForeColor.ToArgb());
			Find<CheckBox>(form, "auto_update_").Checked = false;
			Find<CheckBox>(form, "edit_skp_models_").Checked = true;
			Find<TrackBar>(form, "scroll_slider").Value = 40;
			Find<Button>(form, "resetSharedColorButton").PerformClick();
			Assert.Equal(Preferences.getDefault(PreferenceConstants.SharedColorInt), shared.ForeColor.ToArgb());
			Close(form);

			// Zero is written over the colour, so the default can only come back from the file.
			Restart(PreferenceConstants.SharedColorInt, 0);
			Assert.False(Module1.GetAutoCheckForUpdates());
			Assert.True(Preferences.getPreferenceBoolean(PreferenceConstants.EditSkpModelsBool));
			Assert.Equal(3.0f, Preferences.getPreferenceFloat(PreferenceConstants.PanSpeedFloat));
			Assert.Equal(Preferences.getDefault(PreferenceConstants.SharedColorInt), Preferences.getPreferenceInt(PreferenceConstants.SharedColorInt));
		}

		[Fact]
		public void ScalesPaneAddsAndDeletesAScale()
		{
			AppPreferencesForm form = Open(AppPreferencesForm.kScalesPaneIndex);
			Find<TextBox>(form, "paperValueTextBox").Text = "1";
			Find<ComboBox>(form, "paperUnitComboBox").SelectedIndex = 0;
			Find<TextBox>(form, "modelValueTextBox").Text = "10";
			Find<ComboBox>(form, "modelUnitComboBox").SelectedIndex = 1;
			// The text is built from both values and both units: 1 in unit 0 and 10 in unit 1 give
			// 1" = 10'.
			Assert.Equal("1\" = 10'", Find<TextBox>(form, "scaleTextBox").Text);
			Find<Button>(form, "addBtn").PerformClick();
			ListBox scales = Find<ListBox>(form, "scalesListBox");
			Assert.Contains("1\" = 10'", scales.Items.Cast<string>());
			Find<CheckBox>(form, "showAllScalesCheckBox").Checked = true;
			Close(form);

			Restart(PreferenceConstants.ShowAllScalesBool, false);
			// After the reload, the added scale comes back into Module1.Scales.
			Assert.Contains("1\" = 10'", Module1.Scales);
			Assert.True(Preferences.getPreferenceBoolean(PreferenceConstants.ShowAllScalesBool));

			form = Open(AppPreferencesForm.kScalesPaneIndex);
			scales = Find<ListBox>(form, "scalesListBox");
			scales.SelectedItem = "1\" = 10'";
			Find<Button>(form, "deleteBtn").PerformClick();
			Assert.DoesNotContain("1\" = 10'", scales.Items.Cast<string>());
			// Delete removes the scale from Module1.Scales immediately, not only from the list
			// box.
			Assert.DoesNotContain("1\" = 10'", Module1.Scales);
			Close(form);
		}

		[Fact]
		public void ScaleTextIsARatioInOneUnitAndEmptyWithoutAValue()
		{
			AppPreferencesForm form = Open(AppPreferencesForm.kScalesPaneIndex);
			Find<ComboBox>(form, "paperUnitComboBox").SelectedIndex = 1;
			Find<ComboBox>(form, "modelUnitComboBox").SelectedIndex = 2;
			Find<TextBox>(form, "paperValueTextBox").Text = "1";
			Find<TextBox>(form, "modelValueTextBox").Text = "50";
			// Paper unit 1 with model unit 2 gives a ratio, 1:50, instead of the inch and foot
			// form.
			Assert.Equal("1:50", Find<TextBox>(form, "scaleTextBox").Text);
			Find<TextBox>(form, "modelValueTextBox").Text = "-5";
			// A negative model value leaves the scale text empty.
			Assert.Equal("", Find<TextBox>(form, "scaleTextBox").Text);
			Close(form);
		}

		/// <summary>The shortcut runs its command at once, and again after a restart.</summary>
		[Fact]
		public void ShortcutsPaneGivesAFilteredCommandAShortcut()
		{
			m_mainForm.Show();
			Application.DoEvents();
			AppPreferencesForm form = Open(AppPreferencesForm.kShortcutsPaneIndex);
			// The filter "PREF" leaves only the preferences command in the list.
			Find<TextBox>(form, "filterTB").Text = "PREF";
			ListView commands = Find<ListView>(form, "menuItemsView");
			Assert.Equal(new[] { "Edit > Layout Preferences" }, commands.Items.Cast<ListViewItem>().Select(i => i.Text));
			commands.Items[0].Selected = true;
			PressKeys(Find<TextBox>(form, "shortcutTB"), Keys.Control | Keys.Shift | Keys.P);
			Find<Button>(form, "addShortcutB").PerformClick();
			Assert.Equal("Ctrl+Shift+P", commands.Items[0].SubItems[1].Text);
			Close(form);
			// 0x100 is the Windows key-down message, paired with the keys of the new shortcut.
			object[] key = { Message.Create(m_mainForm.Handle, 0x100, (IntPtr)Keys.P, IntPtr.Zero), Keys.Control | Keys.Shift | Keys.P };
			// The shortcut opens the preferences dialog again; the next line's Single proves it
			// opened and closes it.
			Call(m_mainForm, "ProcessCmdKey", key);
			Close(m_mainForm.OwnedForms.OfType<AppPreferencesForm>().Single(f => !f.IsDisposed));

			// An empty table is written before the reload, so the new main form can only get
			// Ctrl+Shift+P from the saved file.
			Restart(PreferenceConstants.ShortcutsTable, new System.Collections.Hashtable());
			using (MainForm restarted = new MainForm())
				Assert.Equal(Shortcut.CtrlShiftP, restarted.GetCommandItems()[ToolKey.kEditLayoutPreferences].Shortcut);
		}

		[Fact]
		public void AShortcutMovesFromTheCommandThatHadItAndOnlyMenuKeysAreTaken()
		{
			// Edit > Find holds Ctrl+F first, so giving it to Text > Find shows the shortcut
			// moving.
			m_mainForm.GetCommandItems()[ToolKey.kEditFind].Shortcut = Shortcut.CtrlF;
			AppPreferencesForm form = Open(AppPreferencesForm.kShortcutsPaneIndex);
			ListView commands = Find<ListView>(form, "menuItemsView");
			TextBox keys = Find<TextBox>(form, "shortcutTB");
			Button add = Find<Button>(form, "addShortcutB");
			commands.Items.Cast<ListViewItem>().Single(i => i.Text == "Text > Find").Selected = true;
			// Alt+Q is not a key the menu shortcuts accept, so Add stays disabled.
			PressKeys(keys, Keys.Alt | Keys.Q);
			Assert.False(add.Enabled);
			PressKeys(keys, Keys.Control | Keys.F);
			add.PerformClick();
			Assert.Equal(Shortcut.None, m_mainForm.GetCommandItems()[ToolKey.kEditFind].Shortcut);
			Assert.Equal(Shortcut.CtrlF, m_mainForm.GetCommandItems()[ToolKey.kTextFind].Shortcut);
			// The row of the command that lost the shortcut shows an empty shortcut column.
			Assert.Equal("", commands.Items.Cast<ListViewItem>().Single(i => i.Text == "Edit > Find").SubItems[1].Text);
			Close(form);
		}
	}
}
