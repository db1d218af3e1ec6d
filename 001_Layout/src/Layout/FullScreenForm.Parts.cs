using System.Drawing;
using System.Windows.Forms;

namespace layout
{
	unsafe public partial class FullScreenForm
	{
		/// <summary>The page of the view controller over the whole screen.</summary>
		public FullScreenForm(PageViewController* pageController)
		{
			InitializeComponent();
			m_pagePanelP = new FullScreenPagePanel(pageController);
			m_pagePanelP.Dock = DockStyle.Fill;
			m_pagePanelP.BackColor = Color.Black;
			m_pagePanelP.Resize += delegate { m_pagePanelP.SetScale(m_pagePanelP.CalcScale(true)); };
			displayPanel.Controls.Add(m_pagePanelP);
			StartPosition = FormStartPosition.Manual;
			Bounds = Screen.PrimaryScreen.Bounds;
		}

		/// <summary>Escape leaves full screen before the view sees it.</summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				Close();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void DisposeManaged()
		{
			if (components != null)
				components.Dispose();
		}
	}
}
