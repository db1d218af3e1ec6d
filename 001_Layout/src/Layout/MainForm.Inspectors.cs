using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;
using Dorviza.InspectorManagement;

namespace layout
{
	/// <summary>
	/// The inspectors: their forms by key, the default trays, and the Window menu items that show
	/// and hide them.
	/// </summary>
	public partial class MainForm
	{
		/// <summary>
		/// Registers each inspector form under its InspectorFactory key; its caption is the form's
		/// title. The factory reads the default trays from DefaultInspectors.xml beside the program.
		/// </summary>
		private InspectorFactory CreateInspectorFactory()
		{
			Dictionary<string, IInspectorForm> forms = new Dictionary<string, IInspectorForm>();
			StringDictionary captions = new StringDictionary();
			AddInspectorForm(forms, captions, "colors", new ColorForm());
			AddInspectorForm(forms, captions, "scaledDrawing", new ScaleForm());
			AddInspectorForm(forms, captions, "linearDimension", new DimensionForm());
			AddInspectorForm(forms, captions, "skpModel", new SKPAttribsForm(this));
			AddInspectorForm(forms, captions, "scrapbooks", new ScrapbooksForm(this));
			AddInspectorForm(forms, captions, "instructor", new InstructorForm());
			InspectorFactory factory = new InspectorFactory(forms, captions);
			factory.DefaultInspectorFilename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DefaultInspectors.xml");
			return factory;
		}

		private static void AddInspectorForm(Dictionary<string, IInspectorForm> forms, StringDictionary captions, string key, IInspectorForm form)
		{
			forms.Add(key, form);
			captions.Add(key, ((Form)form).Text);
		}

		/// <summary>
		/// Docks the default trays and adds one Window menu item per inspector, checked while a
		/// tray shows it.
		/// </summary>
		private void InitInspectors()
		{
			m_inspectorManager.Host = this;
			m_inspectorManager.LoadConfig(m_inspectorFactory.GetDefaultConfig());
			MenuItem windowMenu = (MenuItem)m_commandItems[ToolKey.kWindowNewInspectorTray].Parent;
			windowMenu.MenuItems.Add("-");
			foreach (string key in m_inspectorFactory.GetInspectorKeys())
			{
				string inspectorKey = key;
				MenuItem item = windowMenu.MenuItems.Add(((Form)m_inspectorFactory.GetIInspectorForm(key)).Text);
				item.Tag = key;
				item.Click += delegate { ToggleInspector(inspectorKey); };
			}
			windowMenu.Popup += delegate
			{
				foreach (MenuItem item in windowMenu.MenuItems)
					if (item.Tag is string && !m_commandItems.ContainsKey((string)item.Tag))
						item.Checked = IsInspectorShown((string)item.Tag);
			};
			FormClosed += delegate { m_inspectorFactory.Dispose(); };
		}

		/// <summary>Whether a shown tray holds the inspector.</summary>
		private bool IsInspectorShown(string key)
		{
			ucInspector inspector = GetInspectorAnyTray(key);
			return inspector != null && inspector.ParentTray.Visible;
		}

		/// <summary>Shows the inspector in a tray, or takes it out of the tray that shows it.</summary>
		public void ToggleInspector(string key)
		{
			if (IsInspectorShown(key))
				m_inspectorManager.HideInspector(key);
			else
				ShowInspector(key);
		}

		/// <summary>Shows the inspector (restored, if it was minimized); null when it has no form.</summary>
		public ucInspector ShowInspector(string key)
		{
			ucInspector inspector = m_inspectorManager.ShowInspector(key);
			if (inspector != null)
			{
				inspector.IsMinimized = false;
				inspector.ParentTray.Visible = true;
				inspector.ParentTray.ScrollControlIntoView(inspector);
			}
			return inspector;
		}

		/// <summary>Shows or hides the first tray; with no tray, docks the default trays.</summary>
		private void ToggleDefaultInspectorTray()
		{
			if (m_inspectorManager.Trays.Count == 0)
				m_inspectorManager.LoadConfig(m_inspectorFactory.GetDefaultConfig());
			else
				m_inspectorManager.Trays[0].Visible = !m_inspectorManager.Trays[0].Visible;
		}
	}
}
