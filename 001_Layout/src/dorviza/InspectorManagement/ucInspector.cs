using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dorviza.InspectorManagement
{
	/// <summary>
	/// One inspector of a tray: a caption bar over panBody, which holds an inspector form's content
	/// panel. A click on the caption bar minimizes the inspector to its caption (panBody hidden),
	/// or restores it; a sizable inspector's bottom edge can be dragged, down to MinHeight.
	/// </summary>
	public partial class ucInspector : UserControl
	{
		/// <summary>The height of the caption bar, which is all a minimized inspector shows.</summary>
		public const int CaptionHeight = 20;
		/// <summary>The height an inspector adds to its body: the caption bar and the sizing edge.</summary>
		public const int ChromeHeight = CaptionHeight + 4;

		public Panel panBody;
		private Label m_captionBar;
		private Panel m_sizingEdge;
		private int m_dragStartY;
		private bool m_sizable;
		private InspectorManager m_manager;
		private int m_unscaledHeight;
		private int m_restoreHeight;
		private bool m_minimized;

		public ucInspector(InspectorManager manager)
		{
			m_manager = manager;
			panBody = new Panel();
			panBody.Dock = DockStyle.Fill;
			Controls.Add(panBody);
			m_captionBar = new Label();
			m_captionBar.Dock = DockStyle.Top;
			m_captionBar.Height = CaptionHeight;
			m_captionBar.TextAlign = ContentAlignment.MiddleLeft;
			m_captionBar.BackColor = SystemColors.ControlDark;
			m_captionBar.ForeColor = SystemColors.ControlLightLight;
			m_captionBar.Click += delegate { IsMinimized = !IsMinimized; };
			Controls.Add(m_captionBar);
			m_sizingEdge = new Panel();
			m_sizingEdge.Dock = DockStyle.Bottom;
			m_sizingEdge.Height = ChromeHeight - CaptionHeight;
			m_sizingEdge.Visible = false;
			m_sizingEdge.Cursor = Cursors.SizeNS;
			m_sizingEdge.MouseDown += delegate(object sender, MouseEventArgs e) { m_dragStartY = e.Y; };
			m_sizingEdge.MouseMove += delegate(object sender, MouseEventArgs e)
			{
				if (e.Button == MouseButtons.Left)
					Height = Math.Max(MinHeight, Height + e.Y - m_dragStartY);
			};
			Controls.Add(m_sizingEdge);
		}

		public string Caption
		{
			get { return m_captionBar.Text; }
			set { m_captionBar.Text = value; }
		}

		public string Key { get; set; }
		public bool IsSizable
		{
			get { return m_sizable; }
			set
			{
				m_sizable = value;
				m_sizingEdge.Visible = value && !m_minimized;
			}
		}
		public int MinHeight { get; set; }

		/// <summary>The height of the body when the inspector is not minimized.</summary>
		public int UnscaledHeight
		{
			get { return m_unscaledHeight; }
			set
			{
				m_unscaledHeight = value;
				if (!m_minimized)
					Height = value + ChromeHeight;
			}
		}

		/// <summary>A minimized inspector shows only its caption bar; restoring it gives back its height.</summary>
		public bool IsMinimized
		{
			get { return m_minimized; }
			set
			{
				if (value == m_minimized)
					return;
				if (value)
					m_restoreHeight = Height;
				m_minimized = value;
				Height = value ? CaptionHeight : m_restoreHeight;
				panBody.Visible = !value;
				m_sizingEdge.Visible = m_sizable && !value;
			}
		}

		/// <summary>The tray that holds this inspector, or null while it is in none.</summary>
		public ucInspectorTray ParentTray
		{
			get { return Parent as ucInspectorTray; }
		}
	}
}
