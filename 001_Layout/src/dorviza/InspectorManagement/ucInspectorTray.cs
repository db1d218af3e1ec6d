using System;
using System.Windows.Forms;

namespace Dorviza.InspectorManagement
{
	/// <summary>
	/// A docked column of inspectors, stacked from the top in the order they were added; it
	/// scrolls when they do not fit.
	/// </summary>
	public partial class ucInspectorTray : UserControl
	{
		public const int TrayWidth = 290;

		public ucInspectorTray()
		{
			Dock = DockStyle.Right;
			Width = TrayWidth;
			AutoScroll = true;
		}

		/// <summary>The inspector with the given key in this tray, or null.</summary>
		public ucInspector FindInspector(string key)
		{
			foreach (Control c in Controls)
			{
				ucInspector inspector = c as ucInspector;
				if (inspector != null && inspector.Key == key)
					return inspector;
			}
			return null;
		}

		/// <summary>Puts the inspector below the others.</summary>
		public void AddInspector(ucInspector inspector)
		{
			inspector.Dock = DockStyle.Top;
			Controls.Add(inspector);
			// Docking lays out the last control of the collection first, so the new one goes to
			// the front to come last.
			Controls.SetChildIndex(inspector, 0);
		}
	}
}
