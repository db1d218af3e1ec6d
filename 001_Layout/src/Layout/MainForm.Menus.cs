using System.Windows.Forms;
using dorviza.ui;
using Infragistics.Win.UltraWinToolbars;

namespace layout
{
	/// <summary>The main window's toolbar and the context menu of a document window's page.</summary>
	public partial class MainForm
	{
		/// <summary>The commands of a page's context menu.</summary>
		private static readonly string[] PageMenuKeys =
		{
			ToolKey.kEditFind,
			ToolKey.kTextSpacingCustom,
			ToolKey.kToolsLabel,
			ToolKey.kViewFullScreen,
			ToolKey.kViewGroupEditHideRestOfDocument,
			ToolKey.kFileDocumentSetup,
			ToolKey.kFileRevertToSaved,
		};

		private UltraToolbarsManager m_toolbarsManager;

		/// <summary>
		/// The toolbar holds the Window menu: its Default Inspector Tray popup lists the inspectors
		/// (a click shows or hides one) and is checked while that tray shows, which the toolbar's
		/// draw filter marks.
		/// </summary>
		private void BuildToolbar()
		{
			PopupMenuTool tray = new PopupMenuTool { Key = ToolKey.kWindowDefaultInspectorTray, Caption = m_commandItems[ToolKey.kWindowDefaultInspectorTray].Text };
			foreach (string key in m_inspectorFactory.GetInspectorKeys())
				tray.Tools.Add(new ButtonTool { Key = key, Caption = ((Form)m_inspectorFactory.GetIInspectorForm(key)).Text });
			PopupMenuTool window = new PopupMenuTool { Key = ToolKey.kWindow, Caption = ToolKey.kWindow };
			window.Tools.Add(tray);
			window.Tools.Add(new ButtonTool { Key = ToolKey.kWindowNewInspectorTray, Caption = m_commandItems[ToolKey.kWindowNewInspectorTray].Text });
			m_toolbarsManager = new UltraToolbarsManager();
			m_toolbarsManager.DrawFilter = new ToolbarDrawFilter();
			m_toolbarsManager.BeforeToolDropdown += delegate { tray.Checked = m_inspectorManager.Trays.Count > 0 && m_inspectorManager.Trays[0].Visible; };
			m_toolbarsManager.ToolClick += (sender, e) =>
			{
				if (m_commandItems.ContainsKey(e.Tool.Key))
					RunCommand(e.Tool.Key);
				else
					ToggleInspector(e.Tool.Key);
			};
			m_toolbarsManager.AddToolbar(this, window);
		}

		/// <summary>
		/// The page's context menu: each item runs its command on the window's document through an
		/// engine command, which before the menu shows tells whether the item is enabled (Revert to
		/// Saved only for a saved document) and checked (Group Edit Hide Rest Of Document while the
		/// document fades the rest). A window disposed twice gives its commands back once.
		/// </summary>
		private unsafe void AddPageContextMenu(DocForm docForm)
		{
			ContextMenu menu = new ContextMenu();
			foreach (string key in PageMenuKeys)
			{
				string command = key;
				MenuFormsCommandInvoker invoker = new MenuFormsCommandInvoker(menu, menu.MenuItems.Add(m_commandItems[key].Text), Command.New(
					delegate { docForm.Activate(); RunCommand(command); },
					() => command != ToolKey.kFileRevertToSaved || docForm.GetDocument()->Model.Path != null,
					() => command == ToolKey.kViewGroupEditHideRestOfDocument && docForm.GetDocument()->GetPageInfo()->IsDimEnabled()));
				docForm.Disposed += delegate
				{
					if (invoker != null)
						invoker.Dispose();
					invoker = null;
				};
			}
			docForm.GetPageHost().ContextMenu = menu;
		}
	}
}
