using System;
using System.Windows.Forms;

namespace Dorviza.InspectorManagement
{
	/// <summary>
	/// A docked column of inspectors.
	/// </summary>
	public partial class ucInspectorTray : UserControl
	{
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
	}
}
