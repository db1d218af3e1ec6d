using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dorviza.InspectorManagement
{
	/// <summary>
	/// One inspector of a tray: a caption bar over panBody, which holds an inspector form's content
	/// panel.
	/// </summary>
	public partial class ucInspector : UserControl
	{
		public Panel panBody;
		private InspectorManager m_manager;

		public ucInspector(InspectorManager manager)
		{
			m_manager = manager;
			panBody = new Panel();
			panBody.Dock = DockStyle.Fill;
			Controls.Add(panBody);
		}

		public string Caption { get; set; }
		public string Key { get; set; }
		public bool IsSizable { get; set; }
		public int MinHeight { get; set; }
		public int UnscaledHeight { get; set; }
		public bool IsMinimized { get; set; }

		/// <summary>The tray that holds this inspector, or null while it is in none.</summary>
		public ucInspectorTray ParentTray
		{
			get { return Parent as ucInspectorTray; }
		}
	}
}
