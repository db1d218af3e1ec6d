/*
 * Lists the menu bar's keys and dispatches a menu key to MainForm's handlers. MenuKeys holds each
 * top-level key followed by its commands. RunCommand turns one key into one action. The forms that
 * persist between uses (m_findTextForm, s_welcomeDialog) are passed back into their Start or Run
 * call, and the form that call returns is kept.
 */
using System;
using System.Windows.Forms;

namespace layout
{
	public partial class MainForm
	{
		/// <summary>
		/// The menu bar: each top-level key is followed by the commands of its menu. Only commands
		/// whose screen or handler the program holds are listed; the rest were the engine's.
		/// </summary>
		private static readonly string[] MenuKeys =
		{
			ToolKey.kFile,
			ToolKey.kFileNew,
			ToolKey.kFileNewFromTemplate,
			ToolKey.kFileOpen,
			ToolKey.kFileOpenRecentList,
			ToolKey.kFileMoreRecentFiles,
			ToolKey.kFileSave,
			ToolKey.kFileSaveAs,
			ToolKey.kFileRevertToSaved,
			ToolKey.kFileSaveAsTemplate,
			ToolKey.kFileSaveAsScrapbook,
			ToolKey.kFileDocumentSetup,
			ToolKey.kFileExportImages,
			ToolKey.kFileExportPDF,
			ToolKey.kFilePageSetup,
			ToolKey.kFilePrintPreview,
			ToolKey.kFilePrint,
			ToolKey.kFileExit,
			ToolKey.kEdit,
			ToolKey.kEditFind,
			ToolKey.kEditLayoutPreferences,
			ToolKey.kView,
			ToolKey.kViewFullScreen,
			ToolKey.kViewGroupEditHideRestOfDocument,
			ToolKey.kViewRestoreDefaultLayout,
			ToolKey.kText,
			ToolKey.kTextFind,
			ToolKey.kTextFindInDocument,
			ToolKey.kTextSpacingCustom,
			ToolKey.kTools,
			ToolKey.kToolsLabel,
			ToolKey.kWindow,
			ToolKey.kWindowDefaultInspectorTray,
			ToolKey.kWindowNewInspectorTray,
			ToolKey.kHelp,
			ToolKey.kHelpWelcomeDialog,
			ToolKey.kHelpCheckWebForUpdate,
		};

		/// <summary>
		/// Runs the command of a menu item: one line per key.
		/// </summary>
		public unsafe void RunCommand(string key)
		{
			// Keys are ToolKey constants; a key with no case here does nothing.
			switch (key)
			{
				// Application.Exit lets Application.Run in Main return. Main's finally block then
				// calls Module1.ShutdownApplication.
				case ToolKey.kFileExit: Application.Exit(); break;

				case ToolKey.kEditLayoutPreferences: StartAppPreferencesForm(AppPreferencesForm.lastPrefsPaneIndex); break;

				// All three find commands reuse a single FindTextForm and differ only in their
				// FindContext. The form that Start returns replaces the stored one, so the next
				// find reuses it.
				case ToolKey.kEditFind: m_findTextForm = FindTextForm.Start(this, m_findTextForm, FindContext.kFindInPage); break;
				case ToolKey.kTextFind: m_findTextForm = FindTextForm.Start(this, m_findTextForm, FindContext.kFindInSelection); break;
				case ToolKey.kTextFindInDocument: m_findTextForm = FindTextForm.Start(this, m_findTextForm, FindContext.kFindInDocument); break;

				// Both commands open DocInfoForm and differ only in the pane index.
				case ToolKey.kFileDocumentSetup: DocInfoForm.ShowForDocument(this, DocInfoForm.kUnitsPaneIndex); break;
				case ToolKey.kViewGroupEditHideRestOfDocument: DocInfoForm.ShowForDocument(this, DocInfoForm.kGroupPaneIndex); break;
				// Page-view commands do nothing when GetPageViewController returns null.
				// TextSpacingForm is modal and is disposed by the using block.
				case ToolKey.kTextSpacingCustom: if (GetPageViewController() != null) using (TextSpacingForm form = new TextSpacingForm(GetPageViewController())) form.ShowDialog(this); break;
				// The wrapper is not kept, because its constructor shows the picker and frees the
				// flyout when the picker closes.
				case ToolKey.kToolsLabel: if (GetPageViewController() != null) new LabelFlyoutPickerWrapper(Module1.NewLabelFlyout(GetPageViewController()), this); break;
				// The full-screen form is modeless, with this form as owner, and is not disposed
				// here.
				case ToolKey.kViewFullScreen: if (GetPageViewController() != null) new FullScreenForm(GetPageViewController()).Show(this); break;

				case ToolKey.kFileNew: NewDocument(); break;
				case ToolKey.kFileNewFromTemplate: RunOpenTemplateForm(OpenTemplateForm.kOpenMode_SpecTemplate); break;
				case ToolKey.kFileOpen: OpenFileCommand(); break;
				// Both recent-file keys open the template dialog in its recent-files mode.
				case ToolKey.kFileOpenRecentList: RunOpenTemplateForm(OpenTemplateForm.kOpenMode_MRUFiles); break;
				case ToolKey.kFileMoreRecentFiles: RunOpenTemplateForm(OpenTemplateForm.kOpenMode_MRUFiles); break;
				// With no active document, the null-conditional call skips the save.
				case ToolKey.kFileSave: GetActiveDocForm()?.SaveFile(); break;
				case ToolKey.kFileSaveAs: GetActiveDocForm()?.SaveAsFile(); break;
				case ToolKey.kFileSaveAsTemplate: SaveAsTemplate(); break;
				case ToolKey.kFileSaveAsScrapbook: SaveAsScrapbook(); break;
				case ToolKey.kFileExportImages: ExportImages(); break;
				case ToolKey.kFileExportPDF: ExportPDF(); break;
				case ToolKey.kFilePageSetup: PageSetup(); break;
				case ToolKey.kFilePrintPreview: PrintPreview(); break;
				case ToolKey.kFilePrint: PrintDocument(); break;

				// The tray and layout commands go to m_inspectorManager.
				case ToolKey.kWindowDefaultInspectorTray: ToggleDefaultInspectorTray(); break;
				case ToolKey.kWindowNewInspectorTray: m_inspectorManager.AddTray(); break;
				case ToolKey.kViewRestoreDefaultLayout: m_inspectorManager.RestoreDefaultLayout(); break;

				case ToolKey.kFileRevertToSaved: PromptRevertForm.RevertToSaved(this); break;
				case ToolKey.kHelpWelcomeDialog: s_welcomeDialog = PUWelcomeDialog.Run(this, s_welcomeDialog, false); break;
				case ToolKey.kHelpCheckWebForUpdate: Module1.CheckWebForUpdate(this, false); break;
			}
		}
	}
}
