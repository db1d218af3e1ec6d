using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Dorviza.InspectorManagement;

namespace layout
{
	/// <summary>
	/// The main window: the menu bar of the program's commands (ToolKey), the document windows,
	/// the inspector trays and the modeless dialogs.
	/// </summary>
	public unsafe partial class MainForm : Form
	{
		/// <summary>The welcome window, while one exists.</summary>
		private static PUWelcomeDialog s_welcomeDialog;

		private AppPreferencesForm m_appPreferencesForm;
		private FindTextForm m_findTextForm;
		private InspectorFactory m_inspectorFactory;
		private InspectorManager m_inspectorManager;
		private Dictionary<string, MenuItem> m_commandItems = new Dictionary<string, MenuItem>();

		public MainForm()
		{
			Text = "Layout";
			Size = new Size(900, 650);
			IsMdiContainer = true;
			Menu = BuildMainMenu();
			m_inspectorFactory = CreateInspectorFactory();
			m_inspectorManager = new InspectorManager(m_inspectorFactory);
			InitInspectors();
			BuildToolbar();
			MdiChildActivate += MainForm_MdiChildActivate;
			if (!OpenDefaultTemplate())
				OpenDocument(new DocumentModel());
		}

		/// <summary>
		/// One top-level menu per capitalised key of MenuKeys, holding the command keys that follow
		/// it; each item runs its key through RunCommand.
		/// </summary>
		private MainMenu BuildMainMenu()
		{
			MainMenu menu = new MainMenu();
			MenuItem top = null;
			foreach (string key in MenuKeys)
			{
				if (char.IsUpper(key[0]))
				{
					top = menu.MenuItems.Add(key);
					continue;
				}
				MenuItem item = new MenuItem(Regex.Replace(key.Substring(top.Text.Length), "(?<=[a-z])(?=[A-Z])", " "));
				item.Tag = key;
				item.Shortcut = (Shortcut)(Preferences.Shortcuts[key] ?? Shortcut.None);
				item.Click += delegate { RunCommand(key); };
				top.MenuItems.Add(item);
				m_commandItems.Add(key, item);
			}
			return menu;
		}

		/// <summary>The menu items of the commands, by key.</summary>
		public Dictionary<string, MenuItem> GetCommandItems()
		{
			return m_commandItems;
		}

		/// <summary>Opens a window on the document.</summary>
		private DocForm OpenDocument(DocumentModel model)
		{
			DocForm docForm = new DocForm(Document.New(model));
			docForm.MdiParent = this;
			AddPageContextMenu(docForm);
			// Filled, not maximized: Mono's menu bar over a maximized child is a copy that misses later changes.
			docForm.FormBorderStyle = FormBorderStyle.None;
			docForm.Dock = DockStyle.Fill;
			docForm.Show();
			return docForm;
		}

		private void MainForm_MdiChildActivate(object sender, EventArgs e)
		{
			Module1.SetActiveViewController(GetPageViewController());
			if (m_findTextForm != null)
				m_findTextForm.UpdateDocument(GetActiveDocForm() == null ? null : GetActiveDocForm().GetDocument());
		}

		public DocForm GetActiveDocForm()
		{
			return ActiveMdiChild as DocForm;
		}

		/// <summary>The view controller of the active document window, or null.</summary>
		public PageViewController* GetPageViewController()
		{
			DocForm docForm = GetActiveDocForm();
			return docForm == null ? null : docForm.GetPageViewController();
		}

		/// <summary>
		/// Opens the file in a new document window; false when it does not exist or can't be read
		/// (then a message says why). A file opened as itself becomes the newest recent file; a
		/// template (kOpenFile_Template), a recovered file (kOpenFile_Recovered) or, when the user
		/// agrees, a file that is locked or in use gives an untitled document with its content.
		/// </summary>
		public bool OpenFile(string path, string templatePath, int openMode)
		{
			if (!File.Exists(path))
				return false;
			if (openMode == kOpenFile_Normal && IsLocked(path))
			{
				using (LockedFileForm form = new LockedFileForm())
				{
					form.infoTB.Text = path + Module1.Localize(" is locked or in use elsewhere, so it can't be saved. Open a copy of it?");
					form.picture_box_.Image = SystemIcons.Warning.ToBitmap();
					if (form.ShowDialog(this) != DialogResult.OK)
						return false;
				}
				openMode = kOpenFile_Template;
			}
			Document* doc = Module1.OpenDocumentFile(path);
			if (doc == null)
			{
				MessageBox.Show(this, path + Module1.Localize(" can't be read as a document."), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			DocumentModel model = doc->Model;
			Document.Delete(doc);
			if (openMode == kOpenFile_Normal)
				DocumentFile.AddRecentFile(path);
			else
				model.Path = null;
			DocForm docForm = OpenDocument(model);
			if (openMode == kOpenFile_Recovered)
				docForm.m_recoveredPath = path;
			return true;
		}

		/// <summary>The inspector with the key in any tray, or null.</summary>
		public ucInspector GetInspectorAnyTray(string key)
		{
			return m_inspectorManager.FindInspector(key);
		}

		/// <summary>Shows the preferences dialog at the given pane, or brings it to the front.</summary>
		public void StartAppPreferencesForm(int pane)
		{
			if (m_appPreferencesForm == null || m_appPreferencesForm.IsDisposed)
			{
				m_appPreferencesForm = new AppPreferencesForm(this, pane);
				m_appPreferencesForm.Show(this);
			}
			m_appPreferencesForm.Activate();
		}

		/// <summary>Closes the preferences dialog (its Close button).</summary>
		public void EndAppPreferencesForm()
		{
			if (m_appPreferencesForm != null)
			{
				AppPreferencesForm form = m_appPreferencesForm;
				m_appPreferencesForm = null;
				form.Close();
				// The main window takes the keys again (Mono does not activate the owner itself).
				Activate();
			}
		}

		/// <summary>The find dialog is closing: it is no longer shown.</summary>
		public void EndFindTextForm()
		{
			m_findTextForm = null;
		}

		/// <summary>The tip-of-the-day window is not part of the program: nothing is shown.</summary>
		public void StartTOTDForm()
		{
		}

		public static void DestroyWelcomeWindow()
		{
			if (s_welcomeDialog != null)
			{
				s_welcomeDialog.Dispose();
				s_welcomeDialog = null;
			}
		}
	}
}
