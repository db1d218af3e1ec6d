using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace Dorviza.InspectorManagement
{
	/// <summary>
	/// Owns the inspector trays of its host window and asks its factory for the inspectors they
	/// show. Only the factory's keys are shown; the factory builds each inspector once, so a
	/// hidden inspector keeps its state for the next time it is shown.
	/// </summary>
	public partial class InspectorManager
	{
		private IInspectorFactory m_factory;
		private List<ucInspectorTray> m_trays = new List<ucInspectorTray>();

		public InspectorManager(IInspectorFactory factory)
		{
			m_factory = factory;
		}

		public List<ucInspectorTray> Trays
		{
			get { return m_trays; }
		}

		/// <summary>The window whose edge the trays dock to.</summary>
		public Control Host { get; set; }

		/// <summary>The inspector with the given key in any tray, or null.</summary>
		public ucInspector FindInspector(string key)
		{
			foreach (ucInspectorTray tray in m_trays)
			{
				ucInspector inspector = tray.FindInspector(key);
				if (inspector != null)
					return inspector;
			}
			return null;
		}

		/// <summary>Docks a new, empty tray to the host; inspectors shown later go into it.</summary>
		public ucInspectorTray AddTray()
		{
			ucInspectorTray tray = new ucInspectorTray();
			m_trays.Add(tray);
			Host.Controls.Add(tray);
			return tray;
		}

		/// <summary>Takes the tray away; its inspectors are kept for showing again.</summary>
		public void RemoveTray(ucInspectorTray tray)
		{
			while (tray.Controls.Count > 0)
				tray.Controls.RemoveAt(0);
			m_trays.Remove(tray);
			Host.Controls.Remove(tray);
			tray.Dispose();
		}

		/// <summary>
		/// Shows the inspector in the newest tray (a new one when there is none) unless a tray
		/// holds it already; null for a key the factory has no form for.
		/// </summary>
		public ucInspector ShowInspector(string key)
		{
			if (Array.IndexOf(m_factory.GetInspectorKeys(), key) < 0)
				return null;
			ucInspector inspector = FindInspector(key);
			if (inspector == null)
			{
				inspector = m_factory.GetInspector(key, this);
				(m_trays.Count > 0 ? m_trays[m_trays.Count - 1] : AddTray()).AddInspector(inspector);
			}
			return inspector;
		}

		/// <summary>Takes the inspector out of its tray.</summary>
		public void HideInspector(string key)
		{
			ucInspector inspector = FindInspector(key);
			if (inspector != null)
				inspector.Parent.Controls.Remove(inspector);
		}

		/// <summary>
		/// Adds the trays of a configuration: each &lt;tray&gt; element gets a tray holding its
		/// &lt;inspector key="…" minimized="true|false"/&gt; elements in order.
		/// </summary>
		public void LoadConfig(XmlElement config)
		{
			if (config == null)
				return;
			foreach (XmlElement trayElement in config.GetElementsByTagName("tray"))
			{
				AddTray();
				foreach (XmlElement element in trayElement.GetElementsByTagName("inspector"))
				{
					ucInspector inspector = ShowInspector(element.GetAttribute("key"));
					if (inspector != null)
						inspector.IsMinimized = element.GetAttribute("minimized") == "true";
				}
			}
		}

		/// <summary>Replaces all trays by the factory's default configuration.</summary>
		public void RestoreDefaultLayout()
		{
			while (m_trays.Count > 0)
				RemoveTray(m_trays[0]);
			LoadConfig(m_factory.GetDefaultConfig());
		}
	}
}
