using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorviza.InspectorManagement
{
	/// <summary>
	/// Owns the inspector trays and asks its factory for the inspectors they show.
	/// </summary>
	public partial class InspectorManager
	{
		private IInspectorFactory m_factory;
		private List<ucInspectorTray> m_trays = new List<ucInspectorTray>();

		public InspectorManager(IInspectorFactory factory)
		{
			m_factory = factory;
		}

		public IInspectorFactory Factory
		{
			get { return m_factory; }
		}

		public List<ucInspectorTray> Trays
		{
			get { return m_trays; }
		}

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
	}
}
